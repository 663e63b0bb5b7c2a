/*
 * Property attribute storing an integer Index; command models number body fields from 1 and give
 * base-class properties negative indices.
 */
using System;

namespace CALNOREN.Card.Reader.PAX.Client
{
    [AttributeUsage(AttributeTargets.Property)]
    public class FieldAttribute : Attribute
    {
        public FieldAttribute(int index)
        {
            Index = index;
        }
        public int Index { get; set; }
    }
}
