using AppCore;

namespace AppCoreUI.Droid
{
    /// <summary>
    /// One on/off use of the loading display: repeated shows or hides count once.
    /// </summary>
    public class LoadingIndicator
    {
        private readonly ILoadingIndicatorDisplay _display;
        private bool _shown;

        public LoadingIndicator(ILoadingIndicatorDisplay display)
        {
            _display = display;
        }

        public void Show()
        {
            if (!_shown)
            {
                _shown = true;
                _display.ShowIndicator(null);
            }
        }

        public void Hide()
        {
            if (_shown)
            {
                _shown = false;
                _display.HideIndicator();
            }
        }
    }
}
