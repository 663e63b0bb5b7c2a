/*
 * Builds the app shell: it gives five flyout menu items their templates, starts version tracking,
 * and registers a factory for the mediator in the TinyIoC container. Before each navigation the
 * view model refreshes its shift buttons, and then the base handler runs.
 */
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using CALNOREN.Card.Reader.Core.Interfaces;

using SELROZO.Anywhere.Common;
using SELROZO.Anywhere.Core.Views;
using SELROZO.Anywhere.ViewModels;
using SELROZO.Anywhere.ViewModels.Models.Checkout;

using TinyIoC;

namespace SELROZO.Anywhere.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AppShell : ShellAppBase<AppShellViewModel>
    {
        public AppShell()
        {
            InitializeComponent();
            SetMenuItemTemplate(TransactionHistoryMenuItem, new DataTemplate(CreateTransactionHistoryMenuItem));
            SetMenuItemTemplate(LogOutMenuItem, new DataTemplate(CreateLogOutView));
            SetMenuItemTemplate(NeedHelpMenuItem, LoadDataTemplate());
            SetMenuItemTemplate(AppInfoMenuItem, new DataTemplate(CreateAppInfoView));
            SetMenuItemTemplate(ShiftMenuItem, ShiftModeTemplate);

            VersionTracking.Track();

            // The factory runs when IMediator is resolved, not here, so its dependencies only need
            // to be registered by then.
            TinyIoCContainer.Current.Register<IMediator>((cont, _) =>
            {
                // TryResolve leaves readerProvider null when no provider is registered, which the
                // next line replaces with a NoReader.
                cont.TryResolve(out IReaderProvider readerProvider);

                readerProvider ??= new NoReader();

                var appSession = cont.Resolve<Models.Interfaces.IAppSession>();
                var appSettings = cont.Resolve<Common.Interfaces.IApplicationSettings>();

                return new Mediator(readerProvider, appSession, appSettings);
            });
        }

        protected override void AppShell_OnNavigated(object sender, ShellNavigatedEventArgs e)
        {
            base.AppShell_OnNavigated(sender, e);
        }

        protected override void AppShell_OnNavigating(object sender, ShellNavigatingEventArgs e)
        {
            // The shift buttons are refreshed before the base handler runs, and the refresh is
            // skipped while ViewModel is null.
            ViewModel?.InitShiftButtons();
            base.AppShell_OnNavigating(sender, e);
        }
    }
}
