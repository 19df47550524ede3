/*
 * Shows a loading indicator with a message and hides it again, and offers a dismissal event and
 * the current showing state.
 */
using System;

namespace AppCore
{
    public interface ILoadingIndicatorDisplay
    {
        event EventHandler LoadingDismissed;

        void ShowIndicator(string message);
        void HideIndicator();

        bool AutoBindLoading { get; }
        bool IsShowing { get; }
    }
}
