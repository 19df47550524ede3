using AppCore.ViewModels.Base;

namespace AppCore.ViewModels.User
{
    /// <summary>
    /// The signed-in user's saved favorite orders.
    /// </summary>
    public class FavoritesViewModel : ViewModelBase
    {
    }
}
