/*
 * Contract that exposes a result of type T through an awaitable method.
 */
using System.Threading.Tasks;

namespace SELROZO.Anywhere.Core.Interfaces
{
    public interface IAsyncResult<T>
    {
        Task<T> AsyncResult();
    }

}
