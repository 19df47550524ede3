/*
 * Rounding directions; Floor and Ceiling share the values of Down and Up.
 */
namespace AppCore.Extensions
{
    public enum RoundingMode
    {
        Up,
        Down,
        Auto,
        Floor = Down,
        Ceiling = Up
    }
}
