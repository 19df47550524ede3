/*
 * WebView client that ties page loading to the app. It shows a shared loading indicator while a
 * page loads, opens tel: links in the dialer and lets the host veto other URLs through
 * OverrideUrlLoading. It reports start, error, success and finish through settable Action
 * properties. Every overridden callback rechecks whether the WebView can go back or forward,
 * caching both flags so that NavigationHistoryChanged fires only when one of them changes. UI work
 * is posted to the fragment's activity, so none of it happens while the fragment has no activity.
 */
using System;
using Android.Content;
using Android.Graphics;
using Android.Net;
using Android.Net.Http;
using Android.OS;
using Android.Webkit;
using Android.Views;
using AppCore;
using AndroidX.Fragment.App;
using MvvmCross.Platform;

namespace AppCoreUI.Droid
{
    public class OloWebViewClient : WebViewClient
    {
        /// <summary>
        /// Shared indicator resolved from Mvx. It is shown when a page starts and hidden when the
        /// page finishes or fails.
        /// </summary>
        private readonly LoadingIndicator _loadingIndicator;
        private readonly Fragment _fragment;
        private readonly WebView _webView;

        /// <summary>
        /// Host hook asked about each non-tel URL. Returning true marks the URL as handled, so the
        /// WebView does not load it.
        /// </summary>
        public Func<string, bool> OverrideUrlLoading { get; set; }
        public Action<string> PageLoadStarted { get; set; }
        public Action<ClientError, string, string> PageLoadError { get; set; }
        public Action<string> PageLoadSuccess { get; set; }
        public Action<string> PageLoadFinished { get; set; }
        public Action NavigationHistoryChanged { get; set; }

        /// <summary>
        /// Last seen back and forward state, compared against on every history check.
        /// </summary>
        private bool _canGoBack;
        private bool _canGoForward;
        /// <summary>
        /// Set by the legacy error callback and cleared when the next page starts. While set, it
        /// suppresses PageLoadSuccess for the failed page.
        /// </summary>
        private bool _pageLoadFailed;

        public OloWebViewClient(Fragment fragment, WebView webView)
        {
            _fragment = fragment;
            _loadingIndicator = Mvx.Resolve<LoadingIndicator>();
            _webView = webView;
            // Because the flags are seeded from the WebView, history it already has raises no
            // event.
            _canGoBack = _webView.CanGoBack();
            _canGoForward = _webView.CanGoForward();
        }

        [Obsolete]
        public override bool ShouldOverrideUrlLoading(WebView view, string url)
        {
            // Order of handling: tel: links open the dialer when the fragment has an activity,
            // then the host hook runs, then the base behavior. "TEL:" also matches, because the
            // prefix check ignores case.
            var handled = false;

            if (url.StartsWith("tel:", StringComparison.OrdinalIgnoreCase) && _fragment?.Activity != null)
            {
                var intent = new Intent(Intent.ActionDial, Android.Net.Uri.Parse(url));
                _fragment.Activity.StartActivity(intent);
                handled = true;
            }
            else if (OverrideUrlLoading != null && OverrideUrlLoading(url))
            {
                handled = true;
            }
            else
            {
                handled = base.ShouldOverrideUrlLoading(view, url);
            }

            CheckNavigationHistoryChanged();
            return handled;
        }

        public override bool ShouldOverrideUrlLoading(WebView view, IWebResourceRequest request)
        {
            // Both overloads share one path by passing the request URL as a string.
            return ShouldOverrideUrlLoading(view, request.Url.ToString());
        }

        public override void OnPageStarted(WebView view, string url, Bitmap favicon)
        {
            base.OnPageStarted(view, url, favicon);
            // Cleared here so that an earlier failure does not suppress success for this page.
            _pageLoadFailed = false;
            // Indicator calls are posted to the UI thread. With no activity, the indicator is left
            // untouched.
            _fragment?.Activity?.RunOnUiThread(() => _loadingIndicator.Show());
            PageLoadStarted?.Invoke(url);
            CheckNavigationHistoryChanged();
        }

        [Obsolete]
        public override void OnReceivedError(WebView view, ClientError errorCode, string description, string failingUrl)
        {
            base.OnReceivedError(view, errorCode, description, failingUrl);
            // The legacy error path also counts as finished, so PageLoadFinished fires for both
            // success and failure; the page finished callback that follows reports no success.
            _pageLoadFailed = true;
            _fragment?.Activity?.RunOnUiThread(() => _loadingIndicator.Hide());
            PageLoadError?.Invoke(errorCode, description, failingUrl);
            PageLoadFinished?.Invoke(failingUrl);
            CheckNavigationHistoryChanged();
        }

        public override void OnPageFinished(WebView view, string url)
        {
            base.OnPageFinished(view, url);
            _fragment?.Activity?.RunOnUiThread(() => _loadingIndicator.Hide());
            // A normal load therefore reports PageLoadSuccess before PageLoadFinished.
            if (!_pageLoadFailed)
                PageLoadSuccess?.Invoke(url);
            PageLoadFinished?.Invoke(url);
            CheckNavigationHistoryChanged();
        }

