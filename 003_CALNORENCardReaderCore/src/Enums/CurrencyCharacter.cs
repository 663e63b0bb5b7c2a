namespace CALNOREN.Card.Reader.Core.Enums;

/// <summary>
/// Represents the different currency characters.
/// </summary>
public enum CurrencyCharacter
{
    /// <summary>
    /// Represents the letter 'A'.
    /// </summary>
    A,
    /// <summary>
    /// Represents the letter 'B'.
    /// </summary>
    B,
    /// <summary>
    /// Represents the letter 'C'.
    /// </summary>
    C,
    /// <summary>
    /// Represents the letter 'D'.
    /// </summary>
    D,
    /// <summary>
    /// Represents the Dirham currency symbol.
    /// </summary>
    Dirham,
    /// <summary>
    /// Represents the Dollar currency symbol.
    /// </summary>
    Dollar,
    /// <summary>
    /// Represents the Dong currency symbol.
    /// </summary>
    Dong,
    /// <summary>
    /// Represents the dot character.
    /// </summary>
    Dot,
    /// <summary>
    /// Represents the letter 'E'.
    /// </summary>
    E,
    /// <summary>
    /// Represents the Euro currency symbol.
    /// </summary>
    Euro,
    /// <summary>
    /// Represents the letter 'F'.
    /// </summary>
    F,
    /// <summary>
    /// Represents the Forint currency symbol.
    /// </summary>
    Forint,
    /// <summary>
    /// Represents the letter 'G'.
    /// </summary>
    G,
    /// <summary>
    /// Represents the letter 'H'.
    /// </summary>
    H,
    /// <summary>
    /// Represents the letter 'I'.
    /// </summary>
    I,
    /// <summary>
    /// Represents the letter 'J'.
    /// </summary>
    J,
    /// <summary>
    /// Represents the letter 'K'.
    /// </summary>
    K,
    /// <summary>
    /// Represents the Kronor currency symbol.
    /// </summary>
    Krona,
    /// <summary>
    /// Represents the Kroner currency symbol.
    /// </summary>
    Krone,
    /// <summary>
    /// Represents the letter 'L'.
    /// </summary>
    L,
    /// <summary>
    /// Represents the Lei currency symbol.
    /// </summary>
    Lei,
    /// <summary>
    /// Represents the letter 'M'.
    /// </summary>
    M,
    /// <summary>
    /// Represents the letter 'N'.
    /// </summary>
    N,
    /// <summary>
    /// Represents the New Shekel currency symbol.
    /// </summary>
    NewShekel,
    /// <summary>
    /// Represents the letter 'O'.
    /// </summary>
    O,
    /// <summary>
    /// Represents the letter 'P'.
    /// </summary>
    P,
    /// <summary>
    /// Represents the Peso currency symbol.
    /// </summary>
    Peso,
    /// <summary>
    /// Represents the Pound currency symbol.
    /// </summary>
    Pound,
    /// <summary>
    /// Represents the letter 'Q'.
    /// </summary>
    Q,
    /// <summary>
    /// Represents the letter 'R'.
    /// </summary>
    R,
    /// <summary>
    /// Represents the Real currency symbol.
    /// </summary>
    Real,
    /// <summary>
    /// Represents the Riyal currency symbol.
    /// </summary>
    Riyal,
    /// <summary>
    /// Represents the Riyal currency symbol (2).
    /// </summary>
    Riyal2,
    /// <summary>
    /// Represents the Rupee currency symbol.
    /// </summary>
    Rupee,
    /// <summary>
    /// Represents the Rupiah currency symbol.
    /// </summary>
    Rupiah,
    /// <summary>
    /// Represents the letter 'S'.
    /// </summary>
    S,
    /// <summary>
    /// Represents the slash and dot characters.
    /// </summary>
    SlashAndDot,
    /// <summary>
    /// Represents the Sol currency symbol.
    /// </summary>
    Sol,
    /// <summary>
    /// Represents the letter 'T'.
    /// </summary>
    T,
    /// <summary>
    /// Represents the letter 'U'.
    /// </summary>
    U,
    /// <summary>
    /// Represents the letter 'V'.
    /// </summary>
    V,
    /// <summary>
    /// Represents the letter 'W'.
    /// </summary>
    W,
    /// <summary>
    /// Represents the Won currency symbol.
    /// </summary>
    Won,
    /// <summary>
    /// Represents the letter 'X'.
    /// </summary>
    X,
    /// <summary>
    /// Represents the letter 'Y'.
    /// </summary>
    Y,
    /// <summary>
    /// Represents the Yen currency symbol.
    /// </summary>
    Yen,
    /// <summary>
    /// Represents the Yuan currency symbol.
    /// </summary>
    Yuan,
    /// <summary>
    /// Represents the letter 'Z'.
    /// </summary>
    Z,
    /// <summary>
    /// Represents the Zloty currency symbol.
    /// </summary>
    Zloty
}
