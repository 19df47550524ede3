using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using Android.Graphics;
using Android.Runtime;
using Android.Views;
using Android.Views.Accessibility;
using Android.Widget;
using AppCore.Logging;
using AppCore.Services;
using AppCoreUI.Droid;
using AppCoreUI.Droid.Accessibility;
using AppCoreUI.Droid.CurbsideSupport;
using AppCoreUI.Droid.Extensions;
using AppCoreUI.Droid.Firebase;
using AppCoreUI.DroidResources;
using Firebase.Messaging;
using FlybuySdk;
using FlybuySdk.Api;
using MvvmCross.Binding.Bindings.Target.Construction;
using MvvmCross.Platform;
using MvvmCross.Platform.Converters;
using OloApiClient.Entities;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The UI part on the platform stand-in: the app's Setup runs on a fresh container before each test.
    /// </summary>
    [Collection("Mvx")]
    public class AppCoreUITests
    {
        static readonly OloApp App = CreateApp();

        static OloApp CreateApp()
        {
            var app = new OloApp(IntPtr.Zero, JniHandleOwnership.DoNotTransfer);
            app.OnCreate();
            return app;
        }

        public AppCoreUITests()
        {
            Mvx.Reset();
            CurbsideStore.Load(Path.Combine(AppContext.BaseDirectory, "flybuy-data.json"));
            new SelmeVex.Droid.Setup(App.ApplicationContext).Initialize();
        }

        static IMvxValueConverter Converter(string name) => Mvx.Resolve<IMvxValueConverterRegistry>().Find(name);

        [Fact]
        public void CancelledDeliveryGivesTheCancelDrawableTintedWithBodyText()
        {
            var drawable = (Android.Graphics.Drawables.Drawable)Converter("DispatchStateToDrawable").Convert(DeliveryState.Cancelled, typeof(object), null, null);

            Assert.Equal("state_cancel", drawable.ResourceName);
            Assert.Equal(App.GetThemeColor(Resource.Attribute.olo_color_body_text).ToArgb(), drawable.TintColor);
        }

        [Fact]
        public void SubOptionsDescriptionColourFollowsTheFlag()
        {
            var converter = Converter("SubOptionsDescriptionColor");

            Assert.Equal(App.GetThemeColor(Resource.Attribute.olo_color_body_accent), converter.Convert(true, typeof(Color), null, null));
            Assert.Equal(App.GetThemeColor(Resource.Attribute.olo_color_body_text), converter.Convert(false, typeof(Color), null, null));
        }

        [Fact]
        public void IconPathResolvesToItsDrawableAndUnknownNamesToNothing()
        {
            var converter = Converter("IconPathToDrawable");

            Assert.Equal("menu_search", ((Android.Graphics.Drawables.Drawable)converter.Convert("menu_search.png", typeof(object), null, null)).ResourceName);
            Assert.Null(converter.Convert("no_such_icon.png", typeof(object), null, null));
        }

        [Fact]
        public void RestaurantCustomColourUsesItsOwnColourOrTheThemeAccent()
        {
            var converter = Converter("RestaurantCustomColor");

            Assert.Equal(Color.ParseColor("#336699"), converter.Convert(new Restaurant { CustomerMessageColor = "#336699" }, typeof(Color), null, null));
            Assert.Equal(App.GetThemeColor(Resource.Attribute.olo_color_body_accent), converter.Convert(new Restaurant(), typeof(Color), null, null));
        }

        [Fact]
        public void OrientationTargetSetsTheLayoutFromTheBoundValue()
        {
            var layout = new LinearLayout(App) { Orientation = Orientation.Horizontal };
            Assert.True(Mvx.Resolve<IMvxTargetBindingFactoryRegistry>().TryCreateBinding(layout, "Orientation", out var binding));

            binding.SetValue(Orientation.Vertical);
            binding.SetValue(null);

            Assert.Equal(Orientation.Vertical, layout.Orientation);
        }

        [Fact]
        public void GroupIsReadAsOneDescriptionThenDecorated()
        {
            var group = new LinearLayout(App);
            group.AddView(new TextView(App) { Text = "Burger" });
            group.AddView(new TextView(App) { Text = "5.99" });
            group.AddView(new TextView(App) { Text = "hidden", Visibility = ViewStates.Gone });
            var info = new AccessibilityNodeInfo();

            new ViewAccessibilityDelegate(new PrependDecorator("Special: ", new AppendDecorator("tap to add", new SelectedDecorator(true, new ButtonTypeDecorator()))))
                .OnInitializeAccessibilityNodeInfo(group, info);

            Assert.Equal("Special: Burger, 5.99 tap to add", info.ContentDescription);
            Assert.True(info.Selected);
            Assert.Equal("android.widget.Button", info.ClassName);
        }

        [Fact]
        public async Task ClaimingARedemptionCodeReturnsTheNewCustomersTokenAndTheOrderId()
        {
            var payload = await new FlyBuyService(Mvx.Resolve<ILogger>()).ClaimRedemptionCodeAsync("HX7Q2P", null);

            Assert.Equal("58231774", payload.OrderId);
            Assert.Equal(CurbsideStore.Current.Customers.Find(c => c.Name == "Sam Ortiz").ApiToken, payload.FlyBuyCustomerToken);
        }

        [Fact]
        public async Task UnknownRedemptionCodeGivesNoPayload()
        {
            Assert.Null(await new FlyBuyService(Mvx.Resolve<ILogger>()).ClaimRedemptionCodeAsync("NOPE00", null));
        }

        [Fact]
        public void MessagingServiceForwardsTheTokenAndAnOrderMessage()
        {
            var service = new AppFirebaseMessagingService();

            service.OnNewToken("device-token-1");
            service.OnMessageReceived(new RemoteMessage(new Dictionary<string, string>
            {
                { "message_source", "flybuy" }, { "order_id", "502" }, { "order_state", "completed" }, { "customer_state", "completed" }
            }));

            Assert.Equal("device-token-1", FlyBuyApi.INSTANCE.getPushToken());
            Assert.Equal("completed", CurbsideStore.Current.Orders.Find(o => o.Id == 502).State);
        }
    }
}
