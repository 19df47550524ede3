// Stand-in for MvvmCross's bound list view and list adapter (MvvmCross.Binding.Droid.Views).
using System;
using System.Collections;
using System.Collections.Specialized;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Input;
using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;
using MvvmCross.Binding.Droid.BindingContext;

namespace MvvmCross.Binding.Droid.Views
{
    public interface IMvxAdapter
    {
        IEnumerable ItemsSource { get; set; }
        int ItemTemplateId { get; set; }
        object GetRawItem(int position);
    }

    // Item views are inflated from ItemTemplateId and bound to their item; a recycled view is rebound.
    public class MvxAdapter : BaseAdapter, IMvxAdapter
    {
        readonly ConditionalWeakTable<View, Tuple<MvxAndroidBindingContext, int>> _itemContexts = new ConditionalWeakTable<View, Tuple<MvxAndroidBindingContext, int>>();
        IEnumerable _itemsSource;

        public MvxAdapter(Context context) : this(context, new MvxAndroidBindingContext(context))
        {
        }

        public MvxAdapter(Context context, IMvxAndroidBindingContext bindingContext)
        {
            Context = context;
            BindingContext = bindingContext;
        }

        protected Context Context { get; }
        protected IMvxAndroidBindingContext BindingContext { get; }
        public int ItemTemplateId { get; set; }

        public virtual IEnumerable ItemsSource
        {
            get => _itemsSource;
            set
            {
                if (ReferenceEquals(_itemsSource, value)) return;
                if (_itemsSource is INotifyCollectionChanged old) old.CollectionChanged -= OnItemsSourceCollectionChanged;
                _itemsSource = value;
                if (_itemsSource is INotifyCollectionChanged now) now.CollectionChanged += OnItemsSourceCollectionChanged;
                NotifyDataSetChanged();
            }
        }

        void OnItemsSourceCollectionChanged(object sender, NotifyCollectionChangedEventArgs e) => NotifyDataSetChanged();

        public override int Count => _itemsSource?.Cast<object>().Count() ?? 0;

        public virtual object GetRawItem(int position) => _itemsSource?.Cast<object>().ElementAtOrDefault(position);


        public override long GetItemId(int position) => position;

        public override View GetView(int position, View convertView, ViewGroup parent)
            => GetBindableView(convertView, GetRawItem(position), parent, ItemTemplateId);

        /// <summary>
        /// A template id of 0 is inflated like any other id in this stub, whereas MvvmCross's
        /// MvxAdapter shows the item's ToString() in a simple text view when no template is set.
        /// </summary>
        protected virtual View GetBindableView(View convertView, object dataContext, ViewGroup parent, int templateId)
        {
            if (convertView != null && _itemContexts.TryGetValue(convertView, out var existing) && existing.Item2 == templateId)
            {
                existing.Item1.DataContext = dataContext;
                return convertView;
            }
            var itemContext = new MvxAndroidBindingContext(() => Context ?? parent?.Context, dataContext);
            var view = itemContext.BindingInflate(templateId, parent, false);
            _itemContexts.AddOrUpdate(view, Tuple.Create(itemContext, templateId));
            return view;
        }
    }

    public class MvxListView : ListView
    {
        public MvxListView(Context context, IAttributeSet attrs) : this(context, attrs, new MvxAdapter(context))
        {
        }

        public MvxListView(Context context, IAttributeSet attrs, IMvxAdapter adapter) : base(context, attrs)
        {
            var templateId = MvxAttributeHelpers.ReadResourceId(attrs, "MvxItemTemplate");
            if (adapter != null)
            {
                adapter.ItemTemplateId = templateId;
                Adapter = adapter;
            }
            base.ItemClick += OnItemClick;
        }

        public new IMvxAdapter Adapter
        {
            get => base.Adapter as IMvxAdapter;
            set
            {
                var items = (base.Adapter as IMvxAdapter)?.ItemsSource;
                base.Adapter = (IListAdapter)value;
                if (value != null && value.ItemsSource == null && items != null) value.ItemsSource = items;
            }
        }

        public IEnumerable ItemsSource
        {
            get => Adapter?.ItemsSource;
            set => Adapter.ItemsSource = value;
        }

        public new ICommand ItemClick { get; set; }

        void OnItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            var item = Adapter?.GetRawItem(e.Position);
            if (ItemClick != null && ItemClick.CanExecute(item)) ItemClick.Execute(item);
        }
    }
}
