/*
 * Contract gathering application configuration: settable environment, country and feature flags,
 * plus read-only API settings for three endpoints and App Center settings.
 */
using SELROZO.Anywhere.Core.Interfaces;
using SELROZO.Anywhere.Service.Common.Interfaces;
using System.Collections.Generic;

namespace SELROZO.Anywhere.Common.Interfaces
{
    public interface IApplicationSettings
    {
        ApplicationEnvironment Environment { get; set; }

        ApplicationCountry Country { get; set; }

        bool UsePendo { get; set; }
        
        IApiSettings ApiSettings { get; }

        IApiSettings CoreApiSettings { get; }

        IApiSettings QuestApiSettings { get; }

        IAppCenterSettings AppCenterSettings { get; }

        /// <summary>
        /// Only the property is read-only; callers can still change the dictionary's entries.
        /// </summary>
        Dictionary<IPCType, string> PayInPerson { get; }

        bool IsBuiltForProduction { get; }

        bool EmvAllowed { get; set; }
    }
}
