/*
 * Pairs an integer key with a checked state for a radio-style choice.
 */
using SELROZO.Anywhere.Core;

namespace SELROZO.Anywhere.Models
{
    public class RadioCheckChangeModel : Notifier
    {
        public bool IsChecked { get; set; }

        public int Key { get; set; }
    }
}
