/*
 * Defines the first wizard step, shown under the title "Add User".
 */
namespace SELROZO.Anywhere.ViewModels
{
    public class AddShiftUserStep : IStep
    {
        public string Title => "Add User";
        public int Step => 1;
    }
}
