/*
 * Contract for visitor and account identity calls plus named event tracking with string
 * parameters.
 */
using System.Collections.Generic;

namespace SELROZO.Anywhere.Common.Interfaces
{
    public interface IPendoAnalytics
    {
        void Init(string visitorId, string accountId);

        void SwitchUser(string visitorId, string accountId);

        void Track(string eventName, IDictionary<string, string> @params);
    }
}
