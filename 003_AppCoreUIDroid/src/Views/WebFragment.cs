/*
 * Shows a web page in the fragment. The title comes from WebViewModel. The layout's root view is
 * cast to WebView, so Vendor layout WebPage must have a WebView at its root. The client is set
 * before LoadUrl so that the first load goes through OloWebViewClient too.
 */
using Android.OS;
using Android.Views;
using Android.Webkit;
using AppCore.ViewModels;
using AppCoreUI.DroidResources;

namespace AppCoreUI.Droid.Views
{
    /// <summary>
    /// A web page in the app, loaded through OloWebViewClient; a local:// url names an asset.
    /// </summary>
    public class WebFragment : FragmentBase
    {
        private const string LocalScheme = "local://";

        protected override int LayoutId => Resource.Layout.WebPage;

        public override void OnViewCreated(View view, Bundle savedInstanceState)
        {
            base.OnViewCreated(view, savedInstanceState);
            var viewModel = (WebViewModel)ViewModel;
            Title = viewModel.Title;

            var webView = (WebView)view;
            webView.SetWebViewClient(new OloWebViewClient(this, webView));
            var url = viewModel.Url;
            webView.LoadUrl(url.StartsWith(LocalScheme) ? "file:///android_asset/" + url.Substring(LocalScheme.Length) : url);
        }
    }
}
