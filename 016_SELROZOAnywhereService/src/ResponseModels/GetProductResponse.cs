/*
 * Wraps one MobileProduct in the standard ResponseBase envelope for a single-product lookup.
 */
using SELROZO.Anywhere.Service.Common.Models;

namespace SELROZO.Anywhere.Service.ResponseModels
{
    public class GetProductResponse : ResponseBase
    {
        public MobileProduct Product { get; set; } 
    }
}
