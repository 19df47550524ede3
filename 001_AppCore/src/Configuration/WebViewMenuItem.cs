namespace AppCore.Configuration
{
    /// <summary>
    /// Opens a web page in the app; a local:// url names a file shipped with the app.
    /// </summary>
    public class WebViewMenuItem : MenuItemBase
    {
        public WebViewMenuItem(string text, string iconPath, string url) : base(text, iconPath)
        {
            Url = url;
        }

        public string Url { get; }
    }
}
