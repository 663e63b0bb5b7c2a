namespace SELROZO.Anywhere.Common.Properties
{
    /// <summary>
    /// The texts the shell's pages show.
    /// </summary>
    public static class Resources
    {
        public static string DelieveryAcknowledgement => "Delivery Acknowledgement";
    }
}
