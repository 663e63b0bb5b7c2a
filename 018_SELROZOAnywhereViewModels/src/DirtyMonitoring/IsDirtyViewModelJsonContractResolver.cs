using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;

namespace SELROZO.Anywhere.ViewModels.DirtyMonitoring
{
    /// <summary>
    /// Serializes only the properties marked with <see cref="IsDirtyMonitoringAttribute"/>, so that the
    /// hash of a view model changes only when one of the monitored values changes.
    /// </summary>
    public class IsDirtyViewModelJsonContractResolver : DefaultContractResolver
    {
        public static readonly IsDirtyViewModelJsonContractResolver Instance = new IsDirtyViewModelJsonContractResolver();

        protected override IList<JsonProperty> CreateProperties(System.Type type, MemberSerialization memberSerialization)
        {
            return base.CreateProperties(type, memberSerialization)
                .Where(p => p.AttributeProvider?.GetAttributes(typeof(IsDirtyMonitoringAttribute), true).Any() == true)
                .ToList();
        }
    }
}
