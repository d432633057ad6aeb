// Stand-in for Android.Webkit of Mono.Android: a WebView records what it is told to load and run; pages "finish" on the UI queue.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;

namespace Android.Webkit
{
    public enum CacheModes { Default = -1, NoCache = 2, CacheElseNetwork = 1 }

    [AttributeUsage(AttributeTargets.Method)]
    public sealed partial class JavascriptInterfaceAttribute : Attribute { }

    public partial interface IValueCallback : IJavaObject { void OnReceiveValue(Java.Lang.Object value); }
    public partial class ConsoleMessage : Java.Lang.Object
    {
        string text;
        public string Message() => text;
    }
    public partial class SslErrorHandler : Java.Lang.Object
    {
        /// <summary>
        /// Cancel does nothing in this stub, while Android's SslErrorHandler.cancel cancels the
        /// load that hit the certificate error.
        /// </summary>
        public void Cancel() { }
    }

    public abstract partial class WebSettings : Java.Lang.Object
    {
        public abstract bool JavaScriptEnabled { get; set; }
        public abstract bool JavaScriptCanOpenWindowsAutomatically { get; set; }
        public abstract CacheModes CacheMode { get; set; }
    }
    sealed partial class WebSettingsImpl : WebSettings
    {
        public override bool JavaScriptEnabled { get; set; }
        public override bool JavaScriptCanOpenWindowsAutomatically { get; set; }
        public override CacheModes CacheMode { get; set; } = CacheModes.Default;
    }

    public partial class WebViewClient : Java.Lang.Object
    {
        public virtual void OnPageCommitVisible(WebView view, string url) { }
        public virtual void OnPageFinished(WebView view, string url) { }
        public virtual bool ShouldOverrideUrlLoading(WebView view, string url) => false;
        public virtual void OnReceivedSslError(WebView view, SslErrorHandler handler, Android.Net.Http.SslError error) => handler.Cancel();
    }
    public partial class WebChromeClient : Java.Lang.Object
    {
        public virtual bool OnConsoleMessage(ConsoleMessage consoleMessage) => false;
    }

    public partial class WebView : Android.Widget.AbsoluteLayout
    {
        public WebView(Context context) : base(context) { }
        public WebView(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public WebView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }

        // What was loaded, in order: ("url", url) or ("data", the data, with its base URL in Url).
        public readonly List<(string Kind, string Content, string BaseUrl)> Loads = new List<(string, string, string)>();
        public WebSettings Settings { get; } = new WebSettingsImpl();
        public WebViewClient WebViewClient { get; private set; }
        public WebChromeClient WebChromeClient { get; private set; }
        string url;
        public void SetWebViewClient(WebViewClient client) => WebViewClient = client;
        public void SetWebChromeClient(WebChromeClient client) => WebChromeClient = client;
        /// <summary>
        /// The object is not exposed to any page here, while Android's WebView adds it to the
        /// page's JavaScript under the given name.
        /// </summary>
        public void AddJavascriptInterface(Java.Lang.Object obj, string name) { }

        public void LoadUrl(string url)
        {
            // A "javascript:" URL is dropped without a trace in Loads or a page event, while
            // Android's WebView runs that script in the current page.
            if (url != null && url.StartsWith("javascript:")) return;
            Loads.Add(("url", url, null)); Loaded(url);
        }
        public void LoadData(string data, string mimeType, string encoding) { Loads.Add(("data", data, null)); Loaded("data:" + mimeType + "," ); }
        public void LoadDataWithBaseURL(string baseUrl, string data, string mimeType, string encoding, string historyUrl)
        { Loads.Add(("data", data, baseUrl)); Loaded(string.IsNullOrEmpty(baseUrl) ? "about:blank" : baseUrl); }
        // Scripts are not run: the callback gets JavaScript's "null".
        public void EvaluateJavascript(string script, IValueCallback resultCallback)
        {
            if (resultCallback != null) Android.App.Host.Post(() => resultCallback.OnReceiveValue(new Java.Lang.String("null")));
        }
        // The page "loads" on the UI queue: the client (the one set by then) hears commit-visible and finished.
        void Loaded(string url)
        {
            this.url = url;
            Android.App.Host.Post(() =>
            {
                if (this.url != url) return;
                WebViewClient?.OnPageCommitVisible(this, url);
                WebViewClient?.OnPageFinished(this, url);
            });
        }
        /// <summary>
        /// This is fixed at false even after several loads, while Android's WebView returns true
        /// once it has back history.
        /// </summary>
        public bool CanGoBack() => false;
        public void ClearHistory() { }
        public void ClearCache(bool includeDiskFiles) { }
        public void Reload() { if (url != null) Loaded(url); }
    }
}
