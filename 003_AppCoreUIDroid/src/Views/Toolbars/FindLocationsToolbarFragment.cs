/*
 * Toolbar for the find-locations screen. It has a search view whose text feeds the view model's
 * Address and whose submit runs SearchByAddressCommand, and a list/map tab bar that sets the view
 * model's LocationViewType. While the view model is searching by location, a search waits on
 * PropertyChanged until IsSearchingByLocation turns false. Each resume searches again for a
 * non-blank query and reselects the tab if it disagrees with the view model. Each tab's selected
 * state for accessibility is held in a SelectedDecorator that is attached through an accessibility
 * delegate.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using Android.OS;
using Android.Views;
using Android.Views.Accessibility;
using Android.Widget;
using AppCore.ViewModels.Vendor;
using AppCoreUI.Droid.Accessibility;
using AppCoreUI.Droid.Extensions;
using Google.Android.Material.Tabs;
using MvvmCross.Droid.Shared.Attributes;
using MvvmCross.Droid.Shared.Fragments;
using AppCoreUI.DroidResources;

namespace AppCoreUI.Droid.Views.Toolbars
{
    public class FindLocationsToolbarFragment : OloFragmentBase
    {
        /// <summary>
        /// These must match the tab order in the layout; OnTabSelected also hard-codes 0 for the
        /// list tab.
        /// </summary>
        private const int ListTabIndex = 0;
        private const int MapTabIndex = 1;

        private SearchView _search;
        private EditText _searchViewEditText;
        private TabLayout _tabs;
        private SelectedDecorator _listSelectedDecorator;
        private SelectedDecorator _mapSelectedDecorator;
        private ViewGroup _listTab;
        private ViewGroup _mapTab;

        /// <summary>
        /// The as cast yields null for another view model type, and members below use it without
        /// checks.
        /// </summary>
        private AppCore.ViewModels.Vendor.FindLocationsViewModelBase ViewModel => base.ViewModel as AppCore.ViewModels.Vendor.FindLocationsViewModelBase;

        protected override int LayoutId => Resource.Layout.Vendor_FindLocations_Toolbar;

        /// <summary>
        /// Example: tab 0 selected while the view model holds Map gives true; any other tab
        /// position, such as none selected, gives false.
        /// </summary>
        private bool TabsOutOfSync => _tabs.SelectedTabPosition == ListTabIndex && ViewModel.LocationViewType == LocationViewType.Map ||
                                      _tabs.SelectedTabPosition == MapTabIndex && ViewModel.LocationViewType == LocationViewType.List;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = base.OnCreateView(inflater, container, savedInstanceState);

            _search = view.FindViewById<SearchView>(Resource.Id.SearchLocations);
            _search.SubmitButtonEnabled = true;
            _search.SetQueryHint(GetLanguage("FindLocations_SearchBar_Placeholder"));
            _search.QueryTextSubmit += OnQueryTextSubmitted;
            _search.QueryTextChange += OnQueryTextChange;
            // Null when the search view has no EditText inside; the ADA label then stays unlinked
            // and SetAdaFocusOnSearchInput does nothing.
            _searchViewEditText = FindEditTextField(_search);
            if (_searchViewEditText != null)
            {
                view.FindViewById(Resource.Id.SearchLocationsAdaLabel).LabelFor = _searchViewEditText.Id;
            }

            _tabs = view.FindViewById<TabLayout>(Resource.Id.LocationTabs);
            _tabs.TabSelected += OnTabSelected;

            _listTab = _tabs.GetTabAt(ListTabIndex).CustomView as ViewGroup;
            _listTab.FindViewById<ImageView>(Resource.Id.Image).SetImageResource(Resource.Drawable.list);
            _listTab.FindViewById<TextView>(Resource.Id.Title).Text = GetLanguage("FindLocations_List_Label");
            // The list decorator starts selected and the map one unselected; OnTabSelected keeps
            // them in step afterwards.
            _listSelectedDecorator = new SelectedDecorator(true, new ButtonTypeDecorator());
            _listTab.SetAccessibilityDelegate(new ViewAccessibilityDelegate(_listSelectedDecorator));

            _mapTab = _tabs.GetTabAt(MapTabIndex).CustomView as ViewGroup;
            _mapTab.FindViewById<ImageView>(Resource.Id.Image).SetImageResource(Resource.Drawable.map);
            _mapTab.FindViewById<TextView>(Resource.Id.Title).Text = GetLanguage("FindLocations_Map_Label");
            _mapSelectedDecorator = new SelectedDecorator(false, new ButtonTypeDecorator());
            _mapTab.SetAccessibilityDelegate(new ViewAccessibilityDelegate(_mapSelectedDecorator));

            return view;
        }

        public override void OnResume()
        {
            base.OnResume();

            // Whitespace-only or empty queries are not searched again on resume.
            if (!string.IsNullOrWhiteSpace(_search.Query))
            {
                ExecuteSearch();
            }

            if (TabsOutOfSync)
            {
                // Selecting the tab raises OnTabSelected, which executes
                // SetLocationViewTypeCommand with the type the view model already holds.
                _tabs.GetTabAt(ViewModel.LocationViewType == LocationViewType.List ? ListTabIndex : MapTabIndex).Select();
            }
        }

        public override void OnDestroyView()
        {
            // Removed here because they are added in OnCreateView. A recreated view subscribes
            // again, and its resume searches again for a query still waiting on the location.
            _search.QueryTextSubmit -= OnQueryTextSubmitted;
            _search.QueryTextChange -= OnQueryTextChange;
            _tabs.TabSelected -= OnTabSelected;
            ViewModel.PropertyChanged -= OnViewModelPropertyChanged;
            base.OnDestroyView();
        }

        public void SetAdaFocusOnSearchInput()
        {
            _searchViewEditText?.SetAdaFocus();
        }

        private void OnTabSelected(object sender, TabLayout.TabSelectedEventArgs e)
        {
            // list tab index is 0, map tab index is 1
            var viewType = LocationViewType.Map;
            // Any position other than 0 is treated as the map tab.
            var selectedTab = _mapTab;
            if (e.Tab.Position == 0)
            {
                viewType = LocationViewType.List;
                selectedTab = _listTab;
            }

            ViewModel.SetLocationViewTypeCommand.Execute(viewType);
            _listSelectedDecorator.IsSelected = viewType == LocationViewType.List;
            _mapSelectedDecorator.IsSelected = viewType == LocationViewType.Map;
            // Accessibility focus is requested at once; 200 ms later, on the UI thread, a
            // ViewFocused event is sent if focus did not land. Activity is captured first so the
            // background task does not read it off the UI thread, and a null activity skips the
            // retry.
            selectedTab.SendAccessibilityEvent(EventTypes.ViewAccessibilityFocused);
            var activity = Activity;
            Task.Run(async () =>
            {
                await Task.Delay(200);
                activity?.RunOnUiThread(() =>
                {
                    if (!selectedTab.IsAccessibilityFocused)
                    {
                        selectedTab.SendAccessibilityEvent(EventTypes.ViewFocused);
                    }
                });
            });
        }

        private void OnQueryTextSubmitted(object sender, SearchView.QueryTextSubmitEventArgs e)
        {
            ExecuteSearch();
        }

        private void OnQueryTextChange(object sender, SearchView.QueryTextChangeEventArgs e)
        {
            // Every keystroke updates Address; the search itself runs only on submit or resume.
            ViewModel.Address = e.NewText;
        }

        private void ExecuteSearch()
        {
            // To obtain the current location of the user we must wait until the IsSearchingByLocation flag is reset
            // before executing SearchByAddress command. In order to achieve this we subscribe to the ViewModel's
            // propertyChanged event which triggers everytime a property in it changes.
            if (ViewModel.IsSearchingByLocation)
            {
                // Removing before adding leaves one subscription however often this runs while
                // waiting, so one search runs when the flag clears.
                ViewModel.PropertyChanged -= OnViewModelPropertyChanged;
                ViewModel.PropertyChanged += OnViewModelPropertyChanged;
            }
            else
            {
                ViewModel.SearchByAddressCommand.Execute(null);
            }
        }

        private void OnViewModelPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Other property changes are ignored. The handler unsubscribes before calling
            // ExecuteSearch, which subscribes again if the flag is set once more.
            if (e.PropertyName == nameof(ViewModel.IsSearchingByLocation) && !ViewModel.IsSearchingByLocation)
            {
                ViewModel.PropertyChanged -= OnViewModelPropertyChanged;
                ExecuteSearch();
            }
        }

        private EditText FindEditTextField(ViewGroup parent)
        {
            // Depth-first in child order: an EditText nested in an earlier child is returned
            // before later siblings are checked.
            int count = parent.ChildCount;
            for (int index = 0; index < count; index++)
            {
                var view = parent.GetChildAt(index);
                if (view is EditText)
                {
                    return (EditText)view;
                }
                if (view is ViewGroup)
                {
                    var editText = FindEditTextField((ViewGroup)view);
                    if (editText != null)
                    {
                        return editText;
                    }
                }
            }

            return null;
        }
    }
}
