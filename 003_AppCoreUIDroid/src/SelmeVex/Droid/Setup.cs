/*
 * Android startup: after base setup, it applies the theme, configures FlyBuy with the configured
 * curbside token and initializes Firebase.
 */
using Android.Content;
using AppCoreUI.Droid;
using AppCoreUI.Droid.Configuration;

namespace SelmeVex.Droid
{
    public class Setup : SetupBase
    {
        public Setup(Context applicationContext)
            : base(applicationContext)
        {
            applicationContext.SetTheme(Resource.Style.Theme_SelmeVex);
            // Each GetConfiguration call builds a fresh AppConfiguration just to read the token.
            Flybuy.FlyBuy.Configure(applicationContext, GetConfiguration().CurbsideToken);
            Firebase.FirebaseApp.InitializeApp(applicationContext);
        }

        protected override AppConfigBase GetConfiguration()
        {
            return new WhiteLabelApp.AppConfiguration(ApplicationContext);
        }
    }
}
