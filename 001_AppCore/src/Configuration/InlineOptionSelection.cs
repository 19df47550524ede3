/*
 * Which of up to three inline options is selected, or None.
 */
namespace AppCore.Configuration
{
    public enum InlineOptionSelection
    {
        First,
        Second,
        Third,
        None
    }
}
