/*
 * Lists a category's products in a recycler view followed by one footer row. The adapter is
 * created once in OnCreate with this fragment as its layout mapper. When loading completes, the
 * title comes from the category name and the item source is the products plus a footer marker. The
 * footer uses the disclaimers layout when the view model has disclaimers and the empty footer
 * otherwise, and a bound disclaimer footer is filled with legend and disclaimers. Clicks on
 * products run SelectProductCommand.
 */
using System;
using MvvmCross.Binding.Droid.BindingContext;
using MvvmCross.Droid.Shared.Attributes;
using MvvmCross.Platform;
using MvvmCross.Plugins.Visibility;
using MvvmCross.Droid.Support.V7.RecyclerView;
using AppCore;
using AppCore.ViewModels.Vendor;
using AppCoreUI.Droid.Adapters;
using AppCoreUI.Droid.Decorators;
using AppCoreUI.Droid.Extensions;
using Android.OS;
using Android.Widget;
using Android.Views;
using AndroidX.RecyclerView.Widget;
using AppCoreUI.DroidResources;
using OloApiClient.Entities;
using System.Collections.Generic;
using System.Linq;
using DividerItemDecoration = AppCoreUI.Droid.Decorators.DividerItemDecoration;

namespace AppCoreUI.Droid.Views.Vendor
{
    public class CategoryView : FragmentBase, ILayoutMapper
    {
        private MvxRecyclerView _categoryList;
        private SimpleRecyclerAdapter _adapter;

        /// <summary>
        /// Starts as the empty footer; SetupCategories switches it to the disclaimer layout, and
        /// nothing in this class switches it back.
        /// </summary>
        private int _footerLayoutId = Resource.Layout.EmptyFooter;
        private int _disclaimerFooter = Resource.Layout.Vendor_LegendAndDisclaimers;

        protected override int LayoutId => Resource.Layout.Vendor_Category;

        public CategoryViewModel ViewModel => (CategoryViewModel) base.ViewModel;

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // Created per fragment instance, so it outlives view recreation; its handlers are
            // added in OnViewCreated and removed in OnDestroyView.
            _adapter = new SimpleRecyclerAdapter(BindingContext, this);
        }

        public override void OnViewCreated(View view, Bundle savedInstanceState)
        {
            base.OnViewCreated(view, savedInstanceState);

            _categoryList = view.FindViewById<MvxRecyclerView>(Resource.Id.CategoryList);
            _categoryList.SetItemAnimator(new DefaultItemAnimator { SupportsChangeAnimations = true });
            _categoryList.AddItemDecoration(new DividerItemDecoration(Activity));
            _categoryList.HasFixedSize = true;
            _categoryList.Adapter = _adapter;

            // Only sets a layout manager if none exists; OnLoadingComplete replaces it anyway.
            if (_categoryList.GetLayoutManager() == null)
            {
                _categoryList.SetLayoutManager(new LinearLayoutManager(Activity));
            }

            _adapter.OnViewClicked += OnAdapterViewClicked;
            _adapter.OnViewDataBound += OnAdapterViewDataBound;
        }
        
        protected override void OnLoadingComplete()
        {
            base.OnLoadingComplete();
            Title = ViewModel.Category.Name;
            _categoryList.SetLayoutManager(new LinearLayoutManager(Activity));
            SetupCategories();
        }

        public override void OnDestroyView()
        {
            base.OnDestroyView();            
            // Requests an optimized generation-1 collection, in which the runtime decides whether
            // collecting is worthwhile.
            GC.Collect(1, GCCollectionMode.Optimized);

            _adapter.OnViewClicked -= OnAdapterViewClicked;
            _adapter.OnViewDataBound -= OnAdapterViewDataBound;
        }

        public int LayoutForPosition(int position)
        {
            // The footer is always the last item; with three products plus the footer, positions
            // 0–2 are product rows and position 3 is the footer.
            if (position == _adapter.ItemCount - 1)
            {
                return _footerLayoutId;
            }
                
            return Resource.Layout.Vendor_Category_ProductItem;
        }

        private void OnAdapterViewClicked(object sender, SimpleRecyclerAdapter.RecyclerViewEventArgs e)
        {
            // The footer item is a boxed int, so clicks on it are ignored.
            if (e.Data is Product)
            {
                ViewModel.SelectProductCommand.Execute(e.Data);
            }
        }

        private void OnAdapterViewDataBound(object sender, SimpleRecyclerAdapter.RecyclerViewEventArgs e)
        {
            // True only for the last position, and only when SetupCategories chose the disclaimer
            // footer.
            if (LayoutForPosition(e.Position) == _disclaimerFooter)
            {
                (e.View as LinearLayout).SetLegendAndDisclaimers(ViewModel.HasDisclaimers, ViewModel.Configuration.ShowLegend, ViewModel.Disclaimers, GetLanguage("Disclaimer_Header_Label"));
            }
            // Nothing to do for Footer
        }

        private void SetupCategories()
        {
            // Null or empty Disclaimers keep the empty footer.
            if (ViewModel.Disclaimers != null && ViewModel.Disclaimers.Any())
                _footerLayoutId = _disclaimerFooter;

            var items = new List<object>();
            items.AddRange(ViewModel.Category.Products);
            // The footer's item is its layout id itself, appended as a placeholder row after the
            // products.
            items.Add(_footerLayoutId);
            _categoryList.ItemsSource = items;
        }
    }
}
