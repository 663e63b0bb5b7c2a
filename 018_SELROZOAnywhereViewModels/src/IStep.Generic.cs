/*
 * Adds to a numbered step a way to move on with a typed result, offered both as an action and as a
 * command.
 */
using System;
using SELROZO.Anywhere.Common;
using SELROZO.Anywhere.Core.Interfaces;
using SELROZO.Anywhere.ViewModels.Helpers;

namespace SELROZO.Anywhere.ViewModels
{
    public interface IStep<TResult> : IStep where TResult : IOut
    {
        Action<TResult> Next { get; }
        ICommand<TResult> NextCommand { get; }
    }
}
