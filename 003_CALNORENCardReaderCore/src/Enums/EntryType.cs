namespace CALNOREN.Card.Reader.Core.Enums;

/// <summary>
/// Represents the different entry types.
/// </summary>
public enum EntryType
{
    /// <summary>
    /// Unknown entry type.
    /// </summary>
    Unknown,

    /// <summary>
    /// Manual entry type.
    /// </summary>
    Manual,

    /// <summary>
    /// Swipe entry type.
    /// </summary>
    Swipe,

    /// <summary>
    /// Fallback swipe entry type.
    /// </summary>
    FallbackSwipe,

    /// <summary>
    /// Contactless entry type.
    /// </summary>
    Contactless,

    /// <summary>
    /// Contactless Magnetic Stripe Reader (MSR) entry type.
    /// </summary>
    ContactlessMSR,

    /// <summary>
    /// Scanner entry type.
    /// </summary>
    Scanner,

    /// <summary>
    /// Chip entry type.
    /// </summary>
    Chip,

    /// <summary>
    /// Chip fallback to swipe entry type.
    /// </summary>
    ChipFallBackSwipe,

    /// <summary>
    /// Integrated Circuit Card (ICC) entry type.
    /// </summary>
    ICC,
    ChipEmv,
    Tap,
    ContactChip = ChipEmv,
    ContactlessMsd = ContactlessMSR,
    EMVChip = ChipEmv,
    Emv = ChipEmv,
    Fallback = FallbackSwipe
}
