/*
 * Text helpers for receipt layout: GetLines cuts a string into fixed-width pieces for column
 * wrapping, and two GetDescription overloads turn payment method and card entry enums into
 * printable labels.
 */
using CALNOREN.Card.Reader.Core.Enums;
using CALNOREN.Payments.Printers.Common.Models;
using System;
using System.Collections.Generic;

namespace CALNOREN.Payments.Printers.Common.ExtensionMethods
{
    public static class StringHelpers
    {
        /// <summary>
        /// Yields ceil(Length / lineLength) pieces at fixed offsets, cutting mid-word. When a piece
        /// starts with a space, its start moves one character right, and that shift carries into
        /// every later piece. With 12, "Chicken Wrap Meal" gives "Chicken Wrap", then " Meal"
        /// shifts to "Meal". An empty string yields nothing.
        /// </summary>
        public static IEnumerable<string> GetLines(this string text, int lineLength)
        {
            var numOfLines = (int)Math.Ceiling((double)text.Length / lineLength);
            var shift = 0;
            for (var i = 0; i < numOfLines; i++)
            {
                var x = i * lineLength;
                // Stops once accumulated shifts push the start past the end of the text, before
                // Substring is called with that start.
                if (x + shift > text.Length)
                {
                    yield break;
                }

                var r = text.Substring(x + shift, Math.Min(lineLength, text.Length - (x + shift)));
                if (r.StartsWith(" ", StringComparison.OrdinalIgnoreCase))
                {
                    r = text.Substring(x + ++shift, Math.Min(lineLength, text.Length - (x + shift)));
                }

                // Trim removes any further leading or trailing spaces, so a piece can be shorter
                // than lineLength.
                yield return r.Trim();
            }
        }

        public static string GetDescription(this PaymentMethodType paymentMethodType)
        {
            // Payment types with no case below return this empty string.
            var description = string.Empty;
            switch (paymentMethodType)
            {
                case PaymentMethodType.Cash:
                    description = "Cash";
                    break;
                case PaymentMethodType.Check:
                    description = "Check";
                    break;
                case PaymentMethodType.AmericanExpress:
                    description = "American Express";
                    break;
                case PaymentMethodType.Discover:
                    description = "Discover";
                    break;
                case PaymentMethodType.MasterCard:
                    description = "MasterCard";
                    break;
                case PaymentMethodType.Visa:
                    description = "Visa";
                    break;
            }

            return description;
        }

        /// <summary>
        /// Gives the label for the receipt Entry line: ChipEmv prints as "Chip", Swipe as "Swiped"
        /// and unlisted values as "Unknown".
        /// </summary>
        public static string GetDescription(this EntryType mode)
        {
            switch (mode)
            {
                case EntryType.ChipEmv:
                    return "Chip";
                case EntryType.ChipFallBackSwipe:
                    return "ChipFallBackSwipe";
                case EntryType.Contactless:
                    return "Contactless";
                case EntryType.Manual:
                    return "Manual";
                case EntryType.Scanner:
                    return "Scanner";
                case EntryType.Swipe:
                    return "Swiped";
                default:
                    return "Unknown";
            }
        }
    }
}
