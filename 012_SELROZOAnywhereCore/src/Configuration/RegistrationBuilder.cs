/*
 * Fluent builder that collects container registrations, logging setup, log appenders and
 * assemblies to scan, then applies them in Build. Most Register overloads act on the provider's
 * TinyIoC container immediately. Assemblies and appenders are buffered instead: Build scans each
 * collected assembly for ServiceAttribute and registers the appender collection. Assemblies must
 * therefore be added before Build for their services to be registered. The constructor also places
 * the provider in TinyIoC's process-wide container.
 */
using CALNOREN.Card.Reader.Core.Interfaces;
using SELROZO.Anywhere.Core.Exceptions;
using SELROZO.Anywhere.Core.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Xamarin.Essentials;
using Xamarin.Forms;
using Dravilio.Logging.Common.Interfaces;
using Dravilio.Logging;
using SELROZO.Anywhere.Core.Logging;
using SELROZO.Anywhere.Core.Logging.Appenders;
using SELROZO.Anywhere.Core.Attributes;

namespace SELROZO.Anywhere.Core.Configuration
{
    public sealed class RegistrationBuilder : IRegistrationBuilder
    {
        #region Member Variables

        /// <summary>
        /// Static, so every builder in the process shares this flag.
        /// </summary>
        private static bool _didWeRunStartup;

        /// <summary>
        /// Keyed by assembly full name, so adding two types from one assembly stores that assembly
        /// once.
        /// </summary>
        private readonly IDictionary<string, Assembly> _assemblies;
        private readonly IIoCProvider _ioCProvider;
        /// <summary>
        /// Keyed by the appender type's full name; adding the same type twice replaces the earlier
        /// instance.
        /// </summary>
        private readonly Dictionary<string, IYuleLogAppender> _appenders = new Dictionary<string, IYuleLogAppender>();

        #endregion

        #region Lifecycle

        public RegistrationBuilder(IIoCProvider ioCProvider)
        {
            // Registers the provider in TinyIoC's global Current container, in addition to keeping
            // it in this builder.
            TinyIoC.TinyIoCContainer.Current.Register<IIoCProvider>(ioCProvider);

            _assemblies = new Dictionary<string, Assembly>();
            _ioCProvider = ioCProvider;
        }

        #endregion

        #region Public API

        public IRegistrationBuilder AddAssemblyForType<T>()
        {
            var assembly = typeof(T).Assembly;
            _assemblies[assembly.FullName] = assembly;
            return this;
        }

        #region IRegistrationBuilder Members

        /// <summary>
        /// Runs the caller's action on a new configuration and registers that instance. It then
        /// registers YuleLog as multi-instance, so each resolve builds a new logger that uses this
        /// configuration.
        /// </summary>
        public IRegistrationBuilder ConfigureLogging(Action<IYuleLogConfiguration> configAct)
        {
            var config = new YuleLogConfiguration();
            configAct(config);

            _ioCProvider.Container.Register<IYuleLogConfiguration>(config);
            
            _ioCProvider.Container
                .Register<IYuleLog, YuleLog>()
                .AsMultiInstance();
            return this;

        }

        public void LogDiagnostics()
        {

        }

        public IRegistrationBuilder Register(Type type)
        {
            _ioCProvider.Container.Register(type);
            return this;
        }

        public IRegistrationBuilder Register<T>(T instance)
            where T : class
        {
            _ioCProvider.Container.Register<T>(instance);
            return this;
        }

        public IRegistrationBuilder Register<TInterface, TType>()
            where TInterface : class
            where TType : class, TInterface
        {
            _ioCProvider.Container.Register<TInterface, TType>();
            return this;
        }

        /// <summary>
        /// Hands the raw container to the caller's action, after passing the action through
        /// Chk.Null.
        /// </summary>
        public IRegistrationBuilder Register(Action<TinyIoC.TinyIoCContainer> registerAction)
        {            
            Chk.Null(registerAction)(_ioCProvider.Container);
            return this;
        }

        /// <summary>
        /// Builds one instance of the given type through the provider and stores it. Types that are
        /// not concrete BaseAppender subclasses are skipped silently and the builder is returned.
        /// </summary>
        public IRegistrationBuilder AddAppender(Type type)
        {
            // If it doesn't have a fullname, then something is wrong.
            type = Chk.Null(type);

            // Throw an exception now, but after this point assume fullname is not null.
            var fullName = Chk.Null(type.FullName);

            // Don't register a non-specific appender.
            if (!type.IsSubclassOf(typeof(BaseAppender)) || type.IsAbstract)
            {
                return this;
            }

            // Convert the object given a BaseAppender into a BaseAppender.
            var implementation = _ioCProvider.Construct(type, new object[0]) as BaseAppender;

            // This should never happen.
            if (implementation == null)
            {
                // Reached when Construct returns null or an object that is not a BaseAppender.
                throw new MvvmSetupException($"{fullName} is not a {nameof(BaseAppender)}.");
            }

            // Stash the appender by fullname
            _appenders[fullName] = implementation;
            return this;
        }

        /// <summary>
        /// Runs in this order: the one-time framework step, then service attributes, then the
        /// appenders.
        /// </summary>
        public void Build()
        {
            RegisterFrameworkDependencies();
            RegisterServices();

            // Registers the dictionary's value collection as the IEnumerable of appenders.
            _ioCProvider.Container.Register<IEnumerable<IYuleLogAppender>>(_appenders.Values);
        }

        #endregion

        #endregion

        #region Private helpers

        /// <summary>
        /// Reads ServiceAttribute instances declared on each assembly itself, not on its types. An
        /// attribute that has a registration type maps that type to its implementation; otherwise
        /// the implementation is registered under its own type.
        /// </summary>
        private void RegisterServices()
        {           
            // For each of the assemblies we scanned
            foreach (var service in _assemblies.Values
                .ToArray()
                .SelectMany(a => a
                    .GetCustomAttributes(typeof(ServiceAttribute), false)
                    .Cast<ServiceAttribute>()))
            {
                if (service.RegisterAsSingleton)
                {
                    Console.WriteLine($"Registering {service.RegistrationType.Name} to resolve a singleton of {service.RegistrationImplementation.Name}.");
                    _ioCProvider.Container.Register(service.RegistrationType, service.RegistrationImplementation);
                }
                else
                {
                    Console.WriteLine($"Registering {service.RegistrationImplementation.Name} for multi-instance resolution.");
                    _ioCProvider.Container.Register(service.RegistrationImplementation);
                }
            }
        }

        private static T Validate<T>(Func<T> func)
        {
            if (func == null)
            {
                throw new MvvmSetupException($"An implementation of {typeof(T).Name} is required.");
            }

            var result = func();

            if (result == null)
            {
                throw new MvvmSetupException($"An implementation of {typeof(T).Name} is required.");
            }

            return result;
        }

        /// <summary>
        /// The static flag makes this a one-time step across all builders; later calls return at
        /// once.
        /// </summary>
        private static void RegisterFrameworkDependencies()
        {
            if (_didWeRunStartup)
            {
                return;
            }

            _didWeRunStartup = true;
        }

        #endregion        
    }
}
