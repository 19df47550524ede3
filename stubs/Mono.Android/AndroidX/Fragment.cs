// Stand-in for AndroidX.Fragment.App: fragments, dialog fragments, fragment managers with transactions and a back stack.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.OS;
using Android.Views;
using Android.Views.Animations;

namespace AndroidX.Fragment.App
{
    public class Fragment : Java.Lang.Object
    {
        internal const int Initializing = 0, Created = 1, ViewCreated = 2, Started = 3, Resumed = 4;
        internal int State;
        internal int ContainerId;
        FragmentManager _child;
        bool _hasOptionsMenu;

        public Fragment() { }

        public FragmentActivity Activity { get; internal set; }
        public FragmentManager FragmentManager { get; internal set; }
        /// <summary>
        /// The child manager is created on first use even before the fragment is attached; AndroidX
        /// throws IllegalStateException in that case.
        /// </summary>
        public FragmentManager ChildFragmentManager => _child ?? (_child = new FragmentManager(this) { State = State });
        internal FragmentManager ChildOrNull => _child;
        public Fragment ParentFragment => FragmentManager?.Parent;
        public Android.Views.View View { get; internal set; }
        public Resources Resources => RequireContext().Resources;
        public Bundle Arguments { get; set; }
        public string Tag { get; internal set; }
        public int Id => ContainerId;
        public bool IsAdded => Activity != null && FragmentManager != null && FragmentManager.IsAdded(this);
        public Fragment TargetFragment { get; private set; }
        public int TargetRequestCode { get; private set; }
        public void SetTargetFragment(Fragment fragment, int requestCode) { TargetFragment = fragment; TargetRequestCode = requestCode; }

        public bool HasOptionsMenu
        {
            get => _hasOptionsMenu;
            set
            {
                if (_hasOptionsMenu == value) return;
                _hasOptionsMenu = value;
                if (IsAdded) Activity.InvalidateOptionsMenu();
            }
        }

        public FragmentActivity RequireActivity() => Activity ?? throw new InvalidOperationException($"Fragment {this} not attached to an activity.");
        public Context RequireContext() => RequireActivity();
        public void StartActivity(Intent intent) => RequireActivity().StartActivity(intent);

        public virtual void OnAttach(Context context) { }
        public virtual void OnCreate(Bundle savedInstanceState) { }
        public virtual Android.Views.View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState) => null;
        public virtual void OnViewCreated(Android.Views.View view, Bundle savedInstanceState) { }
        public virtual void OnActivityCreated(Bundle savedInstanceState) { }
        public virtual void OnStart() { }
        public virtual void OnResume() { }
        public virtual void OnPause() { }
        public virtual void OnStop() { }
        public virtual void OnDestroyView() { }
        public virtual void OnDestroy() { }
        public virtual void OnDetach() { }
        public virtual Animation OnCreateAnimation(int transit, bool enter, int nextAnim) => null;
        public virtual void OnCreateOptionsMenu(IMenu menu, MenuInflater inflater) { }
        public virtual void OnPrepareOptionsMenu(IMenu menu) { }
        public virtual bool OnOptionsItemSelected(IMenuItem item) => false;
        public virtual void OnActivityResult(int requestCode, int resultCode, Intent data) { }

        // Hooks for DialogFragment.
        internal virtual Android.Views.View PerformCreateView(ViewGroup container) => OnCreateView(LayoutInflater.From(Activity), container, null);
        internal virtual void AfterStart() { }
        internal virtual void BeforeStop() { }
        internal virtual void BeforeDestroyView() { }

        public override string ToString() => $"{GetType().Name}{{{(Tag != null ? " tag=" + Tag : "")}{(ContainerId != 0 ? " id=0x" + ContainerId.ToString("x") : "")} }}";
    }

    public class FragmentActivity : Activity
    {
        FragmentManager _fm;
        public FragmentActivity() { }

        public FragmentManager SupportFragmentManager => _fm ?? (_fm = new FragmentManager(this));

        internal override void DispatchFragmentState(int state)
        {
            SupportFragmentManager.ExecutePendingTransactions();
            SupportFragmentManager.DispatchState(state == Destroyed ? Fragment.Initializing : state);
        }

        public override void OnBackPressed()
        {
            if (SupportFragmentManager.PopBackStackImmediate()) return;
            base.OnBackPressed();
        }

        internal override void OnCreateFragmentMenus(IMenu menu) => SupportFragmentManager.CreateMenus(menu, MenuInflater);
        internal override bool FragmentsOptionsItemSelected(IMenuItem item) => SupportFragmentManager.OptionsItemSelected(item);
    }

    public class DialogFragment : Fragment
    {
        bool _dismissed, _viewDestroyed;
        bool _cancelable = true;

        public DialogFragment() { }

        public Dialog Dialog { get; private set; }
        public bool ShowsDialog { get; set; } = true;
        public bool Cancelable { get => _cancelable; set { _cancelable = value; Dialog?.SetCancelable(value); } }

        public virtual Dialog OnCreateDialog(Bundle savedInstanceState) => new Dialog(RequireContext());

        public void Show(FragmentManager manager, string tag)
        {
            _dismissed = false;
            manager.BeginTransaction().Add(this, tag).Commit();
        }

        public virtual void Dismiss() => DismissInternal();
        /// <summary>
        /// Both methods take the same path with no saved-state check. So Dismiss never throws after
        /// the activity has saved its state, as AndroidX's Dismiss does.
        /// </summary>
        public virtual void DismissAllowingStateLoss() => DismissInternal();

        void DismissInternal()
        {
            if (_dismissed) return;
            _dismissed = true;
            Dialog?.Dismiss();
            FragmentManager?.BeginTransaction().Remove(this).CommitAllowingStateLoss();
        }

        public virtual void OnDismiss(IDialogInterface dialog) { if (!_viewDestroyed) DismissInternal(); }
        public virtual void OnCancel(IDialogInterface dialog) { }

        internal override Android.Views.View PerformCreateView(ViewGroup container)
        {
            if (!ShowsDialog) return base.PerformCreateView(container);
            _viewDestroyed = false;
            Dialog = OnCreateDialog(null);
            Dialog.SetCancelable(_cancelable);
            Dialog.Dismissed = d => OnDismiss(d);
            Dialog.Canceled = d => OnCancel(d);
            var view = OnCreateView(LayoutInflater.From(Dialog.Context), null, null);
            if (view != null) Dialog.SetContentView(view);
            return view;
        }

        internal override void AfterStart() { if (!_dismissed) Dialog?.Show(); }
        internal override void BeforeStop() => Dialog?.Hide();
        internal override void BeforeDestroyView()
        {
            _viewDestroyed = true;
            var d = Dialog;
            Dialog = null;
            if (d != null) { d.Dismissed = null; d.Dismiss(); }
        }
    }
}
