/*
 * Property attribute marking units inside a field, with an optional Index that defaults to 0.
 */
namespace CALNOREN.Card.Reader.PAX.Client
{
    [System.AttributeUsage(System.AttributeTargets.Property)]
    public class UnitAttribute : System.Attribute
    {
        public int Index { get; set; }

        public UnitAttribute()
        {

        }
    }
}