        /// <summary>
        /// This override and the pass-through overrides below call the base class and then recheck
        /// the back and forward state, so any callback can report a history change.
        /// </summary>
        public override void DoUpdateVisitedHistory(WebView view, string url, bool isReload)
        {
            base.DoUpdateVisitedHistory(view, url, isReload);
            CheckNavigationHistoryChanged();
        }

        public override void OnLoadResource(WebView view, string url)
        {
            base.OnLoadResource(view, url);
            CheckNavigationHistoryChanged();
        }

        public override void OnFormResubmission(WebView view, Message dontResend, Message resend)
        {
            base.OnFormResubmission(view, dontResend, resend);
            CheckNavigationHistoryChanged();
        }

        public override void OnReceivedClientCertRequest(WebView view, ClientCertRequest request)
        {
            base.OnReceivedClientCertRequest(view, request);
            CheckNavigationHistoryChanged();
        }

        /// <summary>
        /// This overload only rechecks history. It leaves _pageLoadFailed, the indicator and the
        /// page callbacks as they are.
        /// </summary>
        public override void OnReceivedError(WebView view, IWebResourceRequest request, WebResourceError error)
        {
            base.OnReceivedError(view, request, error);
            CheckNavigationHistoryChanged();
        }

        public override void OnPageCommitVisible(WebView view, string url)
        {
            base.OnPageCommitVisible(view, url);
            CheckNavigationHistoryChanged();
        }

        public override void OnReceivedHttpAuthRequest(WebView view, HttpAuthHandler handler, string host, string realm)
        {
            base.OnReceivedHttpAuthRequest(view, handler, host, realm);
            CheckNavigationHistoryChanged();
        }

        public override void OnReceivedHttpError(WebView view, IWebResourceRequest request, WebResourceResponse errorResponse)
        {
            base.OnReceivedHttpError(view, request, errorResponse);
            CheckNavigationHistoryChanged();
        }

        public override void OnReceivedLoginRequest(WebView view, string realm, string account, string args)
        {
            base.OnReceivedLoginRequest(view, realm, account, args);
            CheckNavigationHistoryChanged();
        }

        public override void OnReceivedSslError(WebView view, SslErrorHandler handler, SslError error)
        {
            base.OnReceivedSslError(view, handler, error);
            CheckNavigationHistoryChanged();
        }

        [Obsolete]
        public override void OnTooManyRedirects(WebView view, Message cancelMsg, Message continueMsg)
        {
            base.OnTooManyRedirects(view, cancelMsg, continueMsg);
            CheckNavigationHistoryChanged();
        }

        public override void OnScaleChanged(WebView view, float oldScale, float newScale)
        {
            base.OnScaleChanged(view, oldScale, newScale);
            CheckNavigationHistoryChanged();
        }

        public override void OnUnhandledInputEvent(WebView view, InputEvent e)
        {
            base.OnUnhandledInputEvent(view, e);
            CheckNavigationHistoryChanged();
        }

        public override void OnUnhandledKeyEvent(WebView view, KeyEvent e)
        {
            base.OnUnhandledKeyEvent(view, e);
            CheckNavigationHistoryChanged();
        }

        /// <summary>
        /// Android calls ShouldInterceptRequest off the UI thread, which is why the history check
        /// posts its work to the UI thread.
        /// </summary>
        public override WebResourceResponse ShouldInterceptRequest(WebView view, IWebResourceRequest request)
        {
            var response = base.ShouldInterceptRequest(view, request);
            CheckNavigationHistoryChanged();
            return response;
        }

        [Obsolete]
        public override WebResourceResponse ShouldInterceptRequest(WebView view, string url)
        {
            var response = base.ShouldInterceptRequest(view, url);
            CheckNavigationHistoryChanged();
            return response;
        }

        public override bool ShouldOverrideKeyEvent(WebView view, KeyEvent e)
        {
            var shouldOverride = base.ShouldOverrideKeyEvent(view, e);
            CheckNavigationHistoryChanged();
            return shouldOverride;
        }

        /// <summary>
        /// Reads CanGoBack and CanGoForward on the UI thread, as WebView requires, and raises
        /// NavigationHistoryChanged only when either value differs from the cached one. Example:
        /// after moving from a first page to a second, back goes from false to true and the event
        /// fires once. Later callbacks with the same state fire nothing. With no activity the check
        /// is skipped and the cached flags stay as they were.
        /// </summary>
        private void CheckNavigationHistoryChanged()
        {
            _fragment?.Activity?.RunOnUiThread(() =>
            {
                if (_webView == null)
                {
                    return;
                }

                var nextCanGoBack = _webView.CanGoBack();
                var nextCanGoForward = _webView.CanGoForward();

                if (nextCanGoBack == _canGoBack && nextCanGoForward == _canGoForward)
                {
                    return;
                }

                _canGoBack = nextCanGoBack;
                _canGoForward = nextCanGoForward;
                NavigationHistoryChanged?.Invoke();
            });
        }
    }
}
