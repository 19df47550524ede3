// Stand-in for Android.Webkit: a web view that keeps its history and tells its client about page loads (no network).
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Graphics;
using Android.Net.Http;
using Android.OS;
using Android.Util;
using Android.Views;

namespace Android.Webkit
{
    /// <summary>
    /// Android's ClientError has error-code members; this stub's enum has none.
    /// </summary>
    public enum ClientError { }

    public interface IWebResourceRequest : Android.Runtime.IJavaObject
    {
        Android.Net.Uri Url { get; }
    }

    sealed class WebResourceRequest : Java.Lang.Object, IWebResourceRequest
    {
        public WebResourceRequest(string url) { Url = Android.Net.Uri.Parse(url); }
        public Android.Net.Uri Url { get; }
    }

    public class ClientCertRequest : Java.Lang.Object { }
    public class HttpAuthHandler : Java.Lang.Object { }
    public class SslErrorHandler : Java.Lang.Object { }
    public class WebResourceError : Java.Lang.Object { }
    public class WebResourceResponse : Java.Lang.Object { }

    public class WebView : Android.Widget.FrameLayout
    {
        readonly List<string> _history = new List<string>();
        int _index = -1;
        WebViewClient _client = new WebViewClient();

        public WebView(Context context) : this(context, null) { }
        public WebView(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public string Url => _index >= 0 ? _history[_index] : null;
        public void SetWebViewClient(WebViewClient client) => _client = client ?? new WebViewClient();
        public WebViewClient WebViewClient => _client;

        public void LoadUrl(string url)
        {
            _history.RemoveRange(_index + 1, _history.Count - _index - 1);
            _history.Add(url);
            _index = _history.Count - 1;
            Load(url, false);
        }

        /// <summary>The user follows a link on the page: the client may take it over, otherwise it loads.</summary>
        public void FollowLink(string url)
        {
            var request = new WebResourceRequest(url);
            if (!_client.ShouldOverrideUrlLoading(this, request)) LoadUrl(url);
        }

        void Load(string url, bool isReload)
        {
            _client.OnPageStarted(this, url, null);
            _client.DoUpdateVisitedHistory(this, url, isReload);
            // Android raises these callbacks later, after loading, on the UI thread; this stub
            // raises all three synchronously, in this order, before LoadUrl or GoBack returns.
            _client.OnPageFinished(this, url);
        }

        public bool CanGoBack() => _index > 0;
        public bool CanGoForward() => _index < _history.Count - 1;
        public void GoBack() { if (CanGoBack()) Load(_history[--_index], false); }
    }

    public class WebViewClient : Java.Lang.Object
    {
        [Obsolete] public virtual bool ShouldOverrideUrlLoading(WebView view, string url) => false;
#pragma warning disable CS0612
        public virtual bool ShouldOverrideUrlLoading(WebView view, IWebResourceRequest request) => ShouldOverrideUrlLoading(view, request.Url.ToString());
#pragma warning restore CS0612
        public virtual void OnPageStarted(WebView view, string url, Bitmap favicon) { }
        [Obsolete] public virtual void OnReceivedError(WebView view, ClientError errorCode, string description, string failingUrl) { }
        public virtual void OnPageFinished(WebView view, string url) { }
        public virtual void DoUpdateVisitedHistory(WebView view, string url, bool isReload) { }
        public virtual void OnLoadResource(WebView view, string url) { }
        public virtual void OnFormResubmission(WebView view, Message dontResend, Message resend) { }
        public virtual void OnReceivedClientCertRequest(WebView view, ClientCertRequest request) { }
        public virtual void OnReceivedError(WebView view, IWebResourceRequest request, WebResourceError error) { }
        public virtual void OnPageCommitVisible(WebView view, string url) { }
        public virtual void OnReceivedHttpAuthRequest(WebView view, HttpAuthHandler handler, string host, string realm) { }
        public virtual void OnReceivedHttpError(WebView view, IWebResourceRequest request, WebResourceResponse errorResponse) { }
        public virtual void OnReceivedLoginRequest(WebView view, string realm, string account, string args) { }
        public virtual void OnReceivedSslError(WebView view, SslErrorHandler handler, SslError error) { }
        [Obsolete] public virtual void OnTooManyRedirects(WebView view, Message cancelMsg, Message continueMsg) { }
        public virtual void OnScaleChanged(WebView view, float oldScale, float newScale) { }
        public virtual void OnUnhandledInputEvent(WebView view, InputEvent e) { }
        public virtual void OnUnhandledKeyEvent(WebView view, KeyEvent e) { }
        public virtual WebResourceResponse ShouldInterceptRequest(WebView view, IWebResourceRequest request) => null;
        [Obsolete] public virtual WebResourceResponse ShouldInterceptRequest(WebView view, string url) => null;
        public virtual bool ShouldOverrideKeyEvent(WebView view, KeyEvent e) => false;
    }
}
