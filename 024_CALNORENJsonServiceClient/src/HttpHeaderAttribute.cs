using System;

namespace CALNOREN.JsonService.Client
{
    /// <summary>
    /// Sends the property as an HTTP header of the given name.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class HttpHeaderAttribute : Attribute
    {
        public HttpHeaderAttribute(string name)
        {
            Name = name;
        }

        public string Name { get; }
    }
}
