/*
 * Uploads an image for a product. ProductRef goes in the route, and the name, file name,
 * description and raw image bytes are DataMember fields.
 */
using CALNOREN.JsonService.Client;
using SELROZO.Anywhere.Service.ResponseModels;
using Newtonsoft.Json;
using System.Runtime.Serialization;

namespace SELROZO.Anywhere.Service.RequestModels
{
    [DataContract]
    [Route("mobilepay/3.0/catalog/products/by-id/{ProductRef}/image")]
    public class UpdateProductImageRequest : IReturn<UpdateProductImageResponse>
    {
        /// <summary>
        /// ProductRef has JsonIgnore and no DataMember mark, so it is not part of the body
        /// contract.
        /// </summary>
        [JsonIgnore]
        public string ProductRef { get; set; }
        [DataMember(Name = "name")]
        public string Name { get; set; }

        [DataMember(Name = "filename")]
        public string FileName { get; set; }

        [DataMember(Name = "description")]
        public string Description { get; set; }

        [DataMember(Name = "productImage")]
        public byte[] ProductImage { get; set; }

        /// <summary>
        /// This is a string, not a bool, so the caller chooses the exact text that is sent.
        /// </summary>
        [DataMember(Name = "enableLinkToViewLargerImage")]
        public string EnableLinkToViewLargerImage { get; set; }
    }
}
