/*
 * Handles the checked events of three Telerik radio buttons on the MFA page by running the view
 * model's PinChangedCommand with a null parameter, so the PIN, phone and email options all lead
 * into the same command.
 */
using Acr.UserDialogs;
using Microsoft.AppCenter.Crashes;
using Xamarin.CommunityToolkit.Extensions;
using Xamarin.CommunityToolkit.UI.Views;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using static Acr.UserDialogs.Palette;

using CALNOREN.Framework;
using CALNOREN.Identity;
using CALNOREN.Identity.Confirmation;
using SELROZO.Anywhere.Common;
using SELROZO.Anywhere.Common.Pages;
using SELROZO.Anywhere.ViewModels;
using Telerik.XamarinForms.Input;

namespace SELROZO.Anywhere.Views
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class MFA : BaseContentPage<MFAViewModel>
	{

    /// <summary>
    /// Reads the view model from BindingContext on each event, so that context must already be an
    /// MFAViewModel when a button is checked.
    /// </summary>
    private void Pin_RadioButtonChecked(object sender, Telerik.XamarinForms.Input.Primitives.RadioButtonEventArgs e)
    {
        (this.BindingContext as MFAViewModel).PinChangedCommand.Execute(null);
    }

    /// <summary>
    /// Runs the same command as the PIN handler, and the selected option is not passed in.
    /// </summary>
    private void Phone_RadioButtonChecked(object sender, Telerik.XamarinForms.Input.Primitives.RadioButtonEventArgs e)
    {
        (this.BindingContext as MFAViewModel).PinChangedCommand.Execute(null);

    }

    /// <summary>
    /// Also ignores sender and e, so the command gets no sign of which button fired.
    /// </summary>
    private void Email_RadioButtonChecked(object sender, Telerik.XamarinForms.Input.Primitives.RadioButtonEventArgs e)
    {
        (this.BindingContext as MFAViewModel).PinChangedCommand.Execute(null);
    }
  }
}
