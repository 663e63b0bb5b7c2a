/*
 * Cart-creation reply with result text, error strings and the created cart's id, outside
 * ResponseBase.
 */
namespace SELROZO.Anywhere.Service.ResponseModels
{
    public class CreateCartResponse
    {
        public string Result { get; set; }

        public string[] Errors { get; set; }

        public string CartId { get; set; }
    }
}
