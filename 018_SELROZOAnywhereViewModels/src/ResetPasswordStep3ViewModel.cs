/*
 * Shows the username recovered in step 2 and lets the user either go on to step 4 to set a new
 * password for it or return to the login page. The username arrives URL-encoded in the username
 * query value and is decoded before it is stored.
 */
using SELROZO.Anywhere.Common;
using SELROZO.Anywhere.Core;
using SELROZO.Anywhere.Core.Commands;
using SELROZO.Anywhere.Core.Interfaces;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Web;
using Xamarin.Forms;
using FFImageLoading;
using AutoMapper;

namespace SELROZO.Anywhere.ViewModels
{
    public class ResetPasswordStep3ViewModel : ViewModelBase, IQueryAttributable
    {
        #region Fields
        #endregion

        #region Objects and Properties

        private string _username;

        #endregion

        #region Lifecycle and Construction

        public override async Task Initialize()
        {
            await base.Initialize();
        }

        #endregion

        #region Bindable Properties

        public string Username
        {
            get { return _username; }
            set
            {
                SetProperty(ref _username, value);
            }
        }
        #endregion

        #region Computed Properties
        #endregion

        #region Commands
        private IAsyncCommand _nextCommand;

        public IAsyncCommand NextCommand =>
        _nextCommand ?? (_nextCommand = new AsyncCommand(async () => await ExecuteNextCommand()));

        private IAsyncCommand _signInCommand;

        public IAsyncCommand SignInCommand =>
        _signInCommand ?? (_signInCommand = new AsyncCommand(async () => await ExecuteSignInCommand()));

        #endregion

        #region Navigation

        /// <summary>
        /// Leaves Username unchanged for a null query or a missing username key.
        /// </summary>
        public void ApplyQueryAttributes(IDictionary<string, string> query)
        {
            if (query == null)
                return;

            if (!query.ContainsKey("username"))
                return;

            var username = HttpUtility.UrlDecode(query["username"]);
            Username = username;
        }

        private async Task ExecuteNextCommand()
        {
            // Passes the decoded Username on without encoding it again; step 4 decodes it twice,
            // with HttpUtility.UrlDecode and then Uri.UnescapeDataString.
            await Shell.Current.GoToAsync($"ResetPasswordStep4?username={Username}");
        }

        private async Task ExecuteSignInCommand()
        {
            // An absolute route, so Shell replaces the navigation stack with the login page.
            await Shell.Current.GoToAsync("///Login");
        }

        #endregion
    }
}
