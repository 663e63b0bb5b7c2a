namespace CALNOREN.Card.Reader.Core.Enums;

/// <summary>
/// Represents the different conditions of an EMV (Europay, Mastercard, and Visa) chip.
/// </summary>
public enum EmvChipCondition
{
    /// <summary>
    /// No specific chip condition.
    /// </summary>
    [System.ComponentModel.Description("")]
    None,
    
    /// <summary>
    /// Chip failed previously, but was successful.
    /// </summary>
    [System.ComponentModel.Description("CHIP_FAILED_PREV_SUCCESS")]
    ChipFailedPrevSuccess,

    /// <summary>
    /// Chip failed previously and failed again.
    /// </summary>
    [System.ComponentModel.Description("CHIP_FAILED_PREV_FAILED")]
    ChipFailedPrevFailed
}
