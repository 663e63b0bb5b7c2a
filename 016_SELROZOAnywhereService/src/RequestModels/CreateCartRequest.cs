/*
 * Creates a cart from an array of MobileCartItem values named "cartItems". Like GetCartRequest, it
 * uses the msbpay v2 carts route rather than mobilepay 3.0.
 */
namespace SELROZO.Anywhere.Service.RequestModels
{
    using System.Runtime.Serialization;
    using CALNOREN.JsonService.Client;
    using SELROZO.Anywhere.Models.Polymorph;
    using SELROZO.Anywhere.Service.ResponseModels;

    [DataContract]
    [Route("msbpay/v2/carts", false)]
    public class CreateCartRequest : IReturn<CreateCartResponse>, IReturn<CreateCartResponse, ResponseMessage>
    {
        [DataMember(Name = "cartItems")]
        public MobileCartItem[] CartItems { get; set; }
    }
}
