/*
 * Checkout screen view model that turns off the inherited ticket list display and offers a cached
 * command that navigates back. After the base initialization finishes, it copies the inherited
 * TicketList into its own observable collection for binding.
 */
using System;
using Xamarin.Forms;
using SELROZO.Anywhere.Models;
using System.Threading.Tasks;
using SELROZO.Anywhere.Core.Commands;
using SELROZO.Anywhere.Core.Interfaces;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using SELROZO.Anywhere.Core;

namespace SELROZO.Anywhere.ViewModels
{
    public class CheckoutViewModel : ViewModelBase, IQueryAttributable
    {
        private IAsyncCommand _continueCheckoutCommand;
        public override bool ShowTicketList => false;
        private IAsyncCommand _closeCommand;
        private bool _showModalCheckout;

        #region Public Properties
        /// <summary>
        /// Created on first access and then reused, so every binding gets the same command
        /// instance.
        /// </summary>
        public IAsyncCommand CloseCommand =>
            _closeCommand ?? (_closeCommand = new AsyncCommand(NavigateBack));

        #endregion

        #region Override Methods

        public override async Task Initialize()
        {
            await base.Initialize();

            // The ObservableCollection constructor copies the items TicketList holds at this
            // moment, so later changes to TicketList do not show up in CheckoutTicketList.
            CheckoutTicketList = new ObservableCollection<TicketListItem>(TicketList);
        }
        #endregion

        #region Event Handlers and Method Handling

        public void ApplyQueryAttributes(IDictionary<string, string> query)
        {
            if (query.ContainsKey("cartId") && query.ContainsKey("clientId"))
            {
                return;
            }
        }
        #endregion
    }
}
