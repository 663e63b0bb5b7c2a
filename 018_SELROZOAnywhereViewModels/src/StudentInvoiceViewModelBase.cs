/*
 * Abstract base for view models listing a student's invoices: it holds a replaceable,
 * change-notifying collection of MultiLineInvoiceCell rows and leaves the ticket command and
 * student name to subclasses.
 */
using System.Collections.ObjectModel;
using SELROZO.Anywhere.Core.Interfaces;
using SELROZO.Anywhere.ViewModels.Models;

namespace SELROZO.Anywhere.ViewModels
{
    public abstract class StudentInvoiceViewModelBase : ViewModelBase
    {
        #region Private Member Variables

        private ObservableCollection<MultiLineInvoiceCell> _studentInvoices;

        #endregion

        #region Properties

        public abstract IAsyncCommand<MultiLineInvoiceCell> TicketCommand { get; }

        public ObservableCollection<MultiLineInvoiceCell> StudentInvoices
        {
            get => _studentInvoices;
            // Replacing the whole collection notifies bindings through SetProperty.
            set => this.SetProperty(ref _studentInvoices, value);
        }

        public abstract string StudentName { get; }

        #endregion
    }
}
