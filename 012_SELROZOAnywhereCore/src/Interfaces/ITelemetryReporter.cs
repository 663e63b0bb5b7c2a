/*
 * Contract for reporting events and errors, each with a string-to-string property dictionary.
 */
using System;
using System.Collections.Generic;

namespace SELROZO.Anywhere.Core.Interfaces
{
    public interface ITelemetryReporter
    {
        void TrackEvent(string message, Dictionary<string, string> props);
        void TrackError(Exception ex, Dictionary<string, string> props);
    }
}
