/*
 * Fluent builder for the alert dialog. Each Set call stores a value and returns the builder, and
 * Create passes all the values to the dialog's constructor. Create also keeps the new dialog, so a
 * later SetDialogAdaFocus call can reach its title view. Any value that was never set stays null,
 * and the dialog leaves that part out.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Android.App;
using Android.Views;
using AppCoreUI.Droid.Extensions;

namespace AppCoreUI.Droid.Controls
{
    /// <summary>
    /// Collects the parts of an OloAlertDialog. Buttons carry no listener here: the dialog
    /// fragment that shows the dialog handles its clicks.
    /// </summary>
    public class OloAlertDialogBuilder
    {
        private readonly Activity _activity;
        private string _title;
        private string _message;
        private IList<string> _items;
        private View _view;
        private string _positiveButton;
        private string _negativeButton;
        private string _neutralButton;
        /// <summary>
        /// The last dialog made by Create, or null until Create runs.
        /// </summary>
        private OloAlertDialog _dialog;

        public OloAlertDialogBuilder(Activity activity)
        {
            _activity = activity;
        }

        public OloAlertDialogBuilder SetTitle(string title)
        {
            _title = title;
            return this;
        }

        public OloAlertDialogBuilder SetMessage(string message)
        {
            _message = message;
            return this;
        }

        public OloAlertDialogBuilder SetItems(IList<string> items)
        {
            _items = items;
            return this;
        }

        public OloAlertDialogBuilder SetView(View view)
        {
            _view = view;
            return this;
        }

        public OloAlertDialogBuilder SetPositiveButton(string text)
        {
            _positiveButton = text;
            return this;
        }

        public OloAlertDialogBuilder SetNegativeButton(string text)
        {
            _negativeButton = text;
            return this;
        }

        public OloAlertDialogBuilder SetNeutralButton(string text)
        {
            _neutralButton = text;
            return this;
        }

        public Dialog Create()
        {
            // Each call makes a new dialog and replaces the kept one, so the focus call targets
            // the latest dialog.
            return _dialog = new OloAlertDialog(_activity, _title, _message, _items, _view, _positiveButton, _negativeButton, _neutralButton);
        }

        /// <summary>
        /// Moves accessibility focus to the title once the dialog's own opening announcement is
        /// over.
        /// </summary>
        public void SetDialogAdaFocus(int delayMs)
        {
            // The wait runs off the UI thread so that it does not block it.
            Task.Run(async () =>
            {
                await Task.Delay(delayMs);
                // The focus change goes back to the UI thread because views are touched there. The
                // ?. skips it if Create was never called.
                _activity.RunOnUiThread(() => _dialog?.TitleView.SetAdaFocus());
            });
        }
    }
}
