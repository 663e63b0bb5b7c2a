namespace CALNOREN.Card.Reader.Devices.Quest.RequestModels;

public class Payment
{
    public string? TerminalId { get; set; }

    /// <summary>
    /// The amount in cents.
    /// </summary>
    public decimal Amount { get; set; }
}
