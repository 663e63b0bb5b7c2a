/*
 * Validates a digit string with the Luhn checksum.
 */
using System;

namespace SELROZO.Anywhere.Common.Helpers
{
    public static class PaymentMethodHelper
    {
        public static bool CheckLuhn(string number)
        {
            try
            {
                if (string.IsNullOrEmpty(number))
                {
                    return false;
                }

                // For digit d the entry is the digit sum of 2d minus d, so adding it to d gives
                // the doubled digit's sum: 7 doubles to 14, 1 + 4 = 5, and 7 - 2 = 5.
                int[] doubleDigits = { 0, 1, 2, 3, 4, -4, -3, -2, -1, 0 };
                var sum = 0;

                var digits = number.ToCharArray();

                for (var i = digits.Length - 1; i > -1; i--)
                {
                    var value = digits[i] - 48;
                    sum += value;

                    // Every second digit from the right is doubled, the rightmost not. For "18", 8
                    // adds 8 and 1 adds 1 plus 1, total 10, valid. A character below '0' in a
                    // doubled position gives a negative index, which throws and is caught as
                    // false.
                    if (value < doubleDigits.Length && ((i - digits.Length) % 2) == 0)
                    {
                        sum += doubleDigits[value];
                    }
                }

                return (sum % 10) == 0;
            }
            catch (Exception)
            {
                return false;
            }
        }

    }
}
