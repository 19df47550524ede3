using AppCore.ViewModels.Base;

namespace AppCore.ViewModels
{
    /// <summary>
    /// Shows a web page; a local:// url names a file shipped with the app.
    /// </summary>
    public class WebViewModel : ViewModelBase
    {
        public class NavigationParameters
        {
            public NavigationParameters(string title, string url)
            {
                Title = title;
                Url = url;
            }

            public string Title { get; }
            public string Url { get; }
        }

        public string Title { get; private set; }
        public string Url { get; private set; }

        public void Init(NavigationParameters parameters)
        {
            Title = parameters.Title;
            Url = parameters.Url;
        }
    }
}
