namespace AppCoreUI.Droid.Adapters
{
    /// <summary>
    /// Chooses the layout of a list row by its position.
    /// </summary>
    public interface ILayoutMapper
    {
        int LayoutForPosition(int position);
    }
}
