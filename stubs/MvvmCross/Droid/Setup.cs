// Stand-in for MvvmCross's Android setup: the base of the app's Setup and the singleton that finds and runs it once.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Android.Content;
using Android.Graphics.Drawables;
using Android.Views;
using Android.Widget;
using MvvmCross.Binding.Bindings.Target;
using MvvmCross.Binding.Bindings.Target.Construction;
using MvvmCross.Core.ViewModels;
using MvvmCross.Droid.Views;
using MvvmCross.Localization;
using MvvmCross.Platform;
using MvvmCross.Platform.Converters;
using MvvmCross.Platform.Core;
using MvvmCross.Platform.Droid.Platform;
using MvvmCross.Plugins.Location;
using MvvmCross.Plugins.Location.Droid;
using MvvmCross.Plugins.Messenger;
using MvvmCross.Plugins.Visibility;

namespace MvvmCross.Core.ViewModels
{
    public interface IMvxApplication
    {
        void Initialize();
    }
}

namespace MvvmCross.Droid.Platform
{
    public abstract class MvxAndroidSetup
    {
        protected MvxAndroidSetup(Context applicationContext)
        {
            ApplicationContext = applicationContext;
        }

        protected Context ApplicationContext { get; }

        // The whole start-up, in order; each step is a hook the app's setup may override.
        public virtual void Initialize()
        {
            InitializePlatformServices();
            InitializeFirstChance();
            var app = CreateApp();
            if (app != null)
            {
                Mvx.RegisterSingleton<IMvxApplication>(app);
                app.Initialize();
            }
            var presenter = CreateViewPresenter();
            if (presenter != null) Mvx.RegisterSingleton(presenter);
            var texts = CreateTextProvider();
            if (texts != null)
            {
                Mvx.RegisterSingleton(texts);
                Mvx.RegisterSingleton<IMvxLanguageBinder>(new MvxLanguageBinder(texts));
            }
            FillValueConverters(Mvx.Resolve<IMvxValueConverterRegistry>());
            FillTargetFactories(Mvx.Resolve<IMvxTargetBindingFactoryRegistry>());
            InitializeLastChance();
        }

        protected virtual void InitializePlatformServices()
        {
            Mvx.RegisterSingleton<IMvxMainThreadDispatcher>(CreateMainThreadDispatcher());
            Mvx.RegisterSingleton<IMvxAndroidCurrentTopActivity>(new MvxAndroidCurrentTopActivity());
            Mvx.RegisterSingleton<IMvxViewModelLoader>(new MvxViewModelLoader());
            Mvx.RegisterSingleton<IMvxViewDispatcher>(new MvxAndroidViewDispatcher());
            Mvx.RegisterSingleton<IMvxMessenger>(new MvxMessenger());
            Mvx.RegisterSingleton<IMvxValueConverterRegistry>(new MvxValueConverterRegistry());
            Mvx.RegisterSingleton<IMvxTargetBindingFactoryRegistry>(new MvxTargetBindingFactoryRegistry());
            Mvx.RegisterSingleton<IMvxLocationWatcher>(() => CreateLocationWatcher());
        }

        protected virtual IMvxMainThreadDispatcher CreateMainThreadDispatcher() => new MvxAndroidMainThreadDispatcher();
        protected virtual IMvxLocationWatcher CreateLocationWatcher() => new MvxAndroidLocationWatcher(ApplicationContext);

        protected virtual void InitializeFirstChance()
        {
        }

        /// <summary>
        /// This returns null here, so Initialize registers and initializes no application unless a
        /// subclass overrides it, whereas in MvvmCross CreateApp is abstract and each concrete
        /// setup must supply one.
        /// </summary>
        protected virtual IMvxApplication CreateApp() => null;

        /// <summary>
        /// This stub makes no presenter, so none is registered unless a subclass overrides this,
        /// whereas MvvmCross's MvxAndroidSetup returns its default Android view presenter.
        /// </summary>
        protected virtual IMvxAndroidViewPresenter CreateViewPresenter() => null;

        // The texts behind IMvxLanguageBinder, e.g. new MvxJsonTextProvider(path); null registers none.
        protected virtual IMvxTextProvider CreateTextProvider() => null;

        // The setup's assembly and the assemblies it references that use MvvmCross.
        protected virtual IEnumerable<Assembly> ValueConverterAssemblies
        {
            get
            {
                var mine = typeof(MvxAndroidSetup).Assembly.GetName().Name;
                var result = new List<Assembly>();
                for (var t = GetType(); t != typeof(MvxAndroidSetup); t = t.BaseType)
                    if (!result.Contains(t.Assembly)) result.Add(t.Assembly);
                foreach (var assembly in result.ToList())
                    foreach (var reference in assembly.GetReferencedAssemblies())
                    {
                        Assembly loaded;
                        try { loaded = Assembly.Load(reference); }
                        catch (Exception) { continue; }
                        if (!result.Contains(loaded) && loaded.GetReferencedAssemblies().Any(r => r.Name == mine)) result.Add(loaded);
                    }
                return result;
            }
        }

