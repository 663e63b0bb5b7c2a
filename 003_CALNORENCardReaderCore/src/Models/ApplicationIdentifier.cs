namespace CALNOREN.Card.Reader.Core.Models
{
    /// <summary>
    /// Represents an EMV application on a card, offered for selection.
    /// </summary>
    public class ApplicationIdentifier
    {
        public int Index { get; set; }

        public string? Name { get; set; }
    }
}
