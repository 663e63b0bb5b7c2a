/*
 * Contract exposing a settable completion source that carries a TResult.
 */
using System.Threading.Tasks;

namespace SELROZO.Anywhere.Core.Interfaces
{
    public interface IViewModelResult<TResult>
    {
        TaskCompletionSource<TResult> CloseCompletionSource { get; set; }
    }
}
