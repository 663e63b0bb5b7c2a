/*
 * Extends the common setup with this app's registrations: view, view-model and service assemblies,
 * five log appenders, and a navigation route for every concrete page in the views assembly.
 */
using SELROZO.Anywhere.Common.Appenders;
using SELROZO.Anywhere.Core;
using SELROZO.Anywhere.Core.Interfaces;
using SELROZO.Anywhere.Core.Logging.Appenders;
using SELROZO.Anywhere.Service.Services;
using SELROZO.Anywhere.ViewModels;
using System.Linq;
using System.Reflection;
using Xamarin.Forms;

namespace SELROZO.Anywhere.Views
{
    public class ApplicationSetup : CommonSetup
    {
        public ApplicationSetup(IRegistrationBuilder registrationBuilder) : base(registrationBuilder)
        {
        }


        protected override void BuildRegistration(IRegistrationBuilder builder)
        {
            builder
                .AddAssemblyForType<ApplicationSetup>()
                .AddAssemblyForType<LoginViewModel>()
                .AddAssemblyForType<AuthenticationService>()
                .AddAppender(typeof(AnalyticsAppender))
                .AddAppender(typeof(CrashAppender))
                .AddAppender(typeof(TraceAppender))
                .AddAppender(typeof(FileAppender))
                .AddAppender(typeof(AppCenterAppender));

            // Scans the assembly holding Login for non-abstract classes deriving from ContentPage,
            // skipping abstract pages because they cannot be created for navigation.
            Assembly.GetAssembly(typeof(Login)).DefinedTypes
      .Where(t => t.IsClass && !t.IsAbstract && t.IsSubclassOf(typeof(ContentPage)))
      .ToList()
      .ForEach(t => {
        // Each page's route is its bare class name, so pages are navigated to by that name.
        Routing.RegisterRoute(t.Name, t);
      });
        }
    }
}
