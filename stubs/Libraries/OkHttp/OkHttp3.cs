// Stand-in for the Square.OkHttp3 binding: the two factory interfaces that the engine.io/socket.io bindings take.
using Android.Runtime;
using Java.Interop;

namespace Square.OkHttp3
{
    [Register("okhttp3/Call$Factory", "", "Square.OkHttp3.ICallFactoryInvoker")]
    public partial interface ICallFactory : IJavaObject, IJavaPeerable { }

    [Register("okhttp3/WebSocket$Factory", "", "Square.OkHttp3.IWebSocketFactoryInvoker")]
    public partial interface IWebSocketFactory : IJavaObject, IJavaPeerable { }
}
