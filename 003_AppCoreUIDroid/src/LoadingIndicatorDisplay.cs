using System;
using Android.Views;
using Android.Widget;
using AppCore;
using AppCore.Messaging.Messages;
using AppCoreUI.DroidResources;
using MvvmCross.Platform.Droid.Platform;
using MvvmCross.Plugins.Messenger;

namespace AppCoreUI.Droid
{
    /// <summary>
    /// An overlay over the app root with a spinner and a message. Overlapping requests are
    /// counted: the overlay goes, and LoadingDismissed is raised, when the last one is hidden.
    /// While shown it counts as a blocking modal view.
    /// </summary>
    public class LoadingIndicatorDisplay : ILoadingIndicatorDisplay
    {
        private readonly IMvxAndroidCurrentTopActivity _topActivity;
        private readonly IMvxMessenger _messenger;
        private ViewGroup _container;
        private ViewGroup _overlay;
        private TextView _message;
        private int _requests;

        public LoadingIndicatorDisplay(IMvxAndroidCurrentTopActivity topActivity, IMvxMessenger messenger)
        {
            _topActivity = topActivity;
            _messenger = messenger;
        }

        public event EventHandler LoadingDismissed;

        public bool AutoBindLoading => true;

        public bool IsShowing => _requests > 0;

        /// <summary>
        /// Attaches to the app root of the current activity; called once its layout is set.
        /// </summary>
        public void Initialize()
        {
            _container = _topActivity.Activity?.FindViewById<ViewGroup>(Resource.Id.AppRoot);
            _overlay = null;
            _requests = 0;
        }

        public void ShowIndicator(string message)
        {
            if (_requests++ == 0)
            {
                if (_overlay == null && _container != null)
                {
                    _overlay = new LinearLayout(_container.Context) { Orientation = Orientation.Vertical };
                    _overlay.AddView(new ProgressBar(_container.Context));
                    _message = new TextView(_container.Context);
                    _overlay.AddView(_message);
                }

                _container?.AddView(_overlay);
                _messenger.Publish(new ModalViewChangedMessage(this, true, true));
            }

            if (_message != null)
            {
                _message.Text = message;
            }
        }

        public void HideIndicator()
        {
            if (_requests == 0 || --_requests > 0)
            {
                return;
            }

            _container?.RemoveView(_overlay);
            _messenger.Publish(new ModalViewChangedMessage(this, true, false));
            LoadingDismissed?.Invoke(this, EventArgs.Empty);
        }
    }
}
