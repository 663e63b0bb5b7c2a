namespace SELROZO.Anywhere.Core
{
    using System;
    using Interfaces;
    using Services;
    using TinyIoC;
    using TinyMessenger;

    /// <summary>
    /// Base of the platform's setup and the application's setup. Setup registers what the core resolves and
    /// nothing else registers, then the subclass's registrations, then builds the registration.
    /// </summary>
    public abstract class CommonSetup
    {
        protected CommonSetup(IRegistrationBuilder registrationBuilder)
        {
            RegistrationBuilder = registrationBuilder ?? throw new ArgumentNullException(nameof(registrationBuilder));
        }

        protected IRegistrationBuilder RegistrationBuilder { get; }

        protected abstract void BuildRegistration(IRegistrationBuilder builder);

        public void Setup()
        {
            RegistrationBuilder.Register(container =>
            {
                container.Register<IRegistrationBuilder>(RegistrationBuilder);

                // The platform's setup and then the application's both run this. Those registered first stay,
                // so everything that already holds the hub keeps receiving messages.
                if (!container.CanResolve<ITinyMessengerHub>(ResolveOptions.FailUnregisteredOnly))
                {
                    container.Register<ITinyMessengerHub>(new TinyMessengerHub());
                }

                if (!container.CanResolve<INavigationContext>(ResolveOptions.FailUnregisteredOnly))
                {
                    container.Register<INavigationContext, NavigationContext>().AsSingleton();
                }

                if (!container.CanResolve<IConnectivityService>(ResolveOptions.FailUnregisteredOnly))
                {
                    container.Register<IConnectivityService, ConnectivityService>().AsSingleton();
                }
            });

            BuildRegistration(RegistrationBuilder);
            RegistrationBuilder.Build();
        }
    }
}
