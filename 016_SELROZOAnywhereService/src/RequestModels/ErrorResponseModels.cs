/*
 * Defines error shapes: ErrorResponse has a string Result and ErrorResponse1 an int Result, both
 * with a Message.
 */
namespace SELROZO.Anywhere.Service.RequestModels
{
    using System.Collections.Generic;
    using SELROZO.Anywhere.Service.Common.Models;

    public class ErrorResponse
    {
        public string Result { get; set; }

        public string Message { get; set; }
    }

    public class ErrorResponse1
    {
        public int Result { get; set; }

        public string Message { get; set; }
    }

    public class CheckoutErrorResponse : ErrorResponse
    {
        /// <summary>
        /// Starts as an empty list, so it is non-null unless someone assigns null.
        /// </summary>
        public List<MobileFundingConfirmationItem> Items { get; set; } = new List<MobileFundingConfirmationItem>();
    }
}
