/*
 * Adds nothing to ResponseBase; the base result, message and errors carry everything.
 */
namespace SELROZO.Anywhere.Service.ResponseModels
{
    public class UpdateProductSortResponse : ResponseBase
    {

    }
}
