/*
 * Fluent registration contract whose methods, except Build and LogDiagnostics, return the builder
 * for chaining. Register(Type) and AddAppender take run-time types, and the action overload
 * exposes the raw TinyIoC container.
 */
using System;
using Dravilio.Logging.Common.Interfaces;

namespace SELROZO.Anywhere.Core.Interfaces
{

    public interface IRegistrationBuilder
    {
        IRegistrationBuilder AddAssemblyForType<T>();        
        IRegistrationBuilder Register(Type type);
        IRegistrationBuilder AddAppender(Type type);
        IRegistrationBuilder Register<ImplementationType>(ImplementationType instance) where ImplementationType : class;
        IRegistrationBuilder Register<RegistrationType, ImplementationType>()
            where RegistrationType : class
            where ImplementationType : class, RegistrationType;
        IRegistrationBuilder Register(Action<TinyIoC.TinyIoCContainer> registerAction);
        void Build();
        IRegistrationBuilder ConfigureLogging(Action<IYuleLogConfiguration> configAct);
        void LogDiagnostics();
    }

}
