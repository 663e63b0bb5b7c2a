/*
 * Mutable logger settings: log level and whether type names appear in full.
 */
namespace Dravilio.Logging.Common.Interfaces
{
    public interface IYuleLogConfiguration
    {
        YuleLogLevel LogLevel { get; set; }
        bool ShowFullTypeName { get; set; }
    }
}
