// Stand-in for 009's MainActivity (the Android head can't run here): `dotnet run --project stubs/Host` sets
// Xamarin.Forms up on this machine, starts the app as MainActivity.OnCreate does, and drives it through text
// (see TextDriver). Options: --idiom Phone|Tablet (sets DEVICE_IDIOM for Xamarin.Essentials.DeviceInfo);
// --environment Demo|Offline|Lab|Test|Staging|Production|... (sets APP_ENVIRONMENT: the environment the app starts
// in, in place of appSettings.json's).
using CALNOREN.Card.Reader.Devices.C2X;
using SELROZO.Anywhere.Common.Interfaces;
using SELROZO.Anywhere.Core;
using SELROZO.Anywhere.Core.Configuration;
using SELROZO.Anywhere.Core.Interfaces;
using SELROZO.Anywhere.Host.Services;
using SELROZO.Anywhere.Registrar;
using SELROZO.Anywhere.Views;
using TinyIoC;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace SELROZO.Anywhere.Host
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            for (var i = 0; i + 1 < args.Length; i++)
            {
                if (args[i] == "--idiom")
                {
                    System.Environment.SetEnvironmentVariable(DeviceInfo.IdiomVariable, args[i + 1]);
                }

                if (args[i] == "--environment")
                {
                    System.Environment.SetEnvironmentVariable(DesktopSetup.EnvironmentVariable, args[i + 1]);
                }
            }

            return HostRunner.Run(StartApp);
        }

        private static Application StartApp()
        {
            // CALNOREN.Card.Reader.Platform.Init: the card reader library's platform permissions.
            CALNOREN.Card.Reader.Platform.Permissions = new DesktopPermissions();
            var platformSetup = new DesktopSetup(new RegistrationBuilder(new IoCProvider(TinyIoCContainer.Current)));
            platformSetup.Setup();

            new Registration().Init();

            if (TinyIoCContainer.Current.TryResolve<IEventTracker>(out var tracker))
            {
                tracker.Init(null, "unknown");
            }
            if (TinyIoCContainer.Current.TryResolve<IRemoteConfigurationService>(out var configService))
            {
                configService.SetDefaults().ContinueWith<Task>(async t =>
                {
                    if (!t.IsFaulted)
                        await configService.FetchAndActivateAsync();
                });
            }

            HostRunner.Driver.BackPressed = OnBackPressed;
            HostRunner.Driver.Scanned += barcode =>
            {
                if (TinyIoCContainer.Current.TryResolve<IScannerService>(out var scanners))
                {
                    (scanners.RegisteredScanner as TextDriverScanner)?.Scan(barcode);
                }
            };

            HostRunner.Driver.CardPresented = (how, card) =>
            {
                var parts = card.Split(' ', StringSplitOptions.RemoveEmptyEntries);
                var taken = how == "swipe" ? C2XReader.Instance.PresentSwipe(parts[0])
                    : how == "dip" ? C2XReader.Instance.PresentChip(parts[0], parts.Length > 1 ? parts[1].Split(',') : null)
                    : C2XReader.Instance.PresentTap(parts[0]);
                return taken ? null : $"the C2X reader took no {how} (false: not connected or not waiting for one)";
            };

            return new FormsApp();
        }

        // MainActivity.OnBackPressed: the top modal's, else the top page's, custom back action; false lets the page
        // handle back (base.OnBackPressed).
        private static bool OnBackPressed()
        {
            IBackButtonActionProvider provider = Xamarin.Forms.Application.Current.MainPage.Navigation.ModalStack.LastOrDefault() as IBackButtonActionProvider;
            if (provider != null)
            {
                if (provider.CustomBackButtonAction != null)
                {
                    provider.CustomBackButtonAction();
                    return true;
                }

                return false;
            }

            IBackButtonActionProvider providerb = Xamarin.Forms.Application.Current.MainPage.Navigation.NavigationStack.LastOrDefault() as IBackButtonActionProvider;
            if (providerb?.CustomBackButtonAction != null)
            {
                providerb.CustomBackButtonAction();
                return true;
            }

            return false;
        }
    }
}
