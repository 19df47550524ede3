/*
 * Gives screen-reader support for whichever activity is on top. Announcements and focus moves run
 * after a delay on that activity's UI thread, and focus is restored by looking up a saved view-id
 * name as an Android resource id. A nested setter listens on the messenger for finished commands
 * and runs the focus actions registered for them. The state is the set of saved ids and the
 * setter's registrations; Dispose ends the setter's subscription.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Input;
using Android.Views;
using AppCore;
using AppCore.Messaging.Messages;
using AppCoreUI.Droid.Extensions;
using MvvmCross.Platform.Droid.Platform;
using MvvmCross.Plugins.Messenger;

namespace AppCoreUI.Droid.Services
{
    /// <summary>
    /// Screen-reader support on the current activity: announcements, and focus kept by the id of
    /// the view that had it.
    /// </summary>
    public class AccessibilityManager : IAccessibilityManager
    {
        private readonly IMvxAndroidCurrentTopActivity _topActivity;
        /// <summary>
        /// Saved id names; adding one twice keeps a single entry, and a restore leaves it saved
        /// until RemoveElementInFocusFromCache is called.
        /// </summary>
        private readonly HashSet<string> _focusedElements = new HashSet<string>();

        public AccessibilityManager(IMvxAndroidCurrentTopActivity topActivity, IMvxMessenger messenger)
        {
            _topActivity = topActivity;
            FocusSetter = new AdaFocusSetter(messenger);
        }

        public IAdaFocusSetter FocusSetter { get; }

        /// <summary>
        /// Both flags are false when no activity is on top, because the system service is looked up
        /// afresh from the current activity on each read.
        /// </summary>
        public bool IsEnabled => SystemManager?.IsEnabled == true;

        public bool IsTouchExploreEnabled => SystemManager?.IsTouchExplorationEnabled == true;

        private Android.Views.Accessibility.AccessibilityManager SystemManager =>
            _topActivity.Activity?.GetSystemService(Android.Content.Context.AccessibilityService) as Android.Views.Accessibility.AccessibilityManager;

        private View RootView => _topActivity.Activity?.Window?.DecorView;

        public void Announcement(string message, int milliseconds = 100)
        {
            RunLater(milliseconds, () => RootView?.AnnounceForAccessibility(message));
        }

        public void LayoutChanged()
        {
            RootView?.SendAccessibilityEvent(Android.Views.Accessibility.EventTypes.WindowContentChanged);
        }

        public void SaveElementInFocus(string id)
        {
            _focusedElements.Add(id);
        }

        /// <summary>
        /// Focuses the view whose id was saved, after the delay; false when the id was not saved.
        /// </summary>
        public bool RestoreElementInFocus(string id, int milliseconds = 750)
        {
            if (!_focusedElements.Contains(id))
            {
                return false;
            }

            RunLater(milliseconds, () =>
            {
                // The activity is read when the delay ends, not when the restore was asked for.
                var activity = _topActivity.Activity;
                // The saved id is a resource entry name resolved through GetIdentifier, and 0
                // means there is no such id. A view missing from the layout gives null, which
                // SetAdaFocus ignores.
                var resourceId = activity?.Resources.GetIdentifier(id, "id", activity.PackageName) ?? 0;
                if (resourceId != 0)
                {
                    activity.FindViewById(resourceId).SetAdaFocus();
                }
            });
            return true;
        }

        public void RemoveElementInFocusFromCache(string id)
        {
            _focusedElements.Remove(id);
        }

        public void Dispose()
        {
            FocusSetter.Dispose();
        }

        private void RunLater(int milliseconds, Action action)
        {
            // Captured before the delay, so the action runs against the activity that was on top
            // when it was scheduled. When no activity was on top, the action is dropped.
            var activity = _topActivity.Activity;
            Task.Run(async () =>
            {
                await Task.Delay(milliseconds);
                activity?.RunOnUiThread(action);
            });
        }

        /// <summary>
        /// Runs a registered focus action each time one of its commands reports it has finished.
        /// </summary>
        private class AdaFocusSetter : IAdaFocusSetter
        {
            private const int FocusDelayMs = 0;
            private readonly IMvxMessenger _messenger;
            private readonly List<(Action<int> Action, ICommand[] Commands)> _actions = new List<(Action<int>, ICommand[])>();
            private MvxSubscriptionToken _token;

            public AdaFocusSetter(IMvxMessenger messenger)
            {
                _messenger = messenger;
            }

            public void AddFocusCommand(Action<int> action, params ICommand[] commands)
            {
                // Subscribes lazily on the first registration, and again after Dispose has cleared
                // the token.
                if (_token == null)
                {
                    _token = _messenger.Subscribe<CommandFinishedMessage>(OnCommandFinished);
                }

                _actions.Add((action, commands));
            }

            public void Dispose()
            {
                if (_token != null)
                {
                    _messenger.Unsubscribe<CommandFinishedMessage>(_token);
                    _token = null;
                }

                _actions.Clear();
            }

            private void OnCommandFinished(CommandFinishedMessage message)
            {
                // Iterates a copy, so an action that registers another focus command does not
                // break the loop. Actions stay registered and run on every matching finish.
                foreach (var (action, commands) in _actions.ToArray())
                {
                    if (Array.IndexOf(commands, message.Command) >= 0)
                    {
                        action(FocusDelayMs);
                    }
                }
            }
        }
    }
}
