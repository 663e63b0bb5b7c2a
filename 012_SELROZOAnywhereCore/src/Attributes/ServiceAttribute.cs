/*
 * Assembly-level attribute, repeatable, that names an implementation type to register in the
 * container. It can also name a registration type, which must be assignable from the
 * implementation; supplying that type sets RegisterAsSingleton.
 */
using SELROZO.Anywhere.Core.Exceptions;
using System;

namespace SELROZO.Anywhere.Core.Attributes
{
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    public class ServiceAttribute : Attribute
    {
        /// <summary>
        /// Chains to the one-type constructor first, so the implementation goes through Chk.Null
        /// before the assignability test. For example, (typeof(IFoo), typeof(Bar)) throws
        /// MvvmException unless a Bar can be assigned to an IFoo.
        /// </summary>
        public ServiceAttribute(Type registrationType, Type registrationImplementation) : this(registrationImplementation)
        {
            RegistrationType = Chk.Null(registrationType);
            
            if (!RegistrationType.IsAssignableFrom(registrationImplementation))
            {
                throw new MvvmException($"{RegistrationType.Name} must be assignable from {registrationImplementation.Name}.");
            }
        }

        public ServiceAttribute(Type registrationImplementation)
        {
            RegistrationImplementation = Chk.Null(registrationImplementation);
        }

        public Type RegistrationImplementation { get; }
        public Type RegistrationType { get; }
        /// <summary>
        /// True only when the two-type constructor ran, because only that constructor assigns
        /// RegistrationType.
        /// </summary>
        public bool RegisterAsSingleton => RegistrationType != null;
    }

}
