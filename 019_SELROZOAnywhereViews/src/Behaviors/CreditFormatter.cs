/*
 * Declares an empty CreditFormatter and a Card holder that groups a card type with integer pattern
 * and length arrays, a format string and a CVC length.
 */
using CALNOREN.Card.Reader.Core.Enums;

namespace SELROZO.Anywhere.Views.Behaviors
{
    public class CreditFormatter
    {
        public CreditFormatter()
        {
        }
    }

    public class Card
    {
        public CardType CardType { get; set; }
        public int[] Patterns { get; set; }
        public int[] Length { get; set; }
        public string Format { get; set; } = "/(?:^|\\s)(\\d{4})$/";
        public int CvcLength { get; set; }
    }
}
