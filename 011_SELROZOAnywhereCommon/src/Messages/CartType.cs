namespace SELROZO.Anywhere.Common.Messages
{
    public enum CartType
    {
        App,
        Web
    };
}