        // Converters found by name: "XyzValueConverter" is "Xyz"; those whose constructors do not resolve are left out.
        protected virtual void FillValueConverters(IMvxValueConverterRegistry registry)
        {
            registry.AddOrOverwrite("Visibility", new MvxVisibilityValueConverter());
            registry.AddOrOverwrite("InvertedVisibility", new MvxInvertedVisibilityValueConverter());
            if (registry is MvxValueConverterRegistry filler)
                foreach (var assembly in ValueConverterAssemblies) filler.Fill(assembly);
        }

        protected virtual void FillTargetFactories(IMvxTargetBindingFactoryRegistry registry)
        {
            registry.RegisterCustomBindingFactory<View>("Visibility", view => new MvxViewVisibilityTargetBinding(view, false));
            registry.RegisterCustomBindingFactory<View>("Visible", view => new MvxViewVisibilityTargetBinding(view, false));
            registry.RegisterCustomBindingFactory<View>("Hidden", view => new MvxViewVisibilityTargetBinding(view, true));
            registry.RegisterCustomBindingFactory<ImageView>("Drawable", view => new MvxSetterTargetBinding<ImageView, Drawable>(view, (v, d) => v.SetImageDrawable(d)));
            registry.RegisterCustomBindingFactory<ImageView>("DrawableId", view => new MvxSetterTargetBinding<ImageView, int>(view, (v, id) => v.SetImageResource(id)));
        }

        protected virtual void InitializeLastChance()
        {
        }
    }

    // View.Visibility from an MvxVisibility, a bool or a ViewStates ("Hidden" inverts a bool).
    public class MvxViewVisibilityTargetBinding : MvxConvertingTargetBinding
    {
        readonly bool _inverted;

        public MvxViewVisibilityTargetBinding(View view, bool inverted) : base(view)
        {
            _inverted = inverted;
        }

        public override Type TargetType => typeof(ViewStates);

        protected override void SetValueImpl(object target, object value)
        {
            ViewStates state;
            switch (value)
            {
                case ViewStates s: state = s; break;
                case MvxVisibility v: state = v == MvxVisibility.Visible ? ViewStates.Visible : v == MvxVisibility.Hidden ? ViewStates.Invisible : ViewStates.Gone; break;
                default:
                    var visible = value is bool b ? b : value != null;
                    state = visible != _inverted ? ViewStates.Visible : ViewStates.Gone;
                    break;
            }
            ((View)target).Visibility = state;
        }
    }

    public class MvxAndroidSetupSingleton
    {
        static readonly object Gate = new object();
        static MvxAndroidSetupSingleton _instance;
        readonly Context _applicationContext;
        bool _initialized;

        MvxAndroidSetupSingleton(Context applicationContext)
        {
            _applicationContext = applicationContext;
        }

        public MvxAndroidSetup Setup { get; private set; }

        // The setup class to run; when null it is looked up in the loaded assemblies and those beside the app.
        public static Type SetupType { get; set; }

        // Forgets the setup and every IoC registration, so a host or test can start the app again in one process.
        public static void Reset()
        {
            lock (Gate) _instance = null;
            Mvx.Reset();
        }

        public static MvxAndroidSetupSingleton EnsureSingletonAvailable(Context applicationContext)
        {
            lock (Gate) return _instance ??= new MvxAndroidSetupSingleton(applicationContext);
        }

        // Finds the app's setup (a concrete MvxAndroidSetup with a (Context) constructor), builds it and runs it once.
        public void EnsureInitialized()
        {
            lock (Gate)
            {
                if (_initialized) return;
                var type = SetupType ?? FindSetupType();
                Setup = (MvxAndroidSetup)Activator.CreateInstance(type, _applicationContext);
                Setup.Initialize();
                _initialized = true;
            }
        }

        static Type FindSetupType()
        {
            var candidates = new List<Type>();
            foreach (var assembly in AppDomain.CurrentDomain.GetAssemblies().Concat(ProbedAssemblies()).Distinct())
            {
                Type[] types;
                try { types = assembly.GetTypes(); }
                catch (ReflectionTypeLoadException e) { types = e.Types.Where(t => t != null).ToArray(); }
                catch (Exception) { continue; }
                candidates.AddRange(types.Where(t => !t.IsAbstract && typeof(MvxAndroidSetup).IsAssignableFrom(t) && t.GetConstructor(new[] { typeof(Context) }) != null));
            }
            candidates = candidates.Distinct().ToList();
            if (candidates.Count == 0) throw new InvalidOperationException("No MvxAndroidSetup subclass with a (Context) constructor was found");
            return candidates.FirstOrDefault(t => t.Name == "Setup") ?? candidates[0];
        }

        // The assemblies beside the app that are not loaded yet.
        static IEnumerable<Assembly> ProbedAssemblies()
        {
            foreach (var path in System.IO.Directory.GetFiles(AppContext.BaseDirectory, "*.dll"))
            {
                Assembly assembly = null;
                try
                {
                    var name = AssemblyName.GetAssemblyName(path);
                    if (name.Name.StartsWith("System.") || name.Name.StartsWith("Microsoft.")) continue;
                    assembly = Assembly.Load(name);
                }
                catch (Exception) { }
                if (assembly != null) yield return assembly;
            }
        }
    }
}
