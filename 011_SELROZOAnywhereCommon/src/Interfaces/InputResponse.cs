/*
 * Pairs an Ok flag with a Text string and holds no logic.
 */
namespace SELROZO.Anywhere.Common.Interfaces
{
    public class InputResponse
    {
        public bool Ok { get; set; }
        public string Text { get; set; }
    }
}
