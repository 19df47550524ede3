/*
 * Turns the dialog fragments into awaitable answers. Each public method builds a fragment, and
 * Show attaches a click handler and a dismiss handler to one TaskCompletionSource, then shows the
 * fragment on the top activity's UI thread. Whichever handler sets the result first wins, because
 * both use TrySetResult.
 */
using System;
using System.Threading.Tasks;
using Android.OS;
using AndroidX.Fragment.App;
using AppCore.Services;
using AppCoreUI.Droid.Dialogs;
using MvvmCross.Localization;
using MvvmCross.Platform;
using MvvmCross.Platform.Droid.Platform;

namespace AppCoreUI.Droid.Services
{
    /// <summary>
    /// Shows the app's dialog fragments over the top activity and answers with what the user
    /// picked; a dialog dismissed without a button or list item answers null (Negative for a choice).
    /// </summary>
    public class DialogInputService : IDialogInputService
    {
        private const string DialogTag = "DialogInput";

        private readonly IMvxAndroidCurrentTopActivity _topActivity;

        public DialogInputService(IMvxAndroidCurrentTopActivity topActivity)
        {
            _topActivity = topActivity;
        }

        /// <summary>
        /// Looks up the localized text on every call.
        /// </summary>
        private static string Text(string key) => Mvx.Resolve<IMvxLanguageBinder>().GetText(key);

        public Task<string> GetStringAsync(InputDialogParameters parameters, Func<string, bool> validateHandler = null)
        {
            var dialog = TextInputDialogFragment.GetInstance(parameters.Title, parameters.Hint, parameters.Message, Text("Button_Ok"), Text("Button_Cancel"));
            // A rejected text leaves the dialog open for another try.
            dialog.AutoDismissOnButtonClick = false;
            return Show<string>(dialog, (result, button) =>
            {
                var text = dialog.InputText;
                if (button == DialogButtonConstants.Positive && validateHandler != null && !validateHandler(text))
                {
                    return;
                }

                // The text is read before Dismiss, and any non-positive button gives null. The
                // dismiss that follows cannot change the result.
                result.TrySetResult(button == DialogButtonConstants.Positive ? text : null);
                dialog.Dismiss();
            }, null);
        }

        public Task<ButtonType> GetChoiceAsync(DialogParameters parameters)
        {
            var dialog = ConfirmDialogFragment.GetInstanceWithTitle(parameters.Title, parameters.Message, Text("Dialog_Yes"), Text("Dialog_No"));
            // Positive and Neutral map to themselves and any other button maps to Negative. For
            // example, a positive click sets Positive, and the auto-dismiss that follows tries to
            // set Negative, which is ignored.
            return Show<ButtonType>(dialog, (result, button) => result.TrySetResult(
                button == DialogButtonConstants.Positive ? ButtonType.Positive : button == DialogButtonConstants.Neutral ? ButtonType.Neutral : ButtonType.Negative), ButtonType.Negative);
        }

        public Task<int?> GetChoiceListAsync(ChoiceListDialogParameters parameters)
        {
            var dialog = ChoiceListDialogFragment.GetInstance(parameters.Title, parameters.Choices);
            // The value passed through is the clicked item's index, for example 2 for the third
            // choice.
            return Show<int?>(dialog, (result, which) => result.TrySetResult(which), null);
        }

        public Task<DateTime?> GetDateTimeAsync(DateTimeDialogParameters parameters)
        {
            var dialog = new DateTimeDialogFragment { Arguments = new Bundle() };
            dialog.Title = parameters.Title;
            dialog.PositiveButton = Text("Button_Ok");
            dialog.NegativeButton = Text("Button_Cancel");
            // The bounds go first: the initial date is clamped against them.
            if (parameters.MinDate.HasValue)
            {
                dialog.MinDate = parameters.MinDate.Value;
            }
            if (parameters.MaxDate.HasValue)
            {
                dialog.MaxDate = parameters.MaxDate.Value;
            }
            // Without a selected date, the picker starts at the device's current local time.
            dialog.InitialDate = parameters.SelectedDate ?? DateTime.Now;

            return Show<DateTime?>(dialog, (result, button) =>
                result.TrySetResult(button == DialogButtonConstants.Positive ? dialog.SelectedDate : (DateTime?)null), null);
        }

        private Task<T> Show<T>(DialogFragmentBase dialog, Action<TaskCompletionSource<T>, int> onButton, T dismissed)
        {
            // Continuations run asynchronously, so code awaiting the task does not run inside the
            // click or dismiss handler on the UI thread.
            var result = new TaskCompletionSource<T>(TaskCreationOptions.RunContinuationsAsynchronously);
            // Handlers are attached before Show, so no click or dismissal can happen unobserved.
            dialog.DialogButtonClicked += (sender, args) => onButton(result, args.Button);
            dialog.DialogDismissed += (sender, args) => result.TrySetResult(dismissed);

            // The top activity must be a FragmentActivity. The cast is done on the calling thread,
            // while the show itself is posted to the UI thread, so callers need not be on it.
            var activity = (FragmentActivity)_topActivity.Activity;
            activity.RunOnUiThread(() => dialog.Show(activity.SupportFragmentManager, DialogTag));
            return result.Task;
        }
    }
}
