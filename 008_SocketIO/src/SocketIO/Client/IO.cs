/*
 * Gives managed code access to the Java class io.socket.client.IO and its nested Options class.
 * Each static Socket overload turns its arguments into JNI values, calls the matching Java socket
 * method through the shared _members table, and wraps the result as a managed Socket that takes
 * over the returned local reference. Options extends Manager.Options and reads and writes its
 * forceNew and multiplex fields on the Java object at every access. Builder returns a
 * SocketOptionBuilder. The two SetDefault methods pass OkHttp factory objects to the Java static
 * setters.
 */
using Android.Runtime;
using Engine;
using Engine.IO.Client;
using Java.Interop;
using Java.Lang;
using Java.Net;
using Java.Util.Concurrent;
using Square.OkHttp3;
using System;

namespace SocketIO.Client
{
    // Metadata.xml XPath class reference: path="/api/package[@name='io.socket.client']/class[@name='IO']"
    [Register("io/socket/client/IO", DoNotGenerateAcw = true)]
    public class IO : Java.Lang.Object
    {
        /// <summary>
        /// JNI handle of the IO class, resolved through _members; internal, so other classes in
        /// this assembly can refer to the Java class.
        /// </summary>
        internal static IntPtr class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        protected override IntPtr ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Wraps an existing Java IO object; transfer decides whether this wrapper owns the
        /// reference.
        /// </summary>
        protected IO(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        // Metadata.xml XPath field reference: path="/api/package[@name='io.socket.client']/class[@name='IO']/field[@name='protocol']"
        [Register("protocol")]
        public static int Protocol {
            // Reads the Java static int field protocol (JNI type I) on every access; nothing is
            // cached on the managed side.
            get {
                const string __id = "protocol.I";
                int __v = _members.StaticFields.GetInt32Value(__id);
                return __v;
            }
            // Writes straight into the Java static field, so the new value is seen by every reader
            // of IO.protocol in the process.
            set  {
                const string __id = "protocol.I";
                try {
                    _members.StaticFields.SetValue(__id, value);
                } finally {
                }
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='io.socket.client']/class[@name='IO']/method[@name='socket' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [Register("socket", "(Ljava/lang/String;)Lio/socket/client/Socket;", "")]
        public static unsafe global::SocketIO.Client.Socket Socket(string uri)
        {
            // The managed string becomes a Java local reference. The finally block deletes it even
            // if the Java call throws.
            IntPtr native_uri = JNIEnv.NewString (uri);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_uri);
                var __rm = _members.StaticMethods.InvokeObjectMethod("socket.(Ljava/lang/String;)Lio/socket/client/Socket;", __args);
                // TransferLocalRef hands the returned local reference to the managed Socket, so it
                // is not deleted here.
                return global::Java.Lang.Object.GetObject<global::SocketIO.Client.Socket>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                JNIEnv.DeleteLocalRef (native_uri);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='io.socket.client']/class[@name='IO']/method[@name='socket' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='io.socket.client.IO.Options']]"
        [Register("socket", "(Ljava/lang/String;Lio/socket/client/IO$Options;)Lio/socket/client/Socket;", "")]
        public static unsafe global::SocketIO.Client.Socket Socket(string uri, global::SocketIO.Client.IO.Options? opts)
        {
            IntPtr native_uri = JNIEnv.NewString (uri);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue (native_uri);
                // A null opts is passed to Java as a null reference (IntPtr.Zero) instead of
                // throwing on the managed side.
                __args [1] = new JniArgumentValue ((object?) opts == null ? IntPtr.Zero : ((global::Java.Lang.Object) opts).Handle);
                var __rm = _members.StaticMethods.InvokeObjectMethod("socket.(Ljava/lang/String;Lio/socket/client/IO$Options;)Lio/socket/client/Socket;", __args);
                return global::Java.Lang.Object.GetObject<global::SocketIO.Client.Socket>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                JNIEnv.DeleteLocalRef (native_uri);
                // KeepAlive keeps the opts wrapper reachable until the Java call has returned, so
                // its handle cannot be released by finalization during the call.
                GC.KeepAlive (opts);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='io.socket.client']/class[@name='IO']/method[@name='socket' and count(parameter)=1 and parameter[1][@type='java.net.URI']]"
        [Register("socket", "(Ljava/net/URI;)Lio/socket/client/Socket;", "")]
        public static unsafe global::SocketIO.Client.Socket Socket(global::Java.Net.URI? uri)
        {
            // A Java.Net.URI already has a Java handle, so no conversion or cleanup is needed;
            // only KeepAlive is.
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue ((object?) uri == null ? IntPtr.Zero : ((global::Java.Lang.Object) uri).Handle);
                var __rm = _members.StaticMethods.InvokeObjectMethod("socket.(Ljava/net/URI;)Lio/socket/client/Socket;", __args);
                return global::Java.Lang.Object.GetObject<global::SocketIO.Client.Socket>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                GC.KeepAlive (uri);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='io.socket.client']/class[@name='IO']/method[@name='socket' and count(parameter)=2 and parameter[1][@type='java.net.URI'] and parameter[2][@type='io.socket.client.IO.Options']]"
        [Register("socket", "(Ljava/net/URI;Lio/socket/client/IO$Options;)Lio/socket/client/Socket;", "")]
        public static unsafe global::SocketIO.Client.Socket Socket(global::Java.Net.URI? uri, global::SocketIO.Client.IO.Options? opts)
        {
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                // Either argument may be null and is sent as a null Java reference.
                __args [0] = new JniArgumentValue ((object?) uri == null ? IntPtr.Zero : ((global::Java.Lang.Object) uri).Handle);
                __args [1] = new JniArgumentValue ((object?) opts == null ? IntPtr.Zero : ((global::Java.Lang.Object) opts).Handle);
                var __rm = _members.StaticMethods.InvokeObjectMethod("socket.(Ljava/net/URI;Lio/socket/client/IO$Options;)Lio/socket/client/Socket;", __args);
                return global::Java.Lang.Object.GetObject<global::SocketIO.Client.Socket>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                GC.KeepAlive (uri);
                GC.KeepAlive (opts);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='io.socket.client']/class[@name='IO']/method[@name='setDefaultOkHttpCallFactory' and count(parameter)=1 and parameter[1][@type='okhttp3.Call.Factory']]"
        [Register("setDefaultOkHttpCallFactory", "(Lokhttp3/Call$Factory;)V", "")]
        public static unsafe void SetDefaultOkHttpCallFactory(global::Square.OkHttp3.ICallFactory factory)
        {
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                // The factory is passed by its Java handle; a null factory is sent as a null
                // reference.
                __args [0] = new JniArgumentValue ((object?) factory == null ? IntPtr.Zero : ((global::Java.Lang.Object) factory).Handle);
                _members.StaticMethods.InvokeVoidMethod("setDefaultOkHttpCallFactory.(Lokhttp3/Call$Factory;)V", __args);
            } finally {
                // Keeps the factory wrapper alive across the Java call.
                GC.KeepAlive (factory);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='io.socket.client']/class[@name='IO']/method[@name='setDefaultOkHttpWebSocketFactory' and count(parameter)=1 and parameter[1][@type='okhttp3.WebSocket.Factory']]"
        [Register("setDefaultOkHttpWebSocketFactory", "(Lokhttp3/WebSocket$Factory;)V", "")]
        public static unsafe void SetDefaultOkHttpWebSocketFactory(global::Square.OkHttp3.IWebSocketFactory factory)
        {
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                // Same pattern as the call factory setter, with the WebSocket.Factory signature.
                __args [0] = new JniArgumentValue ((object?) factory == null ? IntPtr.Zero : ((global::Java.Lang.Object) factory).Handle);
                _members.StaticMethods.InvokeVoidMethod("setDefaultOkHttpWebSocketFactory.(Lokhttp3/WebSocket$Factory;)V", __args);
            } finally {
                GC.KeepAlive (factory);
            }
        }

