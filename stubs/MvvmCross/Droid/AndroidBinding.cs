// Stand-in for MvvmCross's Android binding context and binding inflation (MvvmCross.Binding.Droid.BindingContext):
// layouts are inflated through a factory that applies each element's local:MvxBind attribute.
using System;
using Android.Content;
using Android.Util;
using Android.Views;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platform;
using MvvmCross.Platform.Droid.Platform;

namespace MvvmCross.Binding.Droid.BindingContext
{
    public interface IMvxAndroidBindingContext : IMvxBindingContext
    {
        Context Context { get; }
        View BindingInflate(int resourceId, ViewGroup viewGroup, bool attachToRoot);
    }

    public interface IMvxAndroidBindingContextOwner : IMvxBindingContextOwner
    {
    }

    public class MvxAndroidBindingContext : MvxBindingContext, IMvxAndroidBindingContext
    {
        readonly Func<Context> _context;

        public MvxAndroidBindingContext(Context context, object dataContext = null) : this(() => context, dataContext)
        {
        }

        // The context may come later (a fragment's activity); the top activity stands in until then.
        public MvxAndroidBindingContext(Func<Context> context, object dataContext = null) : base(dataContext)
        {
            _context = context;
        }

        public Context Context => _context() ?? (Mvx.CanResolve<IMvxAndroidCurrentTopActivity>() ? Mvx.Resolve<IMvxAndroidCurrentTopActivity>().Activity : null);

        public View BindingInflate(int resourceId, ViewGroup viewGroup, bool attachToRoot)
        {
            var context = Context ?? viewGroup?.Context ?? throw new InvalidOperationException("No context to inflate in");
            var inflater = LayoutInflater.From(context).CloneInContext(context);
            inflater.Factory2 = new MvxBindingLayoutInflaterFactory(this, inflater);
            return inflater.Inflate(resourceId, viewGroup, attachToRoot);
        }
    }

    // Creates each view of a layout and binds it as its MvxBind attribute says.
    public class MvxBindingLayoutInflaterFactory : Java.Lang.Object, LayoutInflater.IFactory2
    {
        readonly MvxBindingContext _bindingContext;
        readonly LayoutInflater _inflater;

        public MvxBindingLayoutInflaterFactory(MvxBindingContext bindingContext, LayoutInflater inflater)
        {
            _bindingContext = bindingContext;
            _inflater = inflater;
        }

        public View OnCreateView(View parent, string name, Context context, IAttributeSet attrs) => OnCreateView(name, context, attrs);

        public View OnCreateView(string name, Context context, IAttributeSet attrs)
        {
            var view = _inflater.CreateView(name, null, attrs);
            var bind = MvxAttributeHelpers.ReadString(attrs, "MvxBind");
            if (view != null && !string.IsNullOrWhiteSpace(bind)) _bindingContext.Bind(view, bind);
            return view;
        }
    }

    public static class MvxAttributeHelpers
    {
        // The value of an attribute by its local name, whatever its namespace prefix ("local:MvxBind").
        public static string ReadString(IAttributeSet attrs, string name)
        {
            var i = IndexOf(attrs, name);
            return i < 0 ? null : attrs.GetAttributeValue(i);
        }

        // A resource attribute such as local:MvxItemTemplate="@layout/item", as its resource id.
        public static int ReadResourceId(IAttributeSet attrs, string name)
        {
            var i = IndexOf(attrs, name);
            return i < 0 ? 0 : attrs.GetAttributeResourceValue(i, 0);
        }

        static int IndexOf(IAttributeSet attrs, string name)
        {
            if (attrs == null) return -1;
            for (var i = 0; i < attrs.AttributeCount; i++)
            {
                var n = attrs.GetAttributeName(i);
                if (n == name || n.EndsWith(":" + name)) return i;
            }
            return -1;
        }
    }

    public static class MvxBindingInflateExtensions
    {
        public static View BindingInflate(this IMvxAndroidBindingContextOwner owner, int resourceId, ViewGroup viewGroup, bool attachToRoot)
            => ((IMvxAndroidBindingContext)owner.BindingContext).BindingInflate(resourceId, viewGroup, attachToRoot);

        public static View BindingInflate(this IMvxAndroidBindingContextOwner owner, int resourceId, ViewGroup viewGroup)
            => owner.BindingInflate(resourceId, viewGroup, viewGroup != null);
    }
}
