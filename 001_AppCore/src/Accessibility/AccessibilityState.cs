/*
 * States that can be announced for accessibility: enabled or disabled, favorite or not.
 */
namespace AppCore.Accessibility
{
    public enum AccessibilityState
    {
        Enabled,
        Disabled,
        Favorite,
        NotFavorite
    }
}
