/*
 * Keeps an open/closed flag in step with the drawer and raises DrawerOpened or DrawerClosed after
 * the base toggle has handled each change.
 */
using System;
using Android.App;
using Android.Views;
using AndroidX.AppCompat.App;
using AndroidX.DrawerLayout.Widget;

namespace AppCoreUI.Droid.Controls
{
    /// <summary>
    /// Drawer toggle that tells listeners when the drawer has opened or closed.
    /// </summary>
    public class OloDrawerToggle : ActionBarDrawerToggle
    {
        public OloDrawerToggle(Activity activity, DrawerLayout drawerLayout, int openDrawerContentDescRes, int closeDrawerContentDescRes)
            : base(activity, drawerLayout, openDrawerContentDescRes, closeDrawerContentDescRes)
        {
        }

        public event EventHandler DrawerOpened;
        public event EventHandler DrawerClosed;

        /// <summary>
        /// False until the first open callback; it follows the callbacks only and is not read from
        /// the drawer at construction.
        /// </summary>
        public bool IsDrawerOpen { get; private set; }

        public override void OnDrawerOpened(View drawerView)
        {
            base.OnDrawerOpened(drawerView);
            // Set before the event, so handlers that read IsDrawerOpen already see the new state.
            IsDrawerOpen = true;
            DrawerOpened?.Invoke(this, EventArgs.Empty);
        }

        public override void OnDrawerClosed(View drawerView)
        {
            base.OnDrawerClosed(drawerView);
            IsDrawerOpen = false;
            DrawerClosed?.Invoke(this, EventArgs.Empty);
        }
    }
}
