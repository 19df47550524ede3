/*
 * Builds a text-entry dialog from texts kept in the arguments bundle. OnCreateDialog creates a
 * fresh EditText and keeps it in a field, and InputText reads and writes through that field, so
 * callers read the typed text from the fragment while the dialog exists.
 */
using Android.App;
using Android.OS;
using Android.Text;
using Android.Widget;
using AppCoreUI.Droid.Controls;

namespace AppCoreUI.Droid.Dialogs
{
    /// <summary>
    /// Asks for one line of text; InputText holds what was typed.
    /// </summary>
    public class TextInputDialogFragment : DialogFragmentBase
    {
        private const string TitleKey = "Title";
        private const string HintKey = "Hint";
        private const string MessageKey = "Message";
        private const string PositiveButtonKey = "PositiveButton";
        private const string NegativeButtonKey = "NegativeButton";
        private const string InputTypeKey = "InputType";

        /// <summary>
        /// Null until OnCreateDialog runs; replaced by a new EditText on every dialog creation.
        /// </summary>
        private EditText _input;

        public static TextInputDialogFragment GetInstance(string title, string hint, string message, string positiveButton, string negativeButton)
        {
            var fragment = new TextInputDialogFragment();
            var arguments = fragment.EnsureArguments();
            arguments.PutString(TitleKey, title);
            arguments.PutString(HintKey, hint);
            arguments.PutString(MessageKey, message);
            arguments.PutString(PositiveButtonKey, positiveButton);
            arguments.PutString(NegativeButtonKey, negativeButton);
            return fragment;
        }

        /// <summary>
        /// Plain text unless set; kept in the arguments so a recreated dialog masks the same way.
        /// </summary>
        public InputTypes TextInputType
        {
            // A bundle without the key yields ClassText. Set the property before the dialog is
            // created, since OnCreateDialog reads it once when it builds the EditText.
            get => (InputTypes)EnsureArguments().GetInt(InputTypeKey, (int)InputTypes.ClassText);
            set => EnsureArguments().PutInt(InputTypeKey, (int)value);
        }

        public string InputText
        {
            // Before the dialog has been created, the getter returns null and the setter does
            // nothing.
            get => _input?.Text;
            set { if (_input != null) _input.Text = value; }
        }

        public override Dialog OnCreateDialog(Bundle savedInstanceState)
        {
            // The hint and input type come from the bundle rather than from fields, so they are
            // the same whenever the dialog is rebuilt.
            _input = new EditText(Activity)
            {
                Hint = Arguments.GetString(HintKey),
                InputType = TextInputType
            };

            return new OloAlertDialogBuilder(Activity)
                .SetTitle(Arguments.GetString(TitleKey))
                .SetMessage(Arguments.GetString(MessageKey))
                .SetView(_input)
                .SetPositiveButton(Arguments.GetString(PositiveButtonKey))
                .SetNegativeButton(Arguments.GetString(NegativeButtonKey))
                .Create();
        }
    }
}
