using AppCore.Extensions;

namespace AppCore.Converters
{
    /// <summary>
    /// Converter parameters naming a dispatch step or transition come as the enum or as its name
    /// (from a binding string).
    /// </summary>
    internal static class DispatchStepParameter
    {
        public static T Read<T>(object parameter, T defaultValue) where T : struct
        {
            return parameter is T value ? value : (parameter as string).ToEnum(defaultValue);
        }
    }
}
