/*
 * Clears stale data on the first launch of the Android app, then finishes start-up. When the
 * private preference "fixed" is absent, it deletes four serialized data files from internal
 * storage and then sets that flag so later launches skip the deletion. It then runs base start-up,
 * stores this instance for AppContext and initializes the current-activity plugin.
 */
using System;
using Android.Runtime;
using Android.OS;
using Firebase;
using Android.Gms.Extensions;
using Android.App;
using Android.Content;
using Java.IO;
using Plugin.CurrentActivity;
using Android.Content.PM;
using Xamarin.Facebook;

namespace AppCoreUI.Droid
{
    [Application]
    public class OloApp : Application, FacebookSdk.IInitializeCallback
    {
        private static OloApp _appInstance;

        /// <summary>
        /// True on API level 23 (Android 6.0) or later.
        /// </summary>
        public static bool AtLeastMarshmallow { get { return (int)Build.VERSION.SdkInt >= 23; } }
        public static bool IsDeprecated { get { return !AtLeastMarshmallow; } }

        public OloApp(IntPtr handle, JniHandleOwnership ownerShip) : base(handle, ownerShip)
        {
        }

        public override void OnCreate()
        {
            try
            {
                ISharedPreferences prefs = ApplicationContext.GetSharedPreferences("google_bug_154855417", FileCreationMode.Private);
                // The flag is written only after every delete call returns, so if any step throws,
                // the catch logs it and the next launch retries. Deleting a missing file just
                // returns false.
                if(!prefs.Contains("fixed"))
                {
                    string packageName = BaseContext.PackageName;
                    File zoomFile = new File(ApplicationContext.FilesDir, "ZoomTables.data");
                    File savedClientParamsFile = new File(ApplicationContext.FilesDir, "SavedClientParameters.data.cs");
                    File serverControlledManagerData = new File(ApplicationContext.FilesDir, "DATA_ServerControlledParametersManager.data." + packageName);
                    File serverControlledManagerDatav1 = new File(ApplicationContext.FilesDir, "DATA_ServerControlledParametersManager.data.v1." + packageName);
                    // delete the serialized modified bits
                    zoomFile.Delete();           
                    savedClientParamsFile.Delete();
                    serverControlledManagerData.Delete();
                    serverControlledManagerDatav1.Delete();
                    prefs.Edit().PutBoolean("fixed", true).Apply();
                }
            }
            catch (Exception e)
            {
                System.Console.WriteLine(e.StackTrace);
            }



            base.OnCreate();
            // AppContext returns null until this assignment runs.
            _appInstance = this;
            CrossCurrentActivity.Current.Init(this);          
        }

        public void OnInitialized()
        {
        }

        public static Context AppContext
        {
            get {
                return _appInstance;
            }
        }
    }
}
