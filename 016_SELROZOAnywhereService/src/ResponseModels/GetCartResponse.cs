/*
 * Standalone reply wrapping one MobileCart, outside the ResponseBase envelope.
 */
using SELROZO.Anywhere.Models.Polymorph;

namespace SELROZO.Anywhere.Service.ResponseModels
{
    public class GetCartResponse
    {
        public MobileCart Cart { get; set; }
    }
}
