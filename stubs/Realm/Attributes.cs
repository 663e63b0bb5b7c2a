// Stand-in for Realm (Realms): the attributes that models and weaver output carry.
namespace Realms
{
    /// <summary>Marks the property whose value identifies an object: Find and Add with update match on it.</summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class PrimaryKeyAttribute : Attribute
    {
    }

    /// <summary>Marks a property that is not stored.</summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public class IgnoredAttribute : Attribute
    {
    }

    /// <summary>Marks a property to index; the stand-in searches by scan, so this only marks it.</summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class IndexedAttribute : Attribute
    {
    }

    /// <summary>Keeps members from the linker; nothing to do here.</summary>
    [AttributeUsage(AttributeTargets.All)]
    public class PreserveAttribute : Attribute
    {
        public bool AllMembers { get; set; }
    }

    /// <summary>Names the helper that the weaver wrote for a model class.</summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class WovenAttribute : Attribute
    {
        public WovenAttribute(Type helperType)
        {
            HelperType = helperType;
        }

        public Type HelperType { get; }
    }

    /// <summary>Marks a property whose getter and setter the weaver rewrote to go through the store.</summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class WovenPropertyAttribute : Attribute
    {
    }
}
