/*
 * A meal amount at an index that can be selected and changed.
 */
namespace SELROZO.Anywhere.ViewModels.Models
{
    public interface IMealAmount
    {
        int Index { get; }
        bool IsSelected { get; set; }
        decimal Amount { get; set; }
    }
}
