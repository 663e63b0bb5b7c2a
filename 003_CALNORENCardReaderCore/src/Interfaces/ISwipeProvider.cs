using System;

using CALNOREN.Card.Reader.Core.Models;

namespace CALNOREN.Card.Reader.Core.Interfaces
{
    /// <summary>
    /// Represents a card reader that reads swiped cards.
    /// </summary>
    public interface ISwipeProvider : IReaderProvider
    {
        Action<SwipeData>? OnSwipe { get; set; }
    }
}
