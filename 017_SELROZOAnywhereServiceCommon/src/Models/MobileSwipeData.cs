/*
 * Declares an empty class with an explicit parameterless constructor and no members.
 */
namespace SELROZO.Anywhere.Service.Common.Models
{
    public class MobileSwipeData
    {
        public MobileSwipeData()
        {
        }
    }
}
