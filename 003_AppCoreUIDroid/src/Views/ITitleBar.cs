namespace AppCoreUI.Droid.Views
{
    /// <summary>
    /// The activity's title bar, which pages without a title delegate write their title to.
    /// </summary>
    public interface ITitleBar
    {
        string CurrentTitle { get; set; }

        void SetAdaFocusOnTitle();
    }
}
