/*
 * Adapts a bound collection to a RecyclerView whose row layout varies by position, as chosen by
 * ILayoutMapper. OnCreateViewHolder attaches one click handler per holder. OnBindViewHolder
 * records the holder's latest position in _positions and raises OnViewDataBound. The click handler
 * reads the holder's current data context and its stored position, so clicks stay correct after
 * holders are recycled.
 */
using System;
using System.Collections.Generic;
using Android.Views;
using AndroidX.RecyclerView.Widget;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Binding.Droid.BindingContext;
using MvvmCross.Droid.Support.V7.RecyclerView;

namespace AppCoreUI.Droid.Adapters
{
    /// <summary>
    /// Recycler adapter whose rows take the layout the mapper gives for their position, and which
    /// reports each bound and each clicked row.
    /// </summary>
    public class SimpleRecyclerAdapter : MvxRecyclerAdapter
    {
        private readonly ILayoutMapper _layoutMapper;
        /// <summary>
        /// Maps each holder to the position it was last bound to. An entry is overwritten on each
        /// bind and is never removed.
        /// </summary>
        private readonly Dictionary<RecyclerView.ViewHolder, int> _positions = new Dictionary<RecyclerView.ViewHolder, int>();

        /// <summary>
        /// The cast requires an Android binding context. Any other IMvxBindingContext throws
        /// InvalidCastException here.
        /// </summary>
        public SimpleRecyclerAdapter(IMvxBindingContext bindingContext, ILayoutMapper layoutMapper) : base((IMvxAndroidBindingContext)bindingContext)
        {
            _layoutMapper = layoutMapper;
        }

        public event EventHandler<RecyclerViewEventArgs> OnViewClicked;
        public event EventHandler<RecyclerViewEventArgs> OnViewDataBound;

        /// <summary>
        /// The view type is the row's layout id.
        /// </summary>
        public override int GetItemViewType(int position) => _layoutMapper.LayoutForPosition(position);

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            var holder = (MvxRecyclerViewHolder)base.OnCreateViewHolder(parent, viewType);
            // A holder clicked before any bind reports position -1. Data comes from the holder's
            // data context, not from a lookup by position.
            holder.Click += (sender, args) =>
                OnViewClicked?.Invoke(this, new RecyclerViewEventArgs(holder.DataContext, _positions.TryGetValue(holder, out var position) ? position : -1, holder.ItemView));
            return holder;
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            base.OnBindViewHolder(holder, position);
            // Replaces the earlier position when a reused holder is bound again. For example, a
            // holder moved from row 2 to row 9 then reports 9 on click.
            _positions[holder] = position;
            // Raised after the base bind, so the row view already shows the item's data.
            OnViewDataBound?.Invoke(this, new RecyclerViewEventArgs(GetItem(position), position, holder.ItemView));
        }

        public class RecyclerViewEventArgs : EventArgs
        {
            public RecyclerViewEventArgs(object data, int position, View view)
            {
                Data = data;
                Position = position;
                View = view;
            }

            public object Data { get; }
            public int Position { get; }
            public View View { get; }
        }
    }
}
