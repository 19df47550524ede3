// Stand-in for MvvmCross's bound recycler view and its adapter (MvvmCross.Droid.Support.V7.RecyclerView).
using System;
using System.Collections;
using System.Collections.Specialized;
using System.Linq;
using System.Windows.Input;
using Android.Content;
using Android.Util;
using Android.Views;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Binding.Droid.BindingContext;

namespace MvvmCross.Droid.Support.V7.RecyclerView
{
    public interface IMvxRecyclerAdapter
    {
        IEnumerable ItemsSource { get; set; }
        int ItemTemplateId { get; set; }
        ICommand ItemClick { get; set; }
    }

    // A view holder that owns the binding context of its item view.
    public class MvxRecyclerViewHolder : global::AndroidX.RecyclerView.Widget.RecyclerView.ViewHolder, IMvxAndroidBindingContextOwner
    {
        public MvxRecyclerViewHolder(View itemView, IMvxAndroidBindingContext context) : base(itemView)
        {
            BindingContext = context;
        }

        public IMvxBindingContext BindingContext { get; set; }

        public object DataContext
        {
            get => BindingContext.DataContext;
            set => BindingContext.DataContext = value;
        }

        public event EventHandler Click;

        internal void OnClick() => Click?.Invoke(this, EventArgs.Empty);
    }

    // Item views are inflated from the layout that GetItemViewType gives (ItemTemplateId unless overridden).
    public class MvxRecyclerAdapter : global::AndroidX.RecyclerView.Widget.RecyclerView.Adapter, IMvxRecyclerAdapter
    {
        IEnumerable _itemsSource;

        public MvxRecyclerAdapter(IMvxAndroidBindingContext bindingContext)
        {
            BindingContext = bindingContext ?? new MvxAndroidBindingContext((Context)null);
        }

        protected IMvxAndroidBindingContext BindingContext { get; }
        public int ItemTemplateId { get; set; }
        public ICommand ItemClick { get; set; }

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

        /// <summary>
        /// In this stub every collection change, whatever its action, refreshes the whole list,
        /// whereas MvvmCross's MvxRecyclerAdapter turns adds, removes, moves and replaces into
        /// item-range notifications and refreshes everything only on a reset.
        /// </summary>
        void OnItemsSourceCollectionChanged(object sender, NotifyCollectionChangedEventArgs e) => NotifyDataSetChanged();

        public override int ItemCount => _itemsSource?.Cast<object>().Count() ?? 0;

        public virtual object GetItem(int position) => _itemsSource?.Cast<object>().ElementAtOrDefault(position);

        public override int GetItemViewType(int position) => ItemTemplateId;

        public override global::AndroidX.RecyclerView.Widget.RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            var itemContext = new MvxAndroidBindingContext(() => BindingContext.Context ?? parent.Context, BindingContext.DataContext);
            var view = InflateViewForHolder(parent, viewType, itemContext);
            var holder = new MvxRecyclerViewHolder(view, itemContext);
            view.Click += (s, e) => holder.OnClick();
            holder.Click += (s, e) => OnItemClick(holder);
            return holder;
        }

        protected virtual View InflateViewForHolder(ViewGroup parent, int viewType, IMvxAndroidBindingContext bindingContext)
            => bindingContext.BindingInflate(viewType, parent, false);

        protected virtual void OnItemClick(MvxRecyclerViewHolder holder)
        {
            var item = holder.DataContext;
            if (ItemClick != null && ItemClick.CanExecute(item)) ItemClick.Execute(item);
        }

        public override void OnBindViewHolder(global::AndroidX.RecyclerView.Widget.RecyclerView.ViewHolder holder, int position)
            => ((MvxRecyclerViewHolder)holder).DataContext = GetItem(position);
    }

    public class MvxRecyclerView : global::AndroidX.RecyclerView.Widget.RecyclerView
    {
        public MvxRecyclerView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            var adapter = new MvxRecyclerAdapter(new MvxAndroidBindingContext(context));
            adapter.ItemTemplateId = MvxAttributeHelpers.ReadResourceId(attrs, "MvxItemTemplate");
            Adapter = adapter;
        }

        // Setting another adapter keeps the template id and items of the one before.
        public new IMvxRecyclerAdapter Adapter
        {
            get => GetAdapter() as IMvxRecyclerAdapter;
            set
            {
                var previous = Adapter;
                if (value != null && previous != null)
                {
                    if (value.ItemTemplateId == 0) value.ItemTemplateId = previous.ItemTemplateId;
                    if (value.ItemsSource == null) value.ItemsSource = previous.ItemsSource;
                    if (value.ItemClick == null) value.ItemClick = previous.ItemClick;
                }
                SetAdapter((global::AndroidX.RecyclerView.Widget.RecyclerView.Adapter)value);
            }
        }

        public IEnumerable ItemsSource
        {
            get => Adapter?.ItemsSource;
            set => Adapter.ItemsSource = value;
        }

        public ICommand ItemClick
        {
            get => Adapter?.ItemClick;
            set => Adapter.ItemClick = value;
        }
    }
}
