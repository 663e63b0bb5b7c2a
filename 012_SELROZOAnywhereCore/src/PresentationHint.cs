/*
 * Holds a view model, its presentation attribute and its type; any use fails to compile.
 */
namespace SELROZO.Anywhere.Core
{
    using System;
    using Interfaces;
    using ViewModels;

    [Obsolete("Stop!", true)]
    public class PresentationHint
    {
        public BaseViewModel ViewModel { get; set; }
        public ICustomPresentation Attribute { get; set; }
        public Type ViewModelType { get; set; }
    }
}
