using System.Collections.Generic;
using SELROZO.Anywhere.Core.Interfaces;

namespace SELROZO.Anywhere.Core.Navigation
{
    /// <summary>
    /// Marked as an error, so any use of this type fails to compile.
    /// </summary>
    [System.Obsolete("Stop!",true)]

    public class CustomPresentation : ICustomPresentation
   {
        // Set reasonable defaults for animations. Most will probably assume a push-based approach which requires a minimal set of parameters.
        public CustomPresentation()
       {
           // Defaults to an animated push with the navigation bar and an empty bag; every other
           // flag starts false.
           Bag = new Dictionary<string, string>();
           Animated = true;
           ShowNavigationBar = true;
       }
        public bool WrapInNavigationPage { get; set; }
        public bool Animated { get; set; }
        public bool NoHistory { get; set; }
        public bool ShowNavigationBar { get; set; }
        public bool ShowAsModal { get; set; }
        public Dictionary<string, string> Bag { get; set; }
    }
}
