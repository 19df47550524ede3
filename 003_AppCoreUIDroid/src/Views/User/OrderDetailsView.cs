using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using Android.OS;
using Android.Views;
using Android.Widget;
using AppCore.Extensions;
using AppCore.ViewModels.User;
using AppCoreUI.Droid.Dialogs;
using AppCoreUI.Droid.Views.Checkout;
using AppCoreUI.DroidResources;
using OloApiClient.Entities;

namespace AppCoreUI.Droid.Views.User
{
    /// <summary>
    /// One placed order, opened from the home screen's pending-order item. A pending curbside
    /// order not yet tracked starts curbside tracking once loaded.
    /// </summary>
    public class OrderDetailsView : OrderDisplayViewBase
    {
        protected override int LayoutId => Resource.Layout.User_OrderDetails;

        public OrderDetailsViewModel ViewModel => (OrderDetailsViewModel) base.ViewModel;

        public override void OnViewCreated(View view, Bundle savedInstanceState)
        {
            base.OnViewCreated(view, savedInstanceState);
            ViewModel.PropertyChanged += OnInputPropertyChanged;
        }

        public override void OnDestroyView()
        {
            ViewModel.PropertyChanged -= OnInputPropertyChanged;
            base.OnDestroyView();
        }

        protected override void OnLoadingComplete()
        {
            base.OnLoadingComplete();

            var order = ViewModel.Order;
            if (order == null) return;

            Title = order.VendorName;
            // The order and its restaurant may load after the view was created.
            View.FindViewById<ImageView>(Resource.Id.checkin_tutorial).ContentDescription = ViewModel.Restaurant.GetAboutManualFire(ViewModel.Language);

            if (ViewModel.SupportsCurbside && order.Status == OrderState.Pending && !ViewModel.StateManager.OrderIdsPendingCheckIn.Contains(order.OloId))
                Task.Run(StartFlyBuyCurbsideTracking);
        }

        // A name or password the view model clears is cleared in the dialog that asked for it.
        private void OnInputPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            var tag = e.PropertyName == nameof(ViewModel.FavoriteName) && string.IsNullOrEmpty(ViewModel.FavoriteName) ? "SaveFavoriteDialogFragment"
                    : e.PropertyName == nameof(ViewModel.Password) && string.IsNullOrEmpty(ViewModel.Password) ? "CreateAccountDialogFragment" : null;

            if (tag != null && FragmentManager?.FindFragmentByTag(tag) is TextInputDialogFragment dialog)
                dialog.InputText = string.Empty;
        }
    }
}
