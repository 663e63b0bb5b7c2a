/*
 * Signature image formats. Default aliases PNG (1), while default(T) is JPG (0).
 */
namespace SELROZO.Anywhere.Service.Common.Models;

public enum SignatureImageFormat
{
    JPG = 0,
    PNG = 1,
    BMP = 2,
    TIF = 3,
    Default = PNG
}
