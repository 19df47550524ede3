namespace AppCoreUI.Droid.Dialogs
{
    /// <summary>
    /// Which dialog button was clicked; the values are Android's DialogInterface BUTTON_* ones.
    /// </summary>
    public static class DialogButtonConstants
    {
        public const int Positive = -1;
        public const int Negative = -2;
        public const int Neutral = -3;
    }
}
