using AppCore;
using AppCore.ViewModels;
using MvvmCross.Platform;

namespace AppCoreUI.Droid.Views
{
    /// <summary>
    /// Handles a link the app was opened with.
    /// </summary>
    public static class UrlProcessor
    {
        /// <summary>
        /// The link is kept as the pending deep link; the home page's view model then handles it
        /// (a curbside link claims its order).
        /// </summary>
        public static void HandleNavigationResult(string url, Presenter presenter)
        {
            if (string.IsNullOrEmpty(url))
            {
                return;
            }

            Mvx.Resolve<IStateManager>().DeepLinkUrl = url;
            (presenter?.RootViewModel as HomeViewModel)?.HandleDeepLinkCommand.Execute(null);
        }
    }
}
