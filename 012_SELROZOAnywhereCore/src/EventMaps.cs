namespace SELROZO.Anywhere.Core
{
    using System;
    using System.Collections.Generic;
    using Interfaces;

    /// <summary>
    /// The event maps of each view model type, which the pages and shell items wire when they appear and
    /// unwire when they disappear.
    /// </summary>
    public static class EventMaps
    {
        public static Dictionary<Type, List<IEventMap>> Registry { get; } = new Dictionary<Type, List<IEventMap>>();
    }
}
