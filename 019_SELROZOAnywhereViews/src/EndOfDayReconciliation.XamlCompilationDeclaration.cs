using Microsoft.AppCenter.Analytics;
using SELROZO.Anywhere.ChangeTracking;
using SELROZO.Anywhere.Common.Model;
using SELROZO.Anywhere.Common.Pages;
using SELROZO.Anywhere.Helpers;
using SELROZO.Anywhere.Models;
using SELROZO.Anywhere.ViewModels;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SELROZO.Anywhere.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class EndOfDayReconciliation : BaseContentPage<EndOfDayReconciliationViewModel>
    {

    }

}
