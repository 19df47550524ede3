/*
 * Kinds of input field: plain text, numeric, or password.
 */
namespace AppCore
{
    public enum InputType
    {
        Text,
        Number,
        Password
    }
}
