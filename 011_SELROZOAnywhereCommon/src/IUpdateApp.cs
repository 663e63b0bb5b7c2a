/*
 * Exposes a version and an asynchronous update operation to run.
 */
using System;
using System.Threading.Tasks;

namespace SELROZO.Anywhere.Common
{
    public interface IUpdateApp
    {
        Version Version { get; }

        Task Update();
    }
}
