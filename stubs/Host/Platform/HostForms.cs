// Stand-in for Xamarin.Forms.Forms.Init on Android: sets the platform services, device info and idiom, the flow
// direction, the dispatcher and system resources, and finds the [assembly: Dependency] services and effects (there
// are no renderers to find: nothing is drawn); then the pages' alerts, action sheets and prompts (Page.DisplayAlert...
// post them through MessagingCenter) and web sign-ins open the host's dialogs.
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace SELROZO.Anywhere.Host
{
    public static class HostForms
    {
        public static void Init(MainLoop loop, Dialogs dialogs)
        {
            Device.PlatformServices = new HostPlatformServices(loop);
            Device.Info = new HostDeviceInfo();
            Device.SetIdiom(Xamarin.Essentials.DeviceInfo.Idiom == DeviceIdiom.Phone ? TargetIdiom.Phone : TargetIdiom.Tablet);
            Device.SetFlowDirection(FlowDirection.LeftToRight);
            DependencyService.Register<IDispatcherProvider, HostDispatcher>();
            DependencyService.Register<ISystemResourcesProvider, HostSystemResources>();
            Xamarin.Forms.Internals.Registrar.RegisterAll(new[] { typeof(ExportFontAttribute) });

            MessagingCenter.Subscribe<Page, AlertArguments>(dialogs, Page.AlertSignalName, (page, arguments) => dialogs.Open(new AlertDialog(arguments)));
            MessagingCenter.Subscribe<Page, ActionSheetArguments>(dialogs, Page.ActionSheetSignalName, (page, arguments) => dialogs.Open(new ActionSheetDialog(arguments)));
            MessagingCenter.Subscribe<Page, PromptArguments>(dialogs, Page.PromptSignalName, (page, arguments) => dialogs.Open(new PromptDialog(arguments)));
            WebAuthenticator.ReadCallbackUrl = (url, callbackUrl) =>
            {
                var signIn = new SignInDialog(url, callbackUrl);
                loop.Post(() => dialogs.Open(signIn));
                return signIn.Result.Task;
            };
        }
    }
}
