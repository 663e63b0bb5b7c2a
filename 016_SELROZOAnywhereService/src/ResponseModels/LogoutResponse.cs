/*
 * Adds nothing to ResponseBase; logout reports only the base result, message and errors.
 */
using SELROZO.Anywhere.Service.Common.Models;

namespace SELROZO.Anywhere.Service.ResponseModels
{
    public class LogoutResponse : ResponseBase
    {				
    }
}