        /// <summary>
        /// Member table for the Java IO class. Each static field and method access above looks up a
        /// key of the form name.signature in it, for example
        /// "socket.(Ljava/lang/String;)Lio/socket/client/Socket;".
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("io/socket/client/IO", typeof (global::SocketIO.Client.IO));

        // Metadata.xml XPath class reference: path="/api/package[@name='io.socket.client']/class[@name='IO.Options']"
        [global::Android.Runtime.Register ("io/socket/client/IO$Options", DoNotGenerateAcw=true)]
        public class Options : global::SocketIO.Client.Manager.Options
        {
            /// <summary>
            /// Declared with new so that, inside Options, class_ref resolves
            /// io/socket/client/IO$Options instead of the Manager.Options class.
            /// </summary>
            internal new static IntPtr class_ref {
                get {
                    return _members.JniPeerType.PeerReference.Handle;
                }
            }

            [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
            public override global::Java.Interop.JniPeerMembers JniPeerMembers {
                get { return _members; }
            }

            [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
            protected override IntPtr ThresholdClass {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
            protected override global::System.Type ThresholdType {
                get { return _members.ManagedPeerType; }
            }

            /// <summary>
            /// Wraps an existing Java IO.Options object without creating a new one.
            /// </summary>
            protected Options(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
            {
            }

            // Metadata.xml XPath constructor reference: path="/api/package[@name='io.socket.client']/class[@name='IO.Options']/constructor[@name='IO.Options' and count(parameter)=0]"
            [Register (".ctor", "()V", "")]
            public unsafe Options () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
            {
                // The base call passes IntPtr.Zero, so normally no Java object exists yet; if a
                // handle is already present, nothing new is created.
                if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
                    return;

                try {
                    // Creates the Java object with the no-argument ()V constructor for this
                    // runtime type. SetHandle then takes over its local reference, and
                    // FinishCreateInstance completes the binding between the two peers.
                    var __rm = _members.InstanceMethods.StartCreateInstance("()V", ((object) this).GetType (), null);
                    SetHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                    _members.InstanceMethods.FinishCreateInstance ("()V", this, null);
                } finally {
                }
            }

            // Metadata.xml XPath method reference: path="/api/package[@name='io.socket.client']/class[@name='IO.Options']/method[@name='builder' and count(parameter)=0]"
            [Register("builder", "()Lio/socket/client/SocketOptionBuilder;", "")]
            public static unsafe global::SocketIO.Client.SocketOptionBuilder Builder()
            {
                // Calls the static Java builder() with no arguments (null argument pointer) and
                // wraps the returned SocketOptionBuilder, which takes over the local reference.
                var __rm = _members.StaticMethods.InvokeObjectMethod("builder.()Lio/socket/client/SocketOptionBuilder;", null);
                return global::Java.Lang.Object.GetObject<global::SocketIO.Client.SocketOptionBuilder>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }

            // Metadata.xml XPath field reference: path="/api/package[@name='io.socket.client']/class[@name='IO.Options']/field[@name='forceNew']"
            [Register ("forceNew")]
            public bool ForceNew {
                // Reads the Java boolean field forceNew (JNI type Z) of this instance on every
                // access.
                get {
                    const string __id = "forceNew.Z";
                    bool __v = _members.InstanceFields.GetBooleanValue (__id, this);
                    return __v;
                }
                // Writes the value straight into the Java field; no managed copy is kept.
                set {
                    const string __id = "forceNew.Z";
                    try {
                        _members.InstanceFields.SetValue (__id, this, value);
                    } finally {
                    }
                }
            }

            // Metadata.xml XPath field reference: path="/api/package[@name='io.socket.client']/class[@name='IO.Options']/field[@name='multiplex']"
            [Register ("multiplex")]
            public bool Multiplex {
                // Reads the Java boolean field multiplex on every access, using the same lookup as
                // ForceNew.
                get {
                    const string __id = "multiplex.Z";
                    bool __v = _members.InstanceFields.GetBooleanValue (__id, this);
                    return __v;
                }
                // Writes directly to the Java multiplex field of this instance.
                set {
                    const string __id = "multiplex.Z";
                    try {
                        _members.InstanceFields.SetValue (__id, this, value);
                    } finally {
                    }
                }
            }

            /// <summary>
            /// Declared with new, so that Options' own field, method and constructor lookups go
            /// through io/socket/client/IO$Options instead of the inherited Manager.Options table.
            /// </summary>
            static readonly new JniPeerMembers _members = new XAPeerMembers ("io/socket/client/IO$Options", typeof (global::SocketIO.Client.IO.Options));
        }
    }
}
