/*
 * Shared integer constants: an offset of one, and -1 as an invalid index.
 */
namespace AppCore.Extensions
{
    public static class Constants
    {
        public const int SingleOffset = 1;
        public const int InvalidIndex = -1;
    }
}
