/*
 * Lets managed code and Java pass acknowledgement callbacks of the Java type io.socket.client.Ack
 * to each other. IAck is the managed view of that interface. IAckInvoker wraps a Java object that
 * implements Ack: it checks the object's type on construction, keeps a global reference to its
 * runtime class, and forwards Call through JNI. The static n_Call handler works the other way:
 * when Java calls call on a managed implementation, it finds the managed peer, reads the argument
 * array, runs Call and copies element changes back into the Java array.
 */
using Android.Runtime;
using Engine.IO.Client;
using Java.Interop;
using Java.Lang;
using Square.OkHttp3;
using System;

namespace SocketIO.Client
{
    // Metadata.xml XPath interface reference: path="/api/package[@name='io.socket.client']/interface[@name='Ack']"
    [Register("io/socket/client/Ack", DoNotGenerateAcw = false)]
    [Dispose(Contract = DisposeContract.Never)]
    internal interface IAck : IJavaObject
    {
        // Metadata.xml XPath method reference: path="/api/package[@name='io.socket.client']/interface[@name='Ack']/method[@name='call' and count(parameter)=1 and parameter[1][@type='java.lang.Object...']]"
        [Register("call", "([Ljava/lang/Object;)V", "")]
        void Call(params Java.Lang.Object[] p0);
    }

    // Metadata.xml XPath interface reference: path="/api/package[@name='io.socket.client']/interface[@name='Ack']"
    [global::Android.Runtime.Register("io/socket/client/Ack", DoNotGenerateAcw = true)]
    internal class IAckInvoker : global::Java.Lang.Object, IAck
    {
        /// <summary>
        /// JNI handle of the Ack interface itself, taken from _members; Validate uses it for the
        /// type check, while class_ref holds the wrapped object's concrete class.
        /// </summary>
        static IntPtr java_class_ref {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }
        /// <summary>
        /// Global reference to the wrapped object's concrete class. The constructor creates it,
        /// Dispose deletes it, and Call looks up its method ID against it, so it must stay valid
        /// until disposal.
        /// </summary>
        IntPtr class_ref;

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        protected override IntPtr ThresholdClass {
            get { return class_ref; }
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Returns the managed IAck peer for a Java handle; transfer says whether the wrapper takes
        /// over that reference.
        /// </summary>
        public static global::SocketIO.Client.IAck GetObject(IntPtr handle, JniHandleOwnership transfer)
        {
            return global::Java.Lang.Object.GetObject<global::SocketIO.Client.IAck>(handle, transfer);
        }

        /// <summary>
        /// Runs inside the base constructor call, so a handle that is not an Ack throws
        /// InvalidCastException before the wrapper takes ownership of it.
        /// </summary>
        static IntPtr Validate(IntPtr handle)
        {
            if (!JNIEnv.IsInstanceOf(handle, java_class_ref))
                throw new InvalidCastException(string.Format("Unable to convert instance of type '{0}' to type '{1}'.",
                        JNIEnv.GetClassNameFromInstance(handle), "io.socket.client.Ack"));
            return handle;
        }

        protected override void Dispose(bool disposing)
        {
            // Deletes the class reference at most once; zeroing the field afterwards keeps a
            // repeated Dispose from deleting it again.
            if (this.class_ref != IntPtr.Zero)
                JNIEnv.DeleteGlobalRef(this.class_ref);
            this.class_ref = IntPtr.Zero;
            base.Dispose (disposing);
        }

        public IAckInvoker(IntPtr handle, JniHandleOwnership transfer) : base(Validate(handle), transfer)
        {
            // GetObjectClass returns a local reference that is valid only in the current JNI
            // frame, so it is promoted to a global reference and the local one is released at
            // once.
            IntPtr local_ref = JNIEnv.GetObjectClass(((global::Java.Lang.Object) this).Handle);
            this.class_ref = JNIEnv.NewGlobalRef(local_ref);
            JNIEnv.DeleteLocalRef(local_ref);
        }

        static Delegate cb_call_arrayLjava_lang_Object_;
#pragma warning disable 0169
        static Delegate GetCall_arrayLjava_lang_Object_Handler()
        {
            // The marshalling delegate is built on first request and reused afterwards.
            if (cb_call_arrayLjava_lang_Object_ == null)
                cb_call_arrayLjava_lang_Object_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V) n_Call_arrayLjava_lang_Object_);
            return cb_call_arrayLjava_lang_Object_;
        }

        static void n_Call_arrayLjava_lang_Object_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            // DoNotTransfer leaves both the target object and the array owned by the Java caller.
            global::SocketIO.Client.IAck __this = global::Java.Lang.Object.GetObject<global::SocketIO.Client.IAck> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            Java.Lang.Object[]? p0 = (Java.Lang.Object[]?) JNIEnv.GetArray(native_p0, JniHandleOwnership.DoNotTransfer, typeof(Java.Lang.Object));
            __this.Call(p0);
            // Copying back makes elements that the managed Call replaced visible to the Java
            // caller; a null array is passed through as null and nothing is copied.
            if (p0 != null) JNIEnv.CopyArray<Java.Lang.Object>(p0, native_p0);
        }
#pragma warning restore 0169

        IntPtr id_call_arrayLjava_lang_Object_;
        public unsafe void Call(params Java.Lang.Object[] p0)
        {
            // The method ID is looked up once per instance on the first Call and reused
            // afterwards.
            if (id_call_arrayLjava_lang_Object_ == IntPtr.Zero)
                id_call_arrayLjava_lang_Object_ = JNIEnv.GetMethodID(class_ref, "call", "([Ljava/lang/Object;)V");
            // NewArray builds a Java Object[] local reference holding the managed elements.
            IntPtr native_p0 = JNIEnv.NewArray(p0);
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (native_p0);
            JNIEnv.CallVoidMethod(base.Handle, id_call_arrayLjava_lang_Object_, __args);
            // Copies back any elements the Java side replaced, then frees the array's local
            // reference.
            if (p0 != null) {
                JNIEnv.CopyArray<Java.Lang.Object>(native_p0, p0);
                JNIEnv.DeleteLocalRef (native_p0);
            }
        }

        /// <summary>
        /// Binds the Java type name to IAckInvoker; java_class_ref and JniPeerMembers both read
        /// from this table.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("io/socket/client/Ack", typeof (global::SocketIO.Client.IAckInvoker));
    }
}
