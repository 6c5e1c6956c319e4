/*
 * Runs the bound command from a PreviewKeyDown event only when the pressed key equals Key, which
 * defaults to Return. It then marks the key event handled so it goes no further.
 */
using System.Windows.Input;
using DevExpress.Mvvm.UI;

namespace Contacts.ApplicationLayer.Converters
{
    public class KeyEventToCommand : EventToCommand
    {
        public Key Key { get; set; }

        public KeyEventToCommand()
        {
            this.EventName = "PreviewKeyDown";
            this.Key = Key.Return;
        }

        protected override void Invoke(object sender, object eventArgs)
        {
            KeyEventArgs kea = eventArgs as KeyEventArgs;
            if (kea != null && kea.Key == Key)
            {
                base.Invoke(sender, eventArgs);
                kea.Handled = true;
            }
        }
    }
}
