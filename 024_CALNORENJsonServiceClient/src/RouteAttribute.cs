using System;

namespace CALNOREN.JsonService.Client
{
    /// <summary>
    /// Relative path of a request; {Name} placeholders are filled from the request's properties.
    /// When <see cref="Cache"/> is set, GET answers are kept in <see cref="JsonServiceClient.Cache"/>.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, Inherited = true)]
    public class RouteAttribute : Attribute
    {
        public RouteAttribute(string path, bool cache = false)
        {
            Path = path;
            Cache = cache;
        }

        public string Path { get; }

        public bool Cache { get; }
    }
}
