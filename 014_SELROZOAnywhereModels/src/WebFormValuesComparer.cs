/*
 * Equality comparer for WebFormValues that matches on Id, Label and case-insensitive Value.
 */
using System.Collections.Generic;

namespace SELROZO.Anywhere.Models
{
    public class WebFormValuesComparer : IEqualityComparer<WebFormValues>
    {
        public bool Equals(WebFormValues x, WebFormValues y)
        {
            // With ?. two null Values count as equal, while null and "" do not.
            if (x.Id == y.Id &&
                x.Value?.ToLower() == y.Value?.ToLower() &&
                x.Label == y.Label)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        public int GetHashCode(WebFormValues obj)
        {
            // Hashing only the lowercased Value keeps equal items on equal hashes; a null Value
            // hashes like "".
            return (obj.Value?.ToLower() ?? string.Empty).GetHashCode();
        }
    }
}
