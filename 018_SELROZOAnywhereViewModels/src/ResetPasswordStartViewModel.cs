/*
 * Backs the first password reset screen, whose commands send the user to step 1 for an emailed or
 * texted code, straight to step 2 when a code is already held, or back to the previous page. The
 * chosen channel reaches the next page only as the isemailcode value in the Shell route, which the
 * step view models read in ApplyQueryAttributes.
 */
using FFImageLoading;
using SELROZO.Anywhere.Common;
using SELROZO.Anywhere.Core;
using SELROZO.Anywhere.Core.Commands;
using SELROZO.Anywhere.Core.Interfaces;
using SELROZO.Anywhere.Models;
using System;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace SELROZO.Anywhere.ViewModels
{
    public class ResetPasswordStartViewModel : ViewModelBase
    {
        public override async Task Initialize()
        {
            await base.Initialize();
        }

        /// <summary>
        /// True only when the configured application country is Australia; it is read from settings
        /// on each access and raises no change notification.
        /// </summary>
        public bool IsAustralia => ApplicationSettings.Country == ApplicationCountry.Australia;

        #region Commands

        private IAsyncCommand _emailCodeCommand;

        /// <summary>
        /// Created on first access and cached in the backing field, so every binding gets the same
        /// command instance; the other commands here follow the same pattern.
        /// </summary>
        public IAsyncCommand EmailCodeCommand =>
        _emailCodeCommand ?? (_emailCodeCommand = new AsyncCommand(async () => await ExecuteEmailCodeCommand()));

        private IAsyncCommand _textCodeCommand;

        public IAsyncCommand TextCodeCommand =>
        _textCodeCommand ?? (_textCodeCommand = new AsyncCommand(async () => await ExecuteTextCodeCommand()));

        private IAsyncCommand _haveCodeCommand;

        public IAsyncCommand HaveCodeCommand =>
            _haveCodeCommand ?? (_haveCodeCommand = new AsyncCommand(async () => await ExecuteHaveCodeCommand()));

        private IAsyncCommand _cancelCommand;

        public IAsyncCommand CancelCommand =>
        _cancelCommand ?? (_cancelCommand = new AsyncCommand(async () => await ExecuteCancelCommand()));

        private async Task ExecuteEmailCodeCommand()
        {
            await Shell.Current.GoToAsync("ResetPasswordStep1?isemailcode=true");
        }

        private async Task ExecuteTextCodeCommand()
        {
            await Shell.Current.GoToAsync("ResetPasswordStep1?isemailcode=false");
        }

        private async Task ExecuteHaveCodeCommand()
        {
            // Skips step 1 and passes isemailcode=false, so step 2 shows the text-message wording.
            await Shell.Current.GoToAsync("ResetPasswordStep2?isemailcode=false");
        }

        private async Task ExecuteCancelCommand()
        {
            await NavigateBack();
        }
        #endregion
    }
}
