/*
 * Wraps a step's completion callback so a view can fire it as a command, with each subclass
 * reporting its own step number.
 */
using SELROZO.Anywhere.Common;
using SELROZO.Anywhere.Core;
using System;
using SELROZO.Anywhere.Core.Commands;
using SELROZO.Anywhere.Core.Interfaces;

namespace SELROZO.Anywhere.ViewModels
{
    public abstract class BaseStep<T>: Notifier, IStep<T>, IStep where T : IOut
    {
        private ICommand<T> _nextCommand;
        public abstract int Step { get; }
        protected BaseStep(Action<T> next)
        {
            Next = next;
        }
        public virtual Action<T> Next { get; }
        /// <summary>
        /// Created on first read and then cached; the command passes its parameter to Next and does
        /// nothing when Next is null.
        /// </summary>
        public virtual ICommand<T> NextCommand => _nextCommand ?? (_nextCommand = new SyncCommand<T>(r =>
                                                      {
                                                          Next?.Invoke(r);
                                                      }));
    }
}
