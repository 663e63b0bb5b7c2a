using System;

namespace CALNOREN.JsonService.Client
{
    /// <summary>
    /// Sends the property as a query string parameter of the given name.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class QueryStringAttribute : Attribute
    {
        public QueryStringAttribute(string name)
        {
            Name = name;
        }

        public string Name { get; }
    }
}
