// Stand-in for Firebase (app, instance id, messaging): a per-install push token kept in the data folder, and messages the host delivers.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Android.Content;
using Android.Emulation;

namespace Firebase
{
    public class FirebaseApp : Java.Lang.Object
    {
        FirebaseApp(Context context) { ApplicationContext = context; }
        public Context ApplicationContext { get; }
        public static FirebaseApp Instance { get; private set; }
        public static FirebaseApp InitializeApp(Context context) => Instance ?? (Instance = new FirebaseApp(context.ApplicationContext ?? context));
    }
}

namespace Firebase.Iid
{
    public interface IInstanceIdResult : Android.Runtime.IJavaObject
    {
        string Id { get; }
        string Token { get; }
    }

    public class FirebaseInstanceId : Java.Lang.Object
    {
        FirebaseInstanceId() { }
        public static FirebaseInstanceId Instance { get; } = new FirebaseInstanceId();

        static ISharedPreferences Prefs => Device.AppContext.GetSharedPreferences("com.google.android.gms.appid", FileCreationMode.Private);

        /// <summary>The install's id and push token, made on first use and kept in the app's preferences.</summary>
        public Android.Gms.Tasks.Task GetInstanceId() => new Android.Gms.Tasks.CompletionTask(Task.Run<Java.Lang.Object>(() =>
        {
            var prefs = Prefs;
            lock (prefs)
            {
                if (prefs.GetString("id", null) == null) NewToken();
                return new Result(prefs.GetString("id", null), prefs.GetString("token", null));
            }
        }));

        /// <summary>A new push token for the install, as Firebase issues when it rotates one; kept in place of the old.</summary>
        internal string NewToken()
        {
            var prefs = Prefs;
            lock (prefs)
            {
                var id = prefs.GetString("id", null) ?? Guid.NewGuid().ToString("N").Substring(0, 11);
                var token = id + ":" + Guid.NewGuid().ToString("N");
                prefs.Edit().PutString("id", id).PutString("token", token).Commit();
                return token;
            }
        }

        sealed class Result : Java.Lang.Object, IInstanceIdResult
        {
            public Result(string id, string token) { Id = id; Token = token; }
            public string Id { get; }
            public string Token { get; }
        }
    }
}

namespace Firebase.Messaging
{
    public class RemoteMessage : Java.Lang.Object
    {
        public RemoteMessage(IDictionary<string, string> data) { Data = new Dictionary<string, string>(data); }
        public IDictionary<string, string> Data { get; }
    }

    public class FirebaseMessagingService : Android.App.Service
    {
        public FirebaseMessagingService() { }
        public virtual void OnMessageReceived(RemoteMessage message) { }
        public virtual void OnNewToken(string token) { }
    }
}
