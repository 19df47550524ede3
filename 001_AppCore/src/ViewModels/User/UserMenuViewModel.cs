using AppCore.ViewModels.Base;

namespace AppCore.ViewModels.User
{
    /// <summary>
    /// The signed-in user's profile and settings.
    /// </summary>
    public class UserMenuViewModel : ViewModelBase
    {
    }
}
