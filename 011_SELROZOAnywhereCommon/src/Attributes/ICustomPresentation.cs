namespace SELROZO.Anywhere.Common.Attributes
{
    //
    // Summary:
    //     Represents a typing presentation settings for views that will be navigated through a modal navigation service
    public interface ICustomPresentation
    {
        string BarBackgroudColorHex { get; set; }
        string BarTextColorHex { get; set; }

        bool ShowNavigationBar { get; set; }
    }
}
