/*
 * Product image update reply that adds the image link string.
 */
using Xamarin.Forms;

namespace SELROZO.Anywhere.Service.ResponseModels
{
    public class UpdateProductImageResponse : ResponseBase
    {
        public string ImageLink { get; set; }

    }
}
