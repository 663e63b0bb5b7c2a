// Stand-in for the Android activity's life: makes this thread the main thread, sets Xamarin.Forms up on the host
// platform (HostForms.Init), runs the app's start-up there, loads the application it returns (LoadApplication), and
// hands the screen to the text driver until quit or the end of input.
using System.Globalization;
using System.Reflection;
using Xamarin.Forms;

namespace SELROZO.Anywhere.Host
{
    public static class HostRunner
    {
        public static TextDriver Driver { get; private set; }

        public static HostPlatform Platform { get; private set; }

        /// <summary>
        /// Runs the app: createApplication runs on the main thread after Forms is set up and returns the Application.
        /// </summary>
        public static int Run(Func<Application> createApplication)
        {
            LoadReferencedAssemblies(Assembly.GetEntryAssembly());
            // An Android device always has a locale; a machine with none (C/POSIX) formats as en-US, the app's own.
            if (string.IsNullOrEmpty(CultureInfo.CurrentCulture.Name))
            {
                CultureInfo.DefaultThreadCurrentCulture = CultureInfo.DefaultThreadCurrentUICulture = CultureInfo.CurrentCulture = CultureInfo.CurrentUICulture = new CultureInfo("en-US");
            }

            var loop = new MainLoop();
            var dialogs = new Dialogs();
            HostForms.Init(loop, dialogs);
            Platform = new HostPlatform();
            Driver = new TextDriver(loop, Platform, dialogs);
            if (int.TryParse(System.Environment.GetEnvironmentVariable("HOST_SETTLE_MS"), out var settle))
            {
                Driver.Settle = TimeSpan.FromMilliseconds(settle);
            }

            if (int.TryParse(System.Environment.GetEnvironmentVariable("HOST_WAIT_MS"), out var wait))
            {
                Driver.Wait = TimeSpan.FromMilliseconds(wait);
            }

            var exitCode = 0;
            loop.Post(() =>
            {
                try
                {
                    Platform.LoadApplication(createApplication());
                    Driver.Start();
                }
                catch (Exception ex)
                {
                    Console.Error.WriteLine($"! the app failed to start: {ex}");
                    exitCode = 1;
                    loop.Quit();
                }
            });
            loop.Run();
            return exitCode;
        }

        // Android loads all of the app's assemblies at start, so Forms finds their [assembly: Dependency] services and effects.
        private static void LoadReferencedAssemblies(Assembly assembly)
        {
            var seen = new HashSet<string>();
            var pending = new Stack<Assembly>(new[] { assembly });
            while (pending.Count > 0)
            {
                foreach (var name in pending.Pop().GetReferencedAssemblies())
                {
                    if (seen.Add(name.FullName))
                    {
                        try
                        {
                            pending.Push(Assembly.Load(name));
                        }
                        catch (FileNotFoundException)
                        {
                            // a reference that isn't shipped with the program (never loaded on Android either)
                        }
                    }
                }
            }
        }
    }
}
