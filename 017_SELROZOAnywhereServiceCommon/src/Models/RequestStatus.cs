/*
 * Holds a request's result text, starting as an empty string rather than null.
 */
namespace SELROZO.Anywhere.Service.Common.Models;

public class RequestStatus
{
    public string Result { get; set; } = string.Empty;
}
