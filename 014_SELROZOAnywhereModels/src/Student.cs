using SELROZO.Anywhere.Core;
using SELROZO.Anywhere.Core.Interfaces;
using AutoMapper.Configuration.Annotations;
using System;
using System.Linq;
using System.ComponentModel;

namespace SELROZO.Anywhere.Models
{
    /// <summary>
    /// Modal representing a student.
    /// </summary>
    public class Student : Notifier, IParameter, INotifyPropertyChanged
    {

        public const string ParameterKey = "Student";

        /// <summary>
        /// First name.
        /// </summary>
        public string FirstName { get; set; }

        /// <summary>
        /// Last name.
        /// </summary>
        public string LastName { get; set; }

        /// <summary>
        /// Internal student key.
        /// </summary>
        public string StudentKey { get; set; }

        /// <summary>
        /// Grade.
        /// </summary>
        public string Grade { get; set; }

        /// <summary>
        /// Federal Student Id.
        /// </summary>
        public string SchoolSID { get; set; }

        /// <summary>
        /// True if student can be funded remotely.
        /// </summary>
        public bool CanBeFunded { get; set; }

        /// <summary>
        /// Local Student Number
        /// </summary>
        public string StudentNumber { get; set; }

        /// <summary>
        /// Birth date.
        /// </summary>
        public DateTime BirthDate { get; set; }

        /// <summary>
        /// School name of school this student is associated with.
        /// </summary>
        public string SchoolName { get; set; }
        public bool EnrollmentActive { get; set; }
        /// <summary>
        /// Student balance.
        /// </summary>
        public decimal Balance { get; set; }

        /// <summary>
        /// Quantity available.
        /// </summary>
        public int QuantityAvailable { get; set; }

        /// <summary>
        /// Date of last update.
        /// </summary>
        public DateTime BalanceLastUpdated { get; set; }

        /// <summary>
        /// Pending amount.
        /// </summary>
        public decimal PendingAmount { get; set; }

        /// <summary>
        /// True if student has invoices.
        /// </summary>
        public bool HasInvoices { get; set; }

        /// <summary>
        /// True if the student can add funds.
        /// </summary>
        [Ignore]
        public bool ShowAddFundsButton => CanBeFunded && IsMealPaymentEnabled;

        /// <summary>
        /// True if student can make payments.
        /// </summary>
        [Ignore]
        public bool IsMealPaymentEnabled { get; set; }

        /// <summary>
        /// Command for add funds.
        /// </summary>
        [Ignore]
        public IAsyncCommand<Student> AddFundsCommand { get; set; }

        /// <summary>
        /// Command for pay invoice.
        /// </summary>
        [Ignore]
        public IAsyncCommand<Student> PayInvoiceCommand { get; set; }

        /// <summary>
        /// Balance state either low or high.
        /// </summary>
        [Ignore]
        public BalanceState BalanceState => Balance > 0 ? BalanceState.High : BalanceState.Low;

        /// <summary>
        /// Formatted text for balance last updated.
        /// </summary>
        [Ignore]
        public string BalanceLastUpdatedText => string.Format("Meal Account as of {0:MM/dd/yy}", BalanceLastUpdated);

        /// <summary>
        /// True if student has pending deposit.
        /// </summary>
        [Ignore]
        public bool HasPendingDeposit => PendingAmount > 0;

        /// <summary>
        /// Display string for search results.
        /// </summary>
        [Ignore]
        public string SearchDisplay => LastName + ", " + FirstName + " (" + StudentNumber + ")";

        /// <summary>
        /// Full name first last.
        /// </summary>
        [Ignore]
        public string FullName => FirstName + " " + LastName;


        /// <summary>
        /// Initials of student.
        /// </summary>
        [Ignore]
        public string Initials => $"{(string.IsNullOrEmpty(FirstName) ? null : FirstName.Substring(0, 1))}{(string.IsNullOrEmpty(LastName) ? null : LastName.Substring(0, 1))}".ToUpper();


        /// <summary>
        /// True if student can purchase from the store.
        /// </summary>
        public bool CanStudentPurchase { get; set; } = true;


        /// <summary>
        /// Eligibility Code
        /// </summary>
        public string Eligibility { get; set; }


        /// <summary>
        /// Student parameter key
        /// </summary>
        public string Key => ParameterKey;

        bool _Selected;
        /// <summary>
        /// Denotes if the Student is Selected through Multiselect
        /// </summary>
        public bool Selected
        {
            get => _Selected;
            set { _Selected = value;
                OnPropertyChanged("Selected");
            }
        }

        #region Behaviors
        /// <summary>
        /// Command for checking, used in the behavior
        /// </summary>
        [Ignore]
        public IAsyncCommand<Student> CheckCommand { get; set; }
        #endregion
    }
}
