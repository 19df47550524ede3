// Stand-in for MvvmCross's Android view bases: the AppCompat activity and the support fragment that carry a view model.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Android.OS;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Binding.Droid.BindingContext;
using MvvmCross.Core.ViewModels;
using MvvmCross.Droid.Support.V4;
using MvvmCross.Platform;
using MvvmCross.Platform.Droid.Platform;

namespace MvvmCross.Droid.Support.V4
{
    public class MvxFragment : AndroidX.Fragment.App.Fragment, IMvxAndroidBindingContextOwner
    {
        public MvxFragment()
        {
            BindingContext = new MvxAndroidBindingContext(() => Activity);
        }

        public IMvxBindingContext BindingContext { get; set; }

        public object DataContext
        {
            get => BindingContext?.DataContext;
            set { if (BindingContext != null) BindingContext.DataContext = value; }
        }

        public IMvxViewModel ViewModel
        {
            get => DataContext as IMvxViewModel;
            set
            {
                DataContext = value;
                OnViewModelSet();
            }
        }

        protected virtual void OnViewModelSet()
        {
        }

        public override void OnDestroyView()
        {
            base.OnDestroyView();
            BindingContext?.ClearAllBindings();
        }
    }
}

namespace MvvmCross.Droid.Shared.Fragments
{
    public static class MvxFragmentExtensions
    {
        // Creates the binding context if a recreated fragment has none, and gives it the view model.
        public static void EnsureBindingContextIsSet(this MvxFragment fragment, Bundle savedInstanceState)
        {
            fragment.BindingContext ??= new MvxAndroidBindingContext(() => fragment.Activity, fragment.ViewModel);
            if (fragment.BindingContext.DataContext == null && fragment.ViewModel != null) fragment.BindingContext.DataContext = fragment.ViewModel;
        }
    }
}

namespace MvvmCross.Droid.Shared.Attributes
{
    // Says where a fragment's view model is shown: in the activity of ActivityHostViewModelType, inside FragmentContentId.
    [AttributeUsage(AttributeTargets.Class)]
    public class MvxFragmentAttribute : Attribute
    {
        public MvxFragmentAttribute(Type activityHostViewModelType, int fragmentContentId, bool addToBackStack = false)
        {
            ActivityHostViewModelType = activityHostViewModelType;
            FragmentContentId = fragmentContentId;
            AddToBackStack = addToBackStack;
        }

        public Type ActivityHostViewModelType { get; }
        public int FragmentContentId { get; }
        public bool AddToBackStack { get; }
    }
}

namespace MvvmCross.Droid.Support.V7.AppCompat
{
    // On create, loads the view model named after the view (HomeView -> HomeViewModel) and calls OnViewModelSet.
    public class MvxAppCompatActivity : AndroidX.AppCompat.App.AppCompatActivity, IMvxAndroidBindingContextOwner
    {
        public MvxAppCompatActivity()
        {
            BindingContext = new MvxAndroidBindingContext(this);
        }

        public IMvxBindingContext BindingContext { get; set; }

        public object DataContext
        {
            get => BindingContext.DataContext;
            set => BindingContext.DataContext = value;
        }

        public IMvxViewModel ViewModel
        {
            get => DataContext as IMvxViewModel;
            set
            {
                DataContext = value;
                OnViewModelSet();
            }
        }

        protected virtual void OnViewModelSet()
        {
        }

        public override void SetContentView(int layoutResID)
        {
            var view = this.BindingInflate(layoutResID, null);
            SetContentView(view);
        }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            TopActivity?.OnCreate(this);
            if (ViewModel == null) ViewModel = LoadViewModel();
        }

        protected override void OnResume()
        {
            base.OnResume();
            TopActivity?.OnResume(this);
        }

        protected override void OnPause()
        {
            TopActivity?.OnPause(this);
            base.OnPause();
        }

        protected override void OnDestroy()
        {
            BindingContext.ClearAllBindings();
            TopActivity?.OnDestroy(this);
            base.OnDestroy();
        }

        static MvxAndroidCurrentTopActivity TopActivity
            => Mvx.CanResolve<IMvxAndroidCurrentTopActivity>() ? Mvx.Resolve<IMvxAndroidCurrentTopActivity>() as MvxAndroidCurrentTopActivity : null;

        /// <summary>
        /// The request names only the view model type found from the class name, and this stub
        /// reads nothing from the activity's intent or saved state, whereas MvvmCross takes the
        /// request and its parameters from the intent extras.
        /// </summary>
        protected virtual IMvxViewModel LoadViewModel()
        {
            var loader = Mvx.CanResolve<IMvxViewModelLoader>() ? Mvx.Resolve<IMvxViewModelLoader>() : new MvxViewModelLoader();
            return loader.LoadViewModel(new MvxViewModelRequest(FindViewModelType(GetType())));
        }

        // "XyzView" -> "XyzViewModel", else "Xyz" -> "XyzViewModel", looked up in the view's assembly and those it references.
        public static Type FindViewModelType(Type viewType)
        {
            var names = new[] { viewType.Name + "Model", viewType.Name + "ViewModel" };
            var assemblies = new List<Assembly> { viewType.Assembly };
            foreach (var reference in viewType.Assembly.GetReferencedAssemblies())
            {
                try { assemblies.Add(Assembly.Load(reference)); }
                catch (Exception) { }
            }
            assemblies.AddRange(AppDomain.CurrentDomain.GetAssemblies());
            foreach (var name in names)
                foreach (var assembly in assemblies.Distinct())
                {
                    Type[] types;
                    try { types = assembly.GetTypes(); }
                    catch (ReflectionTypeLoadException e) { types = e.Types.Where(t => t != null).ToArray(); }
                    var match = types.FirstOrDefault(t => t.Name == name && !t.IsAbstract && typeof(IMvxViewModel).IsAssignableFrom(t));
                    if (match != null) return match;
                }
            throw new InvalidOperationException("No view model found for " + viewType.FullName);
        }
    }
}
