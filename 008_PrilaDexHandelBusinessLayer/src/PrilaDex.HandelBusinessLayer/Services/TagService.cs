using System.Collections.Generic;
using System.Windows.Media;
using PrilaDex.HandelBusinessLayer.ValueType;

namespace PrilaDex.HandelBusinessLayer.Services
{
    public class TagService
    {
        /// <summary>
        /// Filled once per instance by the constructor, so two TagService objects hold separate
        /// lists with equal content.
        /// </summary>
        private List<Tag> productTags;

        /// <summary>
        /// Returns the stored list itself, not a copy. Any item a caller adds, removes or replaces
        /// is seen by every later caller of the same instance.
        /// </summary>
        public List<Tag> GetProductTags()
        {
            return productTags;
        }

        /// <summary>
        /// Each construction rebuilds all 37 tags and their colors, so the list is never null once
        /// the constructor returns.
        /// </summary>
        public TagService() {
         
            // List position and number line up: position 0 holds the entry numbered 0, and
            // position n holds the tag numbered 64 + n, up to position 36 for the tag numbered
            // 100. For the first entry, Color.FromRgb(255,255,255) gives the same opaque white as
            // Colors.White. The explicit colors set A = 255 because a default Color starts with
            // every channel at 0, alpha included, so leaving A out would make the color fully
            // transparent. In every entry but the first, the fourth argument repeats the second;
            // in the first it is empty.
            productTags = new List<Tag>()
            {
                new Tag(0, ".pusty", "", "", Colors.White,  Color.FromRgb(255,255,255)),
                new Tag(65, "znacznik A", "A", "znacznik A", Colors.DarkGoldenrod, Colors.Orange),
                new Tag(66, "znacznik B", "B", "znacznik B", Colors.DarkMagenta, Colors.DeepPink),
                new Tag(67, "znacznik C", "C", "znacznik C", Colors.DeepSkyBlue, Colors.Aqua),
                new Tag(68, "znacznik D", "D", "znacznik D", Colors.MediumTurquoise, Colors.MediumSpringGreen),
                new Tag(69, "znacznik E", "E", "znacznik E", Colors.YellowGreen, Colors.Yellow),
                new Tag(70, "znacznik F", "F", "znacznik F", Colors.Brown, Colors.Chocolate),
                new Tag(71, "znacznik G", "G", "znacznik G", Colors.DarkSlateBlue, Colors.DarkMagenta),
                new Tag(72, "znacznik H", "H", "znacznik H", Colors.MediumSpringGreen, Colors.LightGreen),
                new Tag(73, "znacznik I", "I", "znacznik I", new Color() { A = 255, R = 51, G = 182, B = 190 }, new Color() { A = 255, R = 51, G = 182, B = 190 }),
                new Tag(74, "znacznik J", "J", "znacznik J", new Color() { A = 255, R = 192, G = 53, B = 144 }, new Color() { A = 255, R = 192, G = 53, B = 144 }),
                new Tag(75, "znacznik K", "K", "znacznik K", new Color() { A = 255, R = 186, G = 143, B = 45 }, new Color() { A = 255, R = 186, G = 143, B = 45 }),
                new Tag(76, "znacznik L", "L", "znacznik L", new Color() { A = 255, R = 141, G = 74, B = 157 }, new Color() { A = 255, R = 141, G = 74, B = 157 }),
                new Tag(77, "znacznik M", "M", "znacznik M", new Color() { A = 255, R = 89, G = 151, B = 209 }, new Color() { A = 255, R = 89, G = 151, B = 209 }),
                new Tag(78, "znacznik N", "N", "znacznik N", new Color() { A = 255, R = 131, G = 179, B = 123 }, new Color() { A = 255, R = 131, G = 179, B = 123 }),
                new Tag(79, "znacznik O", "O", "znacznik O", new Color() { A = 255, R = 178, G = 107, B = 129 }, new Color() { A = 255, R = 178, G = 107, B = 129 }),
                new Tag(80, "znacznik P", "P", "znacznik P", new Color() { A = 255, R = 138, G = 125, B = 186 }, new Color() { A = 255, R = 138, G = 125, B = 186 }),
                new Tag(81, "znacznik Q", "Q", "znacznik Q", new Color() { A = 255, R = 221, G = 114, B = 68  }, new Color() { A = 255, R = 221, G = 114, B = 68 }),
                new Tag(82, "znacznik R", "R", "znacznik R", new Color() { A = 255, R = 87, G = 100, B = 174 }, new Color() { A = 255, R = 87, G = 100, B = 174 }),
                new Tag(83, "znacznik S", "S", "znacznik S", new Color() { A = 255, R = 91, G = 89, B = 89 }, new Color() { A = 255, R = 91, G = 89, B = 89 }),
                new Tag(84, "znacznik T", "T", "znacznik T", new Color() { A = 255, R = 36, G = 157, B = 94 }, new Color() { A = 255, R = 36, G = 157, B = 94 }),
                new Tag(85, "znacznik U", "U", "znacznik U", new Color() { A = 255, R = 193, G = 179, B = 104 }, new Color() { A = 255, R = 193, G = 179, B = 104 }),
                new Tag(86, "znacznik V", "V", "znacznik V", new Color() { A = 255, R = 152, G = 72, B = 101 }, new Color() { A = 255, R = 152, G = 72, B = 101 }),
                new Tag(87, "znacznik W", "W", "znacznik W", new Color() { A = 255, R = 107, G = 149, B = 192 }, new Color() { A = 255, R = 107, G = 149, B = 192 }),
                new Tag(88, "znacznik X", "X", "znacznik X", new Color() { A = 255, R = 181, G = 143, B = 46 }, new Color() { A = 255, R = 181, G = 143, B = 46 }),
                new Tag(89, "znacznik Y", "Y", "znacznik Y", new Color() { A = 255, R = 78, G = 192, B = 175 }, new Color() { A = 255, R = 78, G = 192, B = 175 }),
                new Tag(90, "znacznik Z", "Z", "znacznik Z", new Color() { A = 255, R = 26, G = 25, B = 24 }, new Color() { A = 255, R = 26, G = 25, B = 24 }),
                new Tag(91, "znacznik 0", "0", "znacznik 0", new Color() { A = 255, R = 39, G = 43, B = 53 }, new Color() { A = 255, R = 39, G = 43, B = 53 }),
                new Tag(92, "znacznik 1", "1", "znacznik 1", new Color() { A = 255, R = 187, G = 107, B = 40 }, new Color() { A = 255, R = 187, G = 107, B = 40 }),
                new Tag(93, "znacznik 2", "2", "znacznik 2", new Color() { A = 255, R = 55, G = 143, B = 67 }, new Color() { A = 255, R = 55, G = 143, B = 67 }),
                new Tag(94, "znacznik 3", "3", "znacznik 3", new Color() { A = 255, R = 171, G = 83, B = 160 }, new Color() { A = 255, R = 171, G = 83, B = 160 }),
                new Tag(95, "znacznik 4", "4", "znacznik 4", new Color() { A = 255, R = 57, G = 48, B = 137 }, new Color() { A = 255, R = 57, G = 48, B = 137 }),
                new Tag(96, "znacznik 5", "5", "znacznik 5", new Color() { A = 255, R = 115, G = 137, B = 57 }, new Color() { A = 255, R = 115, G = 137, B = 57 }),
                new Tag(97, "znacznik 6", "6", "znacznik 6", new Color() { A = 255, R = 132, G = 38, B = 52 }, new Color() { A = 255, R = 132, G = 38, B = 52 }),
                new Tag(98, "znacznik 7", "7", "znacznik 7", new Color() { A = 255, R = 54, G = 157, B = 181 }, new Color() { A = 255, R = 54, G = 157, B = 181 }),
                new Tag(99, "znacznik 8", "8", "znacznik 8", new Color() { A = 255, R = 128, G = 78, B = 159 }, new Color() { A = 255, R = 128, G = 78, B = 159 }),
                new Tag(100, "znacznik 9", "9", "znacznik 9", new Color() { A = 255, R = 56, G = 179, B = 74 }, new Color() { A = 255, R = 56, G = 179, B = 74 }),
            };
        }
    }
}
