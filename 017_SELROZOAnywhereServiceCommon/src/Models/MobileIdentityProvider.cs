/*
 * An identity provider entry: id, name and URL, all strings.
 */
namespace SELROZO.Anywhere.Service.Common.Models
{
    public class MobileIdentityProvider
    {
        public string Id { get; set; }
        public string Url { get; set; }
        public string Name { get; set; }
    }
}
