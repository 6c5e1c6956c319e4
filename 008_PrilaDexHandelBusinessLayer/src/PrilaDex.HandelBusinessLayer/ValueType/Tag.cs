/*
 * Tag value whose display text, tooltip, name and two WPF colors are all fixed at construction.
 */
using System;
using System.Windows.Media;

namespace PrilaDex.HandelBusinessLayer.ValueType
{
    public class Tag {
        /// <summary>
        /// Internal, so only this assembly creates tags; name comes before text in the parameter
        /// order.
        /// </summary>
        internal Tag(short id, string name, string text, string toolTip, Color startColor, Color endColor) {
            Id = id;
            Text = text;
            ToolTip = toolTip;
            Name = name;
            StartColor = startColor;
            EndColor = endColor;
        }

        public short Id { get; private set; }

        public string Text { get; private set; }

        public string ToolTip { get; private set; }

        public string Name { get; private set; }

        public Color StartColor { get; private set; }

        public Color EndColor { get; private set; }

        /// <summary>
        /// String conversion yields the display text, not Name.
        /// </summary>
        public override string ToString() {
            return Text;
        }
    }
}
