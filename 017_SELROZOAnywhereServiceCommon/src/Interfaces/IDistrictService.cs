/*
 * Declares a single parameterless call that returns a District.
 */
using SELROZO.Anywhere.Models;
namespace SELROZO.Anywhere.Service.Common.Interfaces;
public interface IDistrictService
{
    District GetDistrict();
}
