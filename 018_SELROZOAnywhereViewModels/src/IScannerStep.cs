/*
 * A scanner step with a number, a validity flag, visibility of next and back, and async Init.
 */
using System.Threading.Tasks;
using SELROZO.Anywhere.ViewModels.Helpers;

namespace SELROZO.Anywhere.ViewModels
{
    public interface IScannerStep
    {
        int Step { get; }

        bool IsValid { get; }

        bool NextVisible { get; }

        bool BackVisible { get; }

        Task Init();
    }
}
