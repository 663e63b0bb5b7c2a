/*
 * Resolves an IYuleLog from the current TinyIoC container, passing the caller's runtime type as
 * the constructor argument named "type"; a null caller gets null.
 */
using Dravilio.Logging.Common.Interfaces;
using TinyIoC;

namespace SELROZO.Anywhere.Common.Extensions
{
    public static class LoggingExtensions
    {
        public static IYuleLog GetLogger(this object obj)
        {
            if (obj != null)
                return TinyIoCContainer.Current.Resolve<IYuleLog>(new NamedParameterOverloads { { "type", obj.GetType() } });
            return null;
        }
    }
}
