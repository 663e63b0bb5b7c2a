/*
 * Identity provider entry used as a parameter. Its Key is the Id, or "Idp" when Id is null.
 */
using SELROZO.Anywhere.Core;
using SELROZO.Anywhere.Core.Interfaces;

namespace SELROZO.Anywhere.Models
{
    public class IdentityProvider : Notifier, IParameter
    {
        public string Id { get; set; }

        public string Url { get; set; }

        public string Name { get; set; }

        public string Key => Id ?? "Idp";
    }
}
