using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.OS;
using AppCoreUI.Droid.Controls;

namespace AppCoreUI.Droid.Dialogs
{
    /// <summary>
    /// A title over a list of choices; a tapped choice is reported as a click with its index and
    /// closes the dialog.
    /// </summary>
    public class ChoiceListDialogFragment : DialogFragmentBase
    {
        private const string TitleKey = "Title";
        private const string ChoicesKey = "Choices";

        public static ChoiceListDialogFragment GetInstance(string title, IEnumerable<string> choices)
        {
            var fragment = new ChoiceListDialogFragment();
            var arguments = fragment.EnsureArguments();
            arguments.PutString(TitleKey, title);
            arguments.PutStringArray(ChoicesKey, choices.ToArray());
            return fragment;
        }

        public override Dialog OnCreateDialog(Bundle savedInstanceState)
        {
            return new OloAlertDialogBuilder(Activity)
                .SetTitle(Arguments.GetString(TitleKey))
                .SetItems(Arguments.GetStringArray(ChoicesKey))
                .Create();
        }
    }
}
