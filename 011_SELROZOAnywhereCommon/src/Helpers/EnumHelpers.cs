/*
 * Returns an enum value's Description attribute text, falling back to its ToString.
 */
using System;
using System.ComponentModel;
using System.Linq;

namespace SELROZO.Anywhere.Common.Helpers
{
    public static class EnumHelpers
    {
        public static string ToDescription<TEnum>(this TEnum @enum) where TEnum : struct
        {
            // A value with no named member, such as an undefined number or a flag combination,
            // finds no member and returns its ToString text, for example "99".
            var member = @enum.GetType().GetMember(@enum.ToString());
            if (member != null && member.Length > 0)
            {
                var descriptions = member[0].GetCustomAttributes(typeof(DescriptionAttribute), false);
                if (descriptions != null && descriptions.Count() > 0)
                {
                    return ((DescriptionAttribute)descriptions.ElementAt(0)).Description;
                }
            }

            return @enum.ToString();
        }
    }
}
