/*
 * Android service that receives Firebase Cloud Messaging events. After the base class has handled
 * them, it passes message data and refreshed push tokens to the FlyBuy service.
 */
using Android.App;
using AppCore.Services;
using Firebase.Messaging;
using MvvmCross.Platform;

namespace AppCoreUI.Droid.Firebase
{
    [Service]
    [IntentFilter(new[] { "com.google.firebase.MESSAGING_EVENT" })]
    public class AppFirebaseMessagingService : FirebaseMessagingService
    {
        private readonly IFlyBuyService _flyBuyService;

        public AppFirebaseMessagingService()
        {
            // Resolved when Android creates the service, so IFlyBuyService must already be
            // registered in the Mvx container by then.
            _flyBuyService = Mvx.Resolve<IFlyBuyService>();
        }

        public override void OnMessageReceived(RemoteMessage message)
        {
            base.OnMessageReceived(message);
            _flyBuyService.OnMessageReceived(message.Data);
        }

        public override void OnNewToken(string token)
        {
            base.OnNewToken(token);
            _flyBuyService.OnNewPushToken(token);
        }
    }
}
