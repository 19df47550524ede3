using System;
using AppCore.ViewModels.Base;

namespace AppCore.ViewModels.User
{
    /// <summary>
    /// Signs a user in; the caller's callback is told whether that happened.
    /// </summary>
    public class LoginViewModel : ViewModelBase
    {
        public class NavigationParameters
        {
            public NavigationParameters(Action<bool> onResult)
            {
                OnResult = onResult;
            }

            public Action<bool> OnResult { get; }
        }
    }
}
