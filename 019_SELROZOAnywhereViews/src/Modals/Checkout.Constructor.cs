/*
 * Constructs the Checkout modal page, a content page whose generic base page is typed on
 * CheckoutViewModel and whose layout comes from compiled XAML.
 */
using Telerik.XamarinForms.DataControls.ListView;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Xamarin.Forms.Internals;
using SELROZO.Anywhere.Common;
using SELROZO.Anywhere.Common.Pages;
using SELROZO.Anywhere.Views.Controls;
using SELROZO.Anywhere.Models.DTOs;
using SELROZO.Anywhere.Models;
using MsBar.Core.Extensions;
using Xamarin.CommunityToolkit.Extensions;
using System.Security.Cryptography;

using SELROZO.Anywhere.ViewModels;

namespace SELROZO.Anywhere.Views.Modals
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Checkout : BaseContentPage<CheckoutViewModel>
    {
        public Checkout()
        {
            // Builds the controls declared in the page's XAML; named elements stay null until this
            // call returns.
            InitializeComponent();
        }
    }
}
