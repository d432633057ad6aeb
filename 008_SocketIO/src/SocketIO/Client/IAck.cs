using Android.Runtime;

using SocketIO.Client;

namespace SocketIO.Client {
    /// <java-name>io/socket/client/Ack</java-name>
    [global::Android.Runtime.Register ("io/socket/client/Ack", "", "SocketIO.Client.IAckInvoker")]
    public interface IAck : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {
                
        /// <java-name>call</java-name>
        [global::Android.Runtime.Register ("call", "([Ljava/lang/Object;)V", "GetCall_arrayLjava_lang_Object_Handler:SocketIO.Client.IAckInvoker, Socket.IO.Client")]
        void Call (params global::Java.Lang.Object[]? p0);
        
    }

}
