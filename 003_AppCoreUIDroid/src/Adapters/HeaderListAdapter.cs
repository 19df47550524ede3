/*
 * Shifts a bound list down by one row so that position 0 shows a header bound to the page's view
 * model. Count adds one, GetRawItem subtracts one, and GetView chooses the header layout or the
 * item layout. Item rows share click handling through _itemsByContainer. A handler is attached
 * once per container view and reads the item stored for that container at click time, so a
 * recycled view runs the command with the item it currently shows.
 */
using System.Collections.Generic;
using System.Windows.Input;
using Android.Content;
using Android.Graphics;
using Android.Views;
using AppCore.ViewModels.Base;
using MvvmCross.Binding.Droid.BindingContext;
using MvvmCross.Binding.Droid.Views;

namespace AppCoreUI.Droid.Adapters
{
    /// <summary>
    /// List adapter with a header row bound to the page's view model above the item rows. Each
    /// row's container gets the base colour and runs the selection command with its item.
    /// </summary>
    public class HeaderListAdapter : MvxAdapter
    {
        private readonly int _itemLayoutId;
        private readonly int _itemContainerId;
        private readonly Color _baseColor;
        private readonly int _headerLayoutId;
        private readonly ViewModelBase _viewModel;
        private readonly ICommand _itemSelectedCommand;
        /// <summary>
        /// Maps each row container to the item it shows now. A container being present as a key
        /// also marks that it already has a click handler.
        /// </summary>
        private readonly Dictionary<View, object> _itemsByContainer = new Dictionary<View, object>();

        public HeaderListAdapter(Context context, IMvxAndroidBindingContext bindingContext, int itemLayoutId, int itemContainerId, Color baseColor, int headerLayoutId, ViewModelBase viewModel, ICommand itemSelectedCommand)
            : base(context, bindingContext)
        {
            _itemLayoutId = itemLayoutId;
            _itemContainerId = itemContainerId;
            _baseColor = baseColor;
            _headerLayoutId = headerLayoutId;
            _viewModel = viewModel;
            _itemSelectedCommand = itemSelectedCommand;
            ItemTemplateId = itemLayoutId;
        }

        /// <summary>
        /// Adds one row for the header. With three items, Count is 4 and positions 1 to 3 show
        /// items 0 to 2.
        /// </summary>
        public override int Count => base.Count + 1;

        /// <summary>
        /// Position 0 is the header, which stands for no item.
        /// </summary>
        public override object GetRawItem(int position) => position == 0 ? null : base.GetRawItem(position - 1);

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            if (position == 0)
            {
                // The header is bound to the view model, not to an item.
                return GetBindableView(convertView, _viewModel, parent, _headerLayoutId);
            }

            // GetRawItem already shifts the position: position 1 returns item 0.
            var item = GetRawItem(position);
            var view = GetBindableView(convertView, item, parent, _itemLayoutId);
            // If the row has no child with that id, the whole row becomes the click target.
            var container = view.FindViewById(_itemContainerId) ?? view;

            // Only a container seen for the first time gets the colour and the handler. Otherwise
            // a recycled view would collect handlers and run the command several times per click.
            if (!_itemsByContainer.ContainsKey(container))
            {
                container.SetBackgroundColor(_baseColor);
                container.Click += (sender, args) =>
                {
                    // The item is looked up at click time, not captured, so it follows the row's
                    // latest binding.
                    var selected = _itemsByContainer[container];
                    if (_itemSelectedCommand?.CanExecute(selected) == true)
                    {
                        _itemSelectedCommand.Execute(selected);
                    }
                };
            }

            // This runs on every call, for known containers too, so that a click always points at
            // the item shown now.
            _itemsByContainer[container] = item;
            return view;
        }
    }
}
