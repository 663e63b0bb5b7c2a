using SELROZO.Anywhere.Core.Interfaces;
using System;

namespace SELROZO.Anywhere.Core.Attributes
{
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false)]
    public class RoutableAttribute : MvvmAttribute
    {
        private string _route;

        public RoutableAttribute(
            Type viewType,
            Type viewModelType,
            string route,
            string contentName = default,
            bool register = true) : base(viewType, viewModelType)
        {
            _route = route;
            ContentName = contentName;
            Register = register;
        }

        /// <summary>
        /// Route to register in shell, example "home" registers "myapp://home" route
        /// </summary>
        public string Route
        {
            get => !string.IsNullOrEmpty(_route) ? _route : _route = ViewType?.Name;
            set => _route = value;
        }

        /// <summary>
        /// [[Optional]] Path to relative resource, example "content/html"
        /// </summary>
        public string ContentName { get; set; }

        /// <summary>
        /// Flag to register route if shell route
        /// </summary>
        public bool Register { get; set; }
    }
}
