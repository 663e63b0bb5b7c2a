/*
 * Code-behind for a checkout modal that lists ticket items in a Telerik RadListView and lets the
 * user remove or re-quantify them. Removal happens on two paths: a swipe of at least 80 units in
 * either direction, or leaving a quantity entry whose value is zero or less. Both paths check the
 * view model's RemoveTicketItemCommand with CanExecute before running it. Positive quantity edits
 * instead recompute the ticket totals and revalidate the list.
 */
using SELROZO.Anywhere.Common.Pages;
using SELROZO.Anywhere.Models;
using SELROZO.Anywhere.ViewModels;
using System;
using Telerik.XamarinForms.DataControls.ListView;
using Telerik.XamarinForms.Input;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SELROZO.Anywhere.Views.Modals
{
    public partial class Checkout : BaseContentPage<CheckoutViewModel>
    {
        #region Constructor

        public Checkout()
        {
            InitializeComponent();
            // Each item's swipe content is built by LoadDataTemplate.
            TicketListView.ItemSwipeContentTemplate = new DataTemplate(LoadDataTemplate);
        }

        #endregion

        #region Ticket Items

        void OnButtonClicked(object sender, EventArgs eventArgs)
        {
            // Closes the open item swipe.
            TicketListView.EndItemSwipe(false);
        }

        void OnItemSwipeCompleted(object sender, ItemSwipeCompletedEventArgs e)
        {
            var radListView = sender as Telerik.XamarinForms.DataControls.RadListView;
            var ticketListItem = e.Item as TicketListItem;

            // The swipe is reset before any removal decision, so a short swipe just snaps back.
            radListView.EndItemSwipe(false);

            var viewModel = BindingContext as CheckoutViewModel;
            if (viewModel != null)
            {
                // Example: an offset of -95 or 120 removes the item, while -50 only closes the
                // swipe.
                if ((e.Offset <= -80) || (e.Offset >= 80))
                {
                    if (viewModel.RemoveTicketItemCommand.CanExecute(ticketListItem))
                    {
                        viewModel.RemoveTicketItemCommand.Execute(ticketListItem);
                    }
                }
            }
        }

        #endregion

        #region Modal Actions

        void Handle_Unfocused(object sender, FocusEventArgs e)
        {
            var radEntry = sender as RadEntry;
            if (radEntry != null)
            {
                // Unparsable or empty text leaves quantity at 0, so "abc" is treated like "0" and
                // the item is removed.
                int.TryParse(radEntry.Text, out var quantity);
                if (quantity <= 0)
                {
                    radEntry.Text = "0";
                    var viewModel = BindingContext as CheckoutViewModel;
                    if (viewModel != null)
                    {
                        // The entry's BindingContext is the row's TicketListItem, so the cast
                        // throws if the entry is bound to anything else.
                        var ticketListItem = (TicketListItem)radEntry.BindingContext;
                        if (viewModel.RemoveTicketItemCommand.CanExecute(ticketListItem))
                        {
                            viewModel.RemoveTicketItemCommand.Execute(ticketListItem);
                        }
                    }
                }
            }
        }

        void Handle_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Zero, negative or unparsable values skip the update here; those are handled when the
            // entry loses focus.
            int.TryParse(e.NewTextValue, out var quantity);
            if (quantity > 0)
            {
                var viewModel = BindingContext as CheckoutViewModel;
                if (viewModel != null)
                {
                    viewModel.TicketList.UpdateTotals();
                    viewModel.ValidateTicketList();
                }
            }
        }

        #endregion
    }
}
