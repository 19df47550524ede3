// Stand-in for AndroidX.RecyclerView.Widget: a recycler view that asks its adapter for one view holder per item.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Graphics;
using Android.Util;
using Android.Views;

namespace AndroidX.RecyclerView.Widget
{
    public class RecyclerView : ViewGroup
    {
        Adapter _adapter;
        LayoutManager _layout;
        readonly Observer _observer;
        readonly List<ViewHolder> _holders = new List<ViewHolder>();
        readonly List<ItemDecoration> _decorations = new List<ItemDecoration>();

        public RecyclerView(Context context, IAttributeSet attrs) : this(context, attrs, 0) { }
        public RecyclerView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { _observer = new Observer(this); }

        public bool HasFixedSize { get; set; }
        public ItemAnimator Animator { get; private set; }
        public void SetItemAnimator(ItemAnimator animator) => Animator = animator;
        /// <summary>
        /// Decorations are only stored: this stub never calls OnDrawOver, whereas AndroidX calls it
        /// on each decoration after drawing the children.
        /// </summary>
        public void AddItemDecoration(ItemDecoration decor) => _decorations.Add(decor);
        public LayoutManager GetLayoutManager() => _layout;
        public void SetLayoutManager(LayoutManager layout) { _layout = layout; Populate(); }
        public Adapter GetAdapter() => _adapter;

        /// <summary>Setting an adapter builds and binds one view holder per item.</summary>
        public virtual void SetAdapter(Adapter adapter)
        {
            _adapter?.UnregisterAdapterDataObserver(_observer);
            foreach (var h in _holders) _adapter?.OnViewRecycled(h);
            _holders.Clear();
            RemoveAllViews();
            _adapter = adapter;
            _adapter?.RegisterAdapterDataObserver(_observer);
            Populate();
        }

        protected override ViewGroup.LayoutParams GenerateDefaultLayoutParams() => new LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.WrapContent);
        public override ViewGroup.LayoutParams GenerateLayoutParams(IAttributeSet attrs) => new LayoutParams(Context, attrs);

        /// <summary>Lays the items out again: holders of the same view type are bound anew, others are created.</summary>
        void Populate()
        {
            // Unlike AndroidX, which creates and binds only the holders its layout manager places
            // on screen during a layout pass, this builds and binds a holder for every item at
            // once. Holders from the previous pass are reused by view type, and any left over are
            // passed to OnViewRecycled.
            var pool = _holders.GroupBy(h => h.ItemViewType).ToDictionary(g => g.Key, g => new Stack<ViewHolder>(g));
            _holders.Clear();
            RemoveAllViews();
            if (_adapter == null) return;
            int n = _adapter.ItemCount;
            for (int i = 0; i < n; i++)
            {
                int type = _adapter.GetItemViewType(i);
                var h = pool.TryGetValue(type, out var s) && s.Count > 0 ? s.Pop() : _adapter.CreateViewHolder(this, type);
                h.ItemViewType = type;
                h.AdapterPosition = i;
                _adapter.OnBindViewHolder(h, i);
                if (!(h.ItemView.LayoutParameters is LayoutParams)) h.ItemView.LayoutParameters = new LayoutParams(h.ItemView.LayoutParameters ?? GenerateDefaultLayoutParams());
                _holders.Add(h);
                AddView(h.ItemView);
            }
            foreach (var rest in pool.Values.SelectMany(x => x)) _adapter.OnViewRecycled(rest);
        }

        sealed class Observer : AdapterDataObserver
        {
            readonly RecyclerView _r;
            public Observer(RecyclerView r) { _r = r; }
            /// <summary>
            /// Repopulates at once on the calling thread, whereas AndroidX marks the data as
            /// changed and rebinds on the next layout pass.
            /// </summary>
            public override void OnChanged() => _r.Populate();
        }

        public abstract class AdapterDataObserver : Java.Lang.Object
        {
            public virtual void OnChanged() { }
        }

        public abstract class Adapter : Java.Lang.Object
        {
            readonly List<AdapterDataObserver> _observers = new List<AdapterDataObserver>();
            protected Adapter() { }

            public abstract int ItemCount { get; }
            public abstract ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType);
            public abstract void OnBindViewHolder(ViewHolder holder, int position);
            public virtual int GetItemViewType(int position) => 0;
            public virtual void OnViewRecycled(Java.Lang.Object holder) { }
            internal ViewHolder CreateViewHolder(ViewGroup parent, int viewType) => OnCreateViewHolder(parent, viewType);

            public void RegisterAdapterDataObserver(AdapterDataObserver observer) => _observers.Add(observer);
            public void UnregisterAdapterDataObserver(AdapterDataObserver observer) => _observers.Remove(observer);
            public void NotifyDataSetChanged() { foreach (var o in _observers.ToList()) o.OnChanged(); }
        }

        public abstract class ViewHolder : Java.Lang.Object
        {
            protected ViewHolder(View itemView) { ItemView = itemView ?? throw new ArgumentNullException(nameof(itemView)); }
            public View ItemView { get; }
            public int AdapterPosition { get; internal set; } = -1;
            public int ItemViewType { get; internal set; }
        }

        public new class LayoutParams : ViewGroup.MarginLayoutParams
        {
            public LayoutParams(int width, int height) : base(width, height) { }
            public LayoutParams(Context c, IAttributeSet attrs) : base(c, attrs) { }
            public LayoutParams(ViewGroup.LayoutParams source) : base(source) { }
        }

        public abstract class LayoutManager : Java.Lang.Object { }

        public abstract class ItemAnimator : Java.Lang.Object { }

        public class State : Java.Lang.Object { }

        public abstract class ItemDecoration : Java.Lang.Object
        {
            public virtual void OnDrawOver(Canvas c, RecyclerView parent, State state) { }
        }
    }

    public abstract class SimpleItemAnimator : RecyclerView.ItemAnimator
    {
        public bool SupportsChangeAnimations { get; set; } = true;
    }

    public class DefaultItemAnimator : SimpleItemAnimator { }

    public class LinearLayoutManager : RecyclerView.LayoutManager
    {
        public const int Vertical = 1;
        public LinearLayoutManager(Context context) : this(context, Vertical, false) { }
        public LinearLayoutManager(Context context, int orientation, bool reverseLayout) { Orientation = orientation; ReverseLayout = reverseLayout; }
        public int Orientation { get; set; }
        public bool ReverseLayout { get; set; }
    }
}
