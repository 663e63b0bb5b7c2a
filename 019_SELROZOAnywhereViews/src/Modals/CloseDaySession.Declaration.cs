using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Telerik.XamarinForms.Primitives;
using SELROZO.Anywhere.Common.Pages;
using SELROZO.Anywhere.ViewModels;

namespace SELROZO.Anywhere.Views.Modals
{
    public partial class CloseDaySession : BaseContentPage<CloseDaySessionViewModel>
    {      

    }
}
