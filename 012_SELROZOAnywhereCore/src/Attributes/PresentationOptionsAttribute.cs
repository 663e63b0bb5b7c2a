using System;

namespace SELROZO.Anywhere.Core.Attributes
{
    [AttributeUsage(AttributeTargets.Class, Inherited = false)]
    public class PresentationOptionsAttribute : Attribute
    {
        /// <summary>
        /// Wrap in navigation page
        /// </summary>
        public bool WrapInNavigationPage { get; set; }

        /// <summary>
        /// Animate navigation events
        /// </summary>
        public bool Animated { get; set; }

        /// <summary>
        /// Show as modal page
        /// </summary>
        public bool ShowAsModal { get; set; } = false;
    }

}
