/*
 * Defines the second wizard step, which asks for validation with an administrator account.
 */
namespace SELROZO.Anywhere.ViewModels
{
    public class AdminAuthenticationStep : IStep
    {
        public string Title => "This action requires administrative privileges. Please validate with an account that has rights to complete this task.";
        public int Step => 2;
    }
}
