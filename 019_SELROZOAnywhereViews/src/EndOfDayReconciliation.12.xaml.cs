namespace SELROZO.Anywhere.Views
{
    using SELROZO.Anywhere.Common.Pages;
    using SELROZO.Anywhere.ViewModels;
    using Xamarin.Forms.Xaml;

    [XamlFilePath("EndOfDayReconciliation.xaml")]
    public partial class EndOfDayReconciliation : BaseContentPage<EndOfDayReconciliationViewModel>
    {
    }
}
