/*
 * Disposable contract for screen-reader support: spoken announcements, notices that the layout
 * changed, and saving and restoring the focused element by id.
 */
using System;

namespace AppCore
{
    public interface IAccessibilityManager : IDisposable
    {
        void Announcement(string message, int milliseconds = 100);
        void LayoutChanged();
        void SaveElementInFocus(string id);
        /// <summary>
        /// Returns a bool, so callers learn the outcome; the default delay is 750 milliseconds.
        /// </summary>
        bool RestoreElementInFocus(string id, int milliseconds = 750);
        void RemoveElementInFocusFromCache(string id);
        IAdaFocusSetter FocusSetter { get; }
        bool IsTouchExploreEnabled { get; }
        bool IsEnabled { get; }
    }
}
