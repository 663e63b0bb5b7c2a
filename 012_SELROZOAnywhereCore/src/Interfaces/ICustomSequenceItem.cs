/*
 * Custom item extended with a settable integer sequence.
 */
namespace SELROZO.Anywhere.Core.Interfaces
{
    public interface ICustomSequenceItem : ICustomItem
    {
        int Sequence { get; set; }
    }
}
