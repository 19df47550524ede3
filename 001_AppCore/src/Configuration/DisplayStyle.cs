/*
 * Layout choices for shown content: none, list, grid, or a grid with text only.
 */
namespace AppCore.Configuration
{
    public enum DisplayStyle
    {
        None,
        List,
        Grid,
        GridTextOnly
    }
}
