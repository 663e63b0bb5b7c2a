/*
 * Payment response shape: the card details nest as Payment, then Instrument, then Card, and an
 * optional receipt string sits beside the instrument.
 */
namespace CALNOREN.Card.Reader.Devices.Quest.ResponseModels;

public class Payment
{
    public Instrument? Instrument { get; set; }

    public string? Receipt { get; set; }
}

public class Instrument
{
    public Card? Card { get; set; }
}

public class Card
{
    public string? Name { get; set; }

    public string? ExpireMonth { get; set; }

    public string? ExpiryYear { get; set; }

    public string? Last4 { get; set; }

    public string? CardType { get; set; }
}
