/*
 * Holds an optional image source string for one student.
 */
#nullable enable
namespace SELROZO.Anywhere.Common
{
    public class StudentImage
    {
        public string? Source { get; set; }
    }
}
