/*
 * Contract that holds a settable Func<Task> continuation.
 */
using System;
using System.Threading.Tasks;

namespace SELROZO.Anywhere.Core.Interfaces
{
    public interface INavigateNext
    {
        Func<Task> NextAction { get; set; }
    }

}
