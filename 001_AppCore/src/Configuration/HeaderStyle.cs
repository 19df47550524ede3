/*
 * Header looks: a normal header or a highlighted one.
 */
namespace AppCore.Configuration
{
    public enum HeaderStyle
    {
        Normal,
        Highlighted
    }
}
