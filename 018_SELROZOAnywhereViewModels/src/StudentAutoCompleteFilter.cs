namespace SELROZO.Anywhere.ViewModels
{
    /// <summary>
    /// The filter of the product detail's student auto-complete. The view models only create it;
    /// no caller in the project reads a member of it.
    /// </summary>
    public class StudentAutoCompleteFilter
    {
    }
}
