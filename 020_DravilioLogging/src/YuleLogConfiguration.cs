/*
 * Holds the level mask and type-name style that YuleLog reads; the parameterless constructor
 * enables Level.All with full type names, and both settings stay writable afterwards.
 */
using Dravilio.Logging.Common;
using Dravilio.Logging.Common.Interfaces;

namespace Dravilio.Logging
{
    public class YuleLogConfiguration : IYuleLogConfiguration
    {
        public YuleLogConfiguration() : this(YuleLog.Level.All, true)
        {
        }
        
        public YuleLogConfiguration(YuleLogLevel level) : this(level, true)
        {
        }

        public YuleLogConfiguration(YuleLogLevel level, bool showFullTypeName)
        {
            LogLevel = level;
            ShowFullTypeName = showFullTypeName;
        }

        public YuleLogLevel LogLevel { get; set; }
        public bool ShowFullTypeName { get; set; }
    }
}
