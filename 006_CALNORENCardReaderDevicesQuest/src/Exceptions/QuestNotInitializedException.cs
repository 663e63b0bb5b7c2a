namespace CALNOREN.Card.Reader.Devices.Quest.Exceptions;

/// <summary>
/// Custom exception indicating that the Quest provider has not been initialized.
/// </summary>
public class QuestNotInitializedException : Exception
{
    /// <summary>
    /// Initializes a new instance of the <see cref="QuestNotInitializedException"/> class.
    /// </summary>
    public QuestNotInitializedException() : base("Quest provider has not been initialized. Please call Init with the API URL, API key and terminal ID")
    {
    }
}
