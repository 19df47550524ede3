using System;
using Android.App;
using Android.Content;
using Android.OS;
using AndroidX.Fragment.App;
using AppCoreUI.Droid.Controls;

namespace AppCoreUI.Droid.Dialogs
{
    /// <summary>
    /// Dialog fragment whose button clicks are raised as DialogButtonClicked and reported to the
    /// target fragment as a result: Ok for the positive button, Canceled for any other.
    /// </summary>
    public abstract class DialogFragmentBase : DialogFragment
    {
        private OloAlertDialog _subscribedDialog;

        public class ButtonClickEventArgs : EventArgs
        {
            public ButtonClickEventArgs(int button)
            {
                Button = button;
            }

            /// <summary>
            /// One of the DialogButtonConstants, or the index of a clicked list item.
            /// </summary>
            public int Button { get; }
        }

        public event EventHandler<ButtonClickEventArgs> DialogButtonClicked;
        public event EventHandler DialogDismissed;

        /// <summary>
        /// When false, a click leaves the dialog open and the DialogButtonClicked handler
        /// dismisses it.
        /// </summary>
        public bool AutoDismissOnButtonClick { get; set; } = true;

        protected Bundle EnsureArguments()
        {
            if (Arguments == null)
            {
                Arguments = new Bundle();
            }

            return Arguments;
        }

        public override void OnResume()
        {
            base.OnResume();
            _subscribedDialog = Dialog as OloAlertDialog;
            if (_subscribedDialog != null)
            {
                _subscribedDialog.ButtonClicked += OnButtonClicked;
            }
        }

        public override void OnPause()
        {
            if (_subscribedDialog != null)
            {
                _subscribedDialog.ButtonClicked -= OnButtonClicked;
                _subscribedDialog = null;
            }

            base.OnPause();
        }

        public override void OnDismiss(IDialogInterface dialog)
        {
            base.OnDismiss(dialog);
            DialogDismissed?.Invoke(this, EventArgs.Empty);
        }

        private void OnButtonClicked(object sender, int whichButton)
        {
            DialogButtonClicked?.Invoke(this, new ButtonClickEventArgs(whichButton));
            TargetFragment?.OnActivityResult(TargetRequestCode, whichButton == DialogButtonConstants.Positive ? (int)Result.Ok : (int)Result.Canceled, null);

            if (AutoDismissOnButtonClick)
            {
                Dismiss();
            }
        }
    }
}
