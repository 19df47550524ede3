/*
 * Base for fragments that inflate a subclass-supplied layout through MvvmCross binding. It
 * resolves localized text from the language binder in the Mvx container and switches on hardware
 * rendering for the fragment view and the activity's extended toolbar frame while a transition
 * animation runs. The strongly typed ViewModel hides the base property with a cast to
 * ViewModelBase.
 */
using Android.OS;
using Android.Views;
using Android.Views.Animations;
using AppCore.ViewModels.Base;
using AppCoreUI.Droid.Extensions;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Binding.Droid.BindingContext;
using MvvmCross.Droid.Shared.Attributes;
using MvvmCross.Droid.Shared.Fragments;
using MvvmCross.Droid.Support.V4;
using MvvmCross.Localization;
using MvvmCross.Platform;
using AppCoreUI.DroidResources;

namespace AppCoreUI.Droid.Views
{
    public abstract class OloFragmentBase : MvxFragment
    {
        protected abstract int LayoutId { get; }

        /// <summary>
        /// Resolved from the container on every access rather than cached.
        /// </summary>
        protected IMvxLanguageBinder Language => Mvx.Resolve<IMvxLanguageBinder>();

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // The binding context must exist before OnCreateView, which inflates through
            // BindingInflate.
            this.EnsureBindingContextIsSet(savedInstanceState);
        }

        public override View OnCreateView( LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState )
        {
            // The base result is discarded; the view returned is the one from BindingInflate, not
            // attached to the container because the fragment manager attaches it.
            base.OnCreateView( inflater, null, savedInstanceState );
            return this.BindingInflate( LayoutId, container, attachToRoot: false );
        }

        public override Animation OnCreateAnimation(int transit, bool enter, int nextAnim)
        {
            Animation anim = base.OnCreateAnimation(transit, enter, nextAnim);
            // When the base supplies no animation but a resource id was requested (nextAnim
            // non-zero), it is loaded here so the rendering hooks can still be attached.
            if (anim == null && nextAnim != 0)
            {
                anim = AnimationUtils.LoadAnimation(Activity, nextAnim);
            }
            if (anim != null)
            {
                anim.AnimationStart += OnAnimationStart;
                anim.AnimationEnd += OnAnimationEnd;
            }
            return anim;
        }

        protected string GetLanguage(string key) => Language.GetText(key);

        protected string GetLanguage(string key, params object[] args) => Language.GetText(key, args);

        private void OnAnimationStart(object sender, Animation.AnimationStartEventArgs e)
        {
            if (Activity != null)
            {
                // The activity's extended toolbar frame animates along with the fragment, so both
                // views get hardware rendering only for the length of the animation.
                Activity.FindViewById(Resource.Id.ExtendedToolbarContentFrame).EnableHardwareRendering(true);
            }
            if (View != null)
            {
                View.EnableHardwareRendering(true);
            }
        }

        private void OnAnimationEnd(object sender, Animation.AnimationEndEventArgs e)
        {
            if (Activity != null)
            {
                Activity.FindViewById(Resource.Id.ExtendedToolbarContentFrame).EnableHardwareRendering(false);
            }
            if (View != null)
            {
                View.EnableHardwareRendering(false);
            }
            // Detaching from the finished animation removes its references to this fragment's
            // handlers.
            e.Animation.AnimationStart -= OnAnimationStart;
            e.Animation.AnimationEnd -= OnAnimationEnd;
        }

        /// <summary>
        /// The explicit cast throws if the bound view model is not a ViewModelBase.
        /// </summary>
        protected new ViewModelBase ViewModel
        {
            get { return (ViewModelBase)base.ViewModel; }
            set { base.ViewModel = value; }
        }
    }
}
