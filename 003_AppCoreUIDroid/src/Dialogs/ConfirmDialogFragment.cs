/*
 * Builds a message dialog from values stored in the fragment's arguments bundle. OnCreateDialog
 * reads them back by the same keys each time the dialog is created, so a fragment rebuilt by the
 * system gets the same text and buttons.
 */
using Android.App;
using Android.OS;
using AppCoreUI.Droid.Controls;

namespace AppCoreUI.Droid.Dialogs
{
    /// <summary>
    /// A message with up to three buttons; every button closes it.
    /// </summary>
    public class ConfirmDialogFragment : DialogFragmentBase
    {
        /// <summary>
        /// Each key is shared by the writer and the reader below; changing one side alone makes
        /// that value come back null.
        /// </summary>
        private const string TitleKey = "Title";
        private const string MessageKey = "Message";
        private const string PositiveButtonKey = "PositiveButton";
        private const string NegativeButtonKey = "NegativeButton";
        private const string NeutralButtonKey = "NeutralButton";

        public static ConfirmDialogFragment GetInstance(string message, string positiveButton, string negativeButton)
        {
            // Passes a null title, which is stored and read back as null like any other missing
            // text.
            return GetInstanceWithTitle(null, message, positiveButton, negativeButton);
        }

        /// <summary>
        /// Buttons given as null are left out. Cancelable, when given, says whether back or an
        /// outside touch may close the dialog.
        /// </summary>
        public static ConfirmDialogFragment GetInstanceWithTitle(string title, string message, string positiveButton, string negativeButton = null, string neutralButton = null, bool? cancelable = null)
        {
            var fragment = new ConfirmDialogFragment();
            var arguments = fragment.EnsureArguments();
            arguments.PutString(TitleKey, title);
            arguments.PutString(MessageKey, message);
            arguments.PutString(PositiveButtonKey, positiveButton);
            arguments.PutString(NegativeButtonKey, negativeButton);
            arguments.PutString(NeutralButtonKey, neutralButton);

            // When cancelable is null, the fragment keeps the Cancelable setting it starts with.
            // This value is set on the fragment itself, not stored in the bundle.
            if (cancelable.HasValue)
            {
                fragment.Cancelable = cancelable.Value;
            }

            return fragment;
        }

        public override Dialog OnCreateDialog(Bundle savedInstanceState)
        {
            return new OloAlertDialogBuilder(Activity)
                .SetTitle(Arguments.GetString(TitleKey))
                .SetMessage(Arguments.GetString(MessageKey))
                .SetPositiveButton(Arguments.GetString(PositiveButtonKey))
                .SetNegativeButton(Arguments.GetString(NegativeButtonKey))
                .SetNeutralButton(Arguments.GetString(NeutralButtonKey))
                .Create();
        }
    }
}
