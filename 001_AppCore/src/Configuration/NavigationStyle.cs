/*
 * Navigation presentation modes: normal or inline.
 */
namespace AppCore.Configuration
{
    public enum NavigationStyle
    {
        Normal,
        Inline
    }
}
