namespace CALNOREN.Card.Reader.Devices.Quest.RequestModels;

public class Category
{
    /// <summary>
    /// "card_present", or "mail" for manual entry.
    /// </summary>
    public string? Origin { get; set; }
}
