/*
 * The MFA page's constructor builds the page, then passes the page and its three option switches
 * to InitializeViewModelValue. It then ties each option row to one view model option. Each row
 * gets its option as binding context, but the icon, text and masked value are copied once here.
 * Later changes to those option properties therefore do not reach the labels. DataContext and its
 * three options must be non-null after that call.
 */
using SELROZO.Anywhere.Common.Pages;
using SELROZO.Anywhere.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SELROZO.Anywhere.Views
{
    public partial class MFA : BaseContentPage<MFAViewModel>
    {
        public MFA()
        {
            
            InitializeComponent();

            InitializeViewModelValue(this, OptionMailSwitch, OptionSms1Switch, OptionSms2Switch);

            OptionMailStackLayout.BindingContext = DataContext.FirstOption;
            OptionSms1StackLayout.BindingContext = DataContext.SecondOption;
            OptionSms2StackLayout.BindingContext = DataContext.ThirdOption;

            OptionMailIcon.Source = DataContext.FirstOption.Icon;
            OptionMailText.Text = DataContext.FirstOption.Text;
            OptionMailDestination.Text = DataContext.FirstOption.MaskedValue;
            
            OptionSms1Icon.Source = DataContext.SecondOption.Icon;
            OptionSms1Text.Text = DataContext.SecondOption.Text;
            OptionSms1Destination.Text = DataContext.SecondOption.MaskedValue;
            
            OptionSms2Icon.Source = DataContext.ThirdOption.Icon;
            OptionSms2Text.Text = DataContext.ThirdOption.Text;
            OptionSms2Destination.Text = DataContext.ThirdOption.MaskedValue;
        }
    }
}
