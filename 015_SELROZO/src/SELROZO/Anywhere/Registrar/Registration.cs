/*
 * Registers the app's core services in the TinyIoC container and chooses which endpoints handle
 * requests. Init sets an in-memory cache on the JSON client and registers the session, the
 * response evaluators, AutoMapper and the ticket list. It also applies the stored environment.
 * SetEnvironment resolves IApplicationSettings, IPlatformInfo, ITinyMessengerHub and IPersist from
 * the container, so these must be registered before Init runs. RegisterUserHardware looks up a
 * registered SupportedCardReader list, runs the matching reader's factory, and then initializes a
 * receipt printer if one is registered.
 */
namespace SELROZO.Anywhere.Registrar
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Reflection;
    using System.Threading.Tasks;

    using AutoMapper;

    using CALNOREN.JsonService.Client;
    using CALNOREN.JsonService.Client.Interfaces;

    using SELROZO.Anywhere.Common;
    using SELROZO.Anywhere.Common.Interfaces;
    using SELROZO.Anywhere.Common.Messages;
    using SELROZO.Anywhere.Models;
    using SELROZO.Anywhere.Models.Interfaces;
    using SELROZO.Anywhere.Service;
    using SELROZO.Anywhere.Service.Common.Interfaces;
    using SELROZO.Anywhere.Service.Evaluators;
    using SELROZO.Anywhere.Service.Common.Models;

    using TinyIoC;

    using TinyMessenger;

    using Xamarin.Essentials;

    public sealed class Registration
    {
        /// <summary>
        /// Lazy defers resolving the settings until first use, and the static field shares that one
        /// instance across every Registration.
        /// </summary>
        private static readonly Lazy<IApplicationSettings> AppSettings = new Lazy<IApplicationSettings>(()
            => TinyIoCContainer.Current.Resolve<IApplicationSettings>());

        private static IApplicationSettings ApplicationSettings => AppSettings.Value;

        public void Init()
        {
            JsonServiceClient.Cache = new MemoryCache();

            TinyIoCContainer.Current.Register<IAppSession, AppSession>();

            RegisterEvaluators();

            // Passing false skips the same-environment early return, so endpoints are registered
            // at startup even though the stored environment has not changed.
            SetEnvironment(ApplicationSettings.Environment, false);

            // The delegate builds the mapper when IMapper is resolved, loading every AutoMapper
            // profile found in the assembly that contains AppSession.
            TinyIoCContainer.Current.Register(typeof(IMapper),
                (tinyIoCContainer, parameterOverloads) =>
                {
                    var config = new MapperConfiguration(cfg => cfg.AddMaps(Assembly.GetAssembly(typeof(AppSession))));

                    var createHardwareMapper = new Mapper(config);

                    return createHardwareMapper;
                });

            // Registers one ready-made TicketList instance rather than a type to construct.
            TinyIoCContainer.Current.Register<ITicketList<TicketListItem>>(new TicketList());
        }

        /// <summary>
        /// Intializes hardware based on the <see cref="CardReader"/> passed to the surrogate
        /// </summary>
        public async Task RegisterUserHardware(CardReader cardReader, PrinterType printerType = default)
        {
            var settings = TinyIoCContainer.Current.Resolve<IApplicationSettings>();

            // A physical device outside Demo gets the reader matched by name; an emulator or Demo
            // mode always gets the "No Reader" surrogate.
            if (DeviceInfo.DeviceType != DeviceType.Virtual && settings.Environment != ApplicationEnvironment.Demo)
            {
                // With a null cardReader or no registered reader list, no reader factory runs on
                // this branch.
                if (cardReader != null && TinyIoCContainer.Current.TryResolve<List<SupportedCardReader>>(out var readers))
                {
                    // The first entry whose Name equals the reader's name wins; with no match,
                    // nothing is initialized.
                    var surrogate = readers.FirstOrDefault(scr => scr.Name.Equals(cardReader?.Name));

                    if (surrogate != null)
                    {
                        await surrogate.FactoryMethod(cardReader);
                    }
                }
            }
            else
            {
                if (TinyIoCContainer.Current.TryResolve<List<SupportedCardReader>>(out var cardReaders))
                {
                    var surrogate = cardReaders.FirstOrDefault(scr => scr.Name.Equals("No Reader"));

                    if (surrogate != null)
                    {
                        // The caller's cardReader is passed through unchanged, even when it is
                        // null.
                        await surrogate.FactoryMethod(cardReader);
                    }
                }
            }

            // The printer step runs whatever happened with the card reader.
            if (TinyIoCContainer.Current.TryResolve<IReceiptPrinterInitializer>(out var receiptPrinterInitializer) && receiptPrinterInitializer != null)
            {
                receiptPrinterInitializer.InitializeHardware(printerType);
            }
        }

        public void SetEnvironment(ApplicationEnvironment environment, bool changeChecking = true)
        {
            // With checking on, selecting the current environment returns early: endpoints are
            // left alone and no message is published.
            if (changeChecking && ApplicationSettings.Environment == environment)
            {
                return;
            }

            ApplicationSettings.Environment = environment;

            var info = TinyIoCContainer.Current.Resolve<IPlatformInfo>();
            var hub = TinyIoCContainer.Current.Resolve<ITinyMessengerHub>();
            var persist = TinyIoCContainer.Current.Resolve<IPersist>();

            // Clearing every endpoint first stops endpoints from the previous environment from
            // staying registered alongside the new ones.
            EndpointRegistrar.Instance.UnRegisterAll();

            switch (environment)
            {
                case ApplicationEnvironment.Demo:
                    EndpointRegistrar.Instance.Register(new DemoModeEndpoint());
                    //  The Offline mode endpoint must be registered for some of the things the application shouldn't
                    //  want to perform remotely (setting up hardware for now).
                    EndpointRegistrar.Instance.Register(new OfflineEndpoint());
                    break;

                case ApplicationEnvironment.Offline:
                    EndpointRegistrar.Instance.Register(new OfflineEndpoint());
                    break;

                // Any environment other than Demo or Offline uses the remote endpoint, backed by
                // the offline one.
                default:
                    EndpointRegistrar.Instance.Register(new RemoteEndpoint(ApplicationSettings, info, persist));
                    EndpointRegistrar.Instance.Register(new OfflineEndpoint());
                    break;
            }

            // Subscribers are notified only after the new endpoints are in place.
            hub.Publish(new EnvironmentChangedMessage(this));
        }

        /// <summary>
        /// Each specific response container type gets its own evaluator, and the non-generic
        /// IResponseEvaluator resolves to BaseEvaluator.
        /// </summary>
        private static void RegisterEvaluators()
        {
            TinyIoCContainer.Current.Register<IResponseEvaluator<ResponseContainer<MobileCheckout>>, MobileCheckoutResponseEvaluator>();
            TinyIoCContainer.Current.Register<IResponseEvaluator<ResponseContainer<IEnumerable<MobileFundingConfirmationItem>>>,MobileFundingConfirmationItemResponseEvaluator>();
            TinyIoCContainer.Current.Register<IResponseEvaluator, BaseEvaluator>();
        }
    }
}
