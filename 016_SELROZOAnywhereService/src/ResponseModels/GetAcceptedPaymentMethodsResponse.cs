/*
 * Adds the accepted payment type names as a string array, which is null until assigned.
 */
namespace SELROZO.Anywhere.Service.ResponseModels
{
    public class GetAcceptedPaymentMethodsResponse: ResponseBase
    {
        public string[] PaymentTypes { get; set; }
    }
}
