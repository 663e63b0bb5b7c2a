using CALNOREN.Card.Reader.Core.Interfaces;
using CALNOREN.Card.Reader.Core.Models;
using SELROZO.Anywhere.Common.Pages;
using SELROZO.Anywhere.Core;
using SELROZO.Anywhere.Models.Payment;
using SELROZO.Anywhere.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using SELROZO.Anywhere.Models.Misc;
using Xamarin.Essentials;
using SELROZO.Anywhere.Service.Common;
using SELROZO.Anywhere.Service;
using CALNOREN.Card.Reader;
using SELROZO.Anywhere.Service.Common.Interfaces;
using SELROZO.Anywhere.Service.Common.Context;

namespace SELROZO.Anywhere.Views
{
    public partial class MealPayments : BaseContentPage<MealPaymentViewModel>
    {
        // Fields
        bool usersInitialized;

        // Constructors
        public MealPayments()
        {
            // Initialize fields
            usersInitialized = false;

            // Configure the component for runtime
            InitializeComponent();
        }
    }
}
