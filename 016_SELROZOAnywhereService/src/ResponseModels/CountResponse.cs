/*
 * Standard response envelope that adds a single integer count to ResponseBase.
 */
namespace SELROZO.Anywhere.Service.ResponseModels
{
    public class CountResponse : ResponseBase
    {
        public int Count { get; set; }
    }
}
