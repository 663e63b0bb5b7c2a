// Stand-in for 009's MainActivity (the Android head can't run here): `dotnet run --project stubs/Host` sets
// Xamarin.Forms up on this machine, starts the app as MainActivity.OnCreate does, and drives it through text
// (see TextDriver). Options: --idiom Phone|Tablet (sets DEVICE_IDIOM for Xamarin.Essentials.DeviceInfo).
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
            }

            return HostRunner.Run(StartApp);
        }

        private static Application StartApp()
        {
            // ---- MainActivity.OnCreate steps go here, in its order, once 019 compiles: ----
            // CALNOREN.Card.Reader.Platform.Init stand-in;
            // new DesktopSetup(new RegistrationBuilder(new IoCProvider(TinyIoCContainer.Current))).Setup()
            //   (a CommonSetup registering what 009's PlatformSetup does, with stand-ins);
            // new Registration().Init();
            // IEventTracker.Init(null, "unknown"); IRemoteConfigurationService.SetDefaults() then FetchAndActivateAsync();
            // return new FormsApp();
            // plus the back button (HostRunner.Driver.BackPressed: IBackButtonActionProvider) and `scan`
            // (HostRunner.Driver.Scanned: the registered scanner's OnScan).
            throw new NotSupportedException("The app's start-up (MainActivity.OnCreate) is not wired into the host yet.");
        }
    }
}
