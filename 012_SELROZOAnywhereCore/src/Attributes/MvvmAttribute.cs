/*
 * Class attribute that pairs a view type with its view-model type. Both are set once in the
 * constructor and are read-only afterwards.
 */
using System;

namespace SELROZO.Anywhere.Core.Attributes
{
    [AttributeUsage(AttributeTargets.Class)]
    public class MvvmAttribute : Attribute
    {
        public MvvmAttribute(Type viewType, Type viewModelType)
        {
            ViewType = viewType;
            ViewModelType = viewModelType;
        }

        public Type ViewType { get; }
        public Type ViewModelType { get; }
    }
}
