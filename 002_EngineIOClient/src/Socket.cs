/*
 * Wraps the Java engine.io client Socket so .NET code can create, open, close, send and write
 * through it over JNI, and so managed subclasses can override those methods for calls coming from
 * Java. Each outward member packs its arguments into JNI values, finds the Java member in the
 * shared _members table by a "name.signature" key, and invokes it. It then frees any local
 * references it made and keeps managed arguments alive until the call returns. Each overridable
 * method has a lazily cached static delegate and an n_ callback that turns Java arguments back
 * into managed ones and calls the virtual member. The nested Options class exposes the Java
 * options object's fields as properties, read and written through its own table.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace EngineIO.Client {
	/// <summary>
	/// <para>Socket wrapper for the different Transports. It Is also a common interface for the Transports. It may change transports during connection for example when unable to connect to the server. </para>
	/// </summary>
	/// <java-name>
	/// io/socket/engineio/client/Socket
	/// </java-name>
	[global::Android.Runtime.Register ("io/socket/engineio/client/Socket", DoNotGenerateAcw=true)]
	public class Socket : Emitter {

		/// <summary>
		/// Hides the base class's class_ref with the JNI class handle of this binding's own Java
		/// class, taken from _members, so code asking this type for its class gets Socket rather
		/// than the base class.
		/// </summary>
		internal static new nint class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returns the shared member table, so the base peer machinery resolves fields and methods
		/// against the Java Socket class and not the base class.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType tell the base peer machinery which Java class and which
		/// managed type this binding stands for; both come from the same _members table so they
		/// stay in step.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override nint ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists instead of creating one; transfer tells the base
		/// class how to treat the incoming handle. GetObject uses this path, for example, when it
		/// has to build a Socket wrapper for an object returned from Java.
		/// </summary>
		protected Socket (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='io.socket.engineio.client']/class[@name='Socket']/constructor[@name='Socket' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe Socket () : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means a Java peer is already attached to this object, so the
			// constructor returns here rather than creating and attaching a second Java object.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Construction runs as three steps that must stay in this order and use the same
				// signature string: StartCreateInstance produces the new Java object's reference
				// for GetType(), SetHandle hands that local reference to this wrapper, and
				// FinishCreateInstance completes construction with the "()V" constructor.
				var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='io.socket.engineio.client']/class[@name='Socket']/constructor[@name='Socket' and count(parameter)=1 and parameter[1][@type='io.socket.engineio.client.Socket.Options']]"
		[global::Android.Runtime.Register (".ctor", "(Lio/socket/engineio/client/Socket$Options;)V", "")]
		public unsafe Socket (EngineIO.Client.Socket.Options? opts) : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// Same guard as the parameterless constructor: if a Java peer is already attached, no
			// new Java object is made.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// The arguments go in a stack buffer with one JniArgumentValue per Java parameter,
				// in signature order. The buffer lives only for this call.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null opts is passed as IntPtr.Zero, which Java receives as null, instead of
				// reading Handle from a null wrapper.
				__args [0] = new JniArgumentValue ((opts == null) ? IntPtr.Zero : ((global::Java.Lang.Object) opts).Handle);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lio/socket/engineio/client/Socket$Options;)V", GetType (), __args);
				SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lio/socket/engineio/client/Socket$Options;)V", this, __args);
			} finally {
				// GC.KeepAlive keeps opts reachable until the Java constructor has returned, so
				// the wrapper cannot be collected and lose its handle while Java is still reading
				// the raw value copied into __args.
				global::System.GC.KeepAlive (opts);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='io.socket.engineio.client']/class[@name='Socket']/constructor[@name='Socket' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register (".ctor", "(Ljava/lang/String;)V", "")]
		public unsafe Socket (string? uri) : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			// The .NET string is converted into a new Java String held by a local reference that
			// this constructor owns. The finally below deletes it whether construction succeeds or
			// throws, so repeated constructions do not fill the JNI local reference table.
			IntPtr native_uri = JNIEnv.NewString (uri);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_uri);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;)V", GetType (), __args);
				SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_uri);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='io.socket.engineio.client']/class[@name='Socket']/constructor[@name='Socket' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='io.socket.engineio.client.Socket.Options']]"
		[global::Android.Runtime.Register (".ctor", "(Ljava/lang/String;Lio/socket/engineio/client/Socket$Options;)V", "")]
		public unsafe Socket (string? uri, EngineIO.Client.Socket.Options? opts) : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			// Same conversion as the string-only constructor. The uri reference is deleted in the
			// finally, and opts, like in the options-only overload, is passed as a handle or as
			// Java null.
			IntPtr native_uri = JNIEnv.NewString (uri);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_uri);
				// The second slot must match the second parameter of the signature,
				// Socket$Options. Swapping the slots would pass a String where Java expects
				// Options.
				__args [1] = new JniArgumentValue ((opts == null) ? IntPtr.Zero : ((global::Java.Lang.Object) opts).Handle);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;Lio/socket/engineio/client/Socket$Options;)V", GetType (), __args);
				SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;Lio/socket/engineio/client/Socket$Options;)V", this, __args);
			} finally {
				// Both cleanups run on success or failure: the string's local reference is
				// deleted, and opts is held alive until after the call.
				JNIEnv.DeleteLocalRef (native_uri);
				global::System.GC.KeepAlive (opts);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='io.socket.engineio.client']/class[@name='Socket']/constructor[@name='Socket' and count(parameter)=1 and parameter[1][@type='java.net.URI']]"
		[global::Android.Runtime.Register (".ctor", "(Ljava/net/URI;)V", "")]
		public unsafe Socket (global::Java.Net.URI? uri) : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// A Java.Net.URI is already a Java object, so its handle is passed directly. No
			// conversion is needed and no local reference has to be deleted, only a KeepAlive on
			// the wrapper.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((uri == null) ? IntPtr.Zero : ((global::Java.Lang.Object) uri).Handle);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/net/URI;)V", GetType (), __args);
				SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/net/URI;)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (uri);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='io.socket.engineio.client']/class[@name='Socket']/constructor[@name='Socket' and count(parameter)=2 and parameter[1][@type='java.net.URI'] and parameter[2][@type='io.socket.engineio.client.Socket.Options']]"
		[global::Android.Runtime.Register (".ctor", "(Ljava/net/URI;Lio/socket/engineio/client/Socket$Options;)V", "")]
		public unsafe Socket (global::Java.Net.URI? uri, EngineIO.Client.Socket.Options? opts) : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// Combines the URI and Options paths. Either argument may be null, which becomes a
			// Java null in its slot, and both wrappers are kept alive until the call ends.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((uri == null) ? IntPtr.Zero : ((global::Java.Lang.Object) uri).Handle);
				__args [1] = new JniArgumentValue ((opts == null) ? IntPtr.Zero : ((global::Java.Lang.Object) opts).Handle);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/net/URI;Lio/socket/engineio/client/Socket$Options;)V", GetType (), __args);
				SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/net/URI;Lio/socket/engineio/client/Socket$Options;)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (uri);
				global::System.GC.KeepAlive (opts);
			}
		}

		/// <summary>
		/// Holds the delegate that Java calls for close() when a managed subclass overrides Close.
		/// It starts null and is built once on first request, then reused.
		/// </summary>
		static Delegate cb_close;
#pragma warning disable 0169
		/// <summary>
		/// GetCloseHandler is the connector named in the Register attribute on Close. It builds and
		/// caches the delegate around n_Close on the first call and returns the cached one after
		/// that.
		/// </summary>
		static Delegate GetCloseHandler ()
		{
			if (cb_close == null)
				cb_close = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_Close);
			return cb_close;
		}

		/// <summary>
		/// Entry point from Java. The JNI handles are only borrowed, so the managed wrapper for
		/// native__this is looked up with DoNotTransfer. The virtual Close runs so that an override
		/// takes effect, and its result goes back to Java as a fresh local handle.
		/// </summary>
		static IntPtr n_Close (IntPtr jnienv, IntPtr native__this)
		{
			EngineIO.Client.Socket __this = global::Java.Lang.Object.GetObject<EngineIO.Client.Socket> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.Close ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.socket.engineio.client']/class[@name='Socket']/method[@name='close' and count(parameter)=0]"
		[global::Android.Runtime.Register ("close", "()Lio/socket/engineio/client/Socket;", "GetCloseHandler")]
		public virtual unsafe EngineIO.Client.Socket? Close ()
		{
			try {
				// Calls the Java close() by its "name.signature" key. GetObject then takes over
				// the returned local reference with TransferLocalRef and yields a Socket wrapper
				// for it.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("close.()Lio/socket/engineio/client/Socket;", this, null);
				return global::Java.Lang.Object.GetObject<EngineIO.Client.Socket> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for Java's id(), built lazily by GetIdHandler in the same way as
		/// cb_close.
		/// </summary>
		static Delegate cb_id;
#pragma warning disable 0169
		static Delegate GetIdHandler ()
		{
			if (cb_id == null)
				cb_id = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_Id);
			return cb_id;
		}

		/// <summary>
		/// Converts the string returned by the managed Id, or by its override, into a new Java
		/// String that becomes the return value to Java.
		/// </summary>
		static IntPtr n_Id (IntPtr jnienv, IntPtr native__this)
		{
			EngineIO.Client.Socket __this = global::Java.Lang.Object.GetObject<EngineIO.Client.Socket> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.Id ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.socket.engineio.client']/class[@name='Socket']/method[@name='id' and count(parameter)=0]"
		[global::Android.Runtime.Register ("id", "()Ljava/lang/String;", "GetIdHandler")]
		public virtual unsafe string? Id ()
		{
			try {
				// GetString reads the returned Java string into a .NET string. TransferLocalRef
				// makes it release the local reference the invoke produced.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("id.()Ljava/lang/String;", this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for Java's open(), built lazily by GetOpenHandler.
		/// </summary>
		static Delegate cb_open;
#pragma warning disable 0169
		static Delegate GetOpenHandler ()
		{
			if (cb_open == null)
				cb_open = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_Open);
			return cb_open;
		}

		/// <summary>
		/// Mirrors n_Close for open(): it finds the wrapper without taking ownership, calls the
		/// virtual Open, and hands the result back to Java as a local handle.
		/// </summary>
		static IntPtr n_Open (IntPtr jnienv, IntPtr native__this)
		{
			EngineIO.Client.Socket __this = global::Java.Lang.Object.GetObject<EngineIO.Client.Socket> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.Open ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.socket.engineio.client']/class[@name='Socket']/method[@name='open' and count(parameter)=0]"
		[global::Android.Runtime.Register ("open", "()Lio/socket/engineio/client/Socket;", "GetOpenHandler")]
		public virtual unsafe EngineIO.Client.Socket? Open ()
		{
			try {
				// Invokes the Java open() and wraps whatever Socket it returns. The wrapper owns
				// the returned local reference.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("open.()Lio/socket/engineio/client/Socket;", this, null);
				return global::Java.Lang.Object.GetObject<EngineIO.Client.Socket> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for the byte[] overload of send, registered through
		/// GetSend_arrayBHandler.
		/// </summary>
		static Delegate cb_send_arrayB;
#pragma warning disable 0169
		static Delegate GetSend_arrayBHandler ()
		{
			if (cb_send_arrayB == null)
				cb_send_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Send_arrayB);
			return cb_send_arrayB;
		}

		/// <summary>
		/// Entry point from Java for send(byte[]). The Java array is copied into a new managed
		/// array and passed to Send. Afterwards any changes an override made are copied back into
		/// the Java array, so the Java caller sees them. For example, if an override sets msg[0] to
		/// 0, the Java array's first byte becomes 0 too.
		/// </summary>
		static void n_Send_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_msg)
		{
			EngineIO.Client.Socket __this = global::Java.Lang.Object.GetObject<EngineIO.Client.Socket> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			byte[]? msg = (byte[]?) JNIEnv.GetArray (native_msg, JniHandleOwnership.DoNotTransfer, typeof (byte));
			__this.Send (msg);
			if (msg != null)
				JNIEnv.CopyArray (msg, native_msg);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.socket.engineio.client']/class[@name='Socket']/method[@name='send' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[global::Android.Runtime.Register ("send", "([B)V", "GetSend_arrayBHandler")]
		public virtual unsafe void Send (byte[]? msg)
		{
			// Makes a Java byte[] copy of msg, held as a local reference for the duration of the
			// call.
			IntPtr native_msg = JNIEnv.NewArray (msg);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_msg);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("send.([B)V", this, __args);
			} finally {
				// After the call the Java array's contents are copied back into msg, so changes
				// made on the Java side show up in the caller's array. Then the local reference is
				// freed. The whole block is skipped when msg is null.
				if (msg != null) {
					JNIEnv.CopyArray (native_msg, msg);
					JNIEnv.DeleteLocalRef (native_msg);
				}
				global::System.GC.KeepAlive (msg);
			}
		}

		/// <summary>
		/// Cached delegate for send(byte[], Runnable), built by its connector on first use.
		/// </summary>
		static Delegate cb_send_arrayBLjava_lang_Runnable_;
#pragma warning disable 0169
		static Delegate GetSend_arrayBLjava_lang_Runnable_Handler ()
		{
			if (cb_send_arrayBLjava_lang_Runnable_ == null)
				cb_send_arrayBLjava_lang_Runnable_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_Send_arrayBLjava_lang_Runnable_);
			return cb_send_arrayBLjava_lang_Runnable_;
		}

		/// <summary>
		/// Like n_Send_arrayB, but also gets a managed wrapper for the Java Runnable without taking
		/// ownership of the borrowed handle, then copies the array back after Send returns.
		/// </summary>
		static void n_Send_arrayBLjava_lang_Runnable_ (IntPtr jnienv, IntPtr native__this, IntPtr native_msg, IntPtr native_fn)
		{
			EngineIO.Client.Socket __this = global::Java.Lang.Object.GetObject<EngineIO.Client.Socket> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			byte[]? msg = (byte[]?) JNIEnv.GetArray (native_msg, JniHandleOwnership.DoNotTransfer, typeof (byte));
			global::Java.Lang.IRunnable? fn = global::Java.Lang.Object.GetObject<global::Java.Lang.IRunnable> (native_fn, JniHandleOwnership.DoNotTransfer);
			__this.Send (msg, fn);
			if (msg != null)
				JNIEnv.CopyArray (msg, native_msg);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.socket.engineio.client']/class[@name='Socket']/method[@name='send' and count(parameter)=2 and parameter[1][@type='byte[]'] and parameter[2][@type='java.lang.Runnable']]"
		[global::Android.Runtime.Register ("send", "([BLjava/lang/Runnable;)V", "GetSend_arrayBLjava_lang_Runnable_Handler")]
		public virtual unsafe void Send (byte[]? msg, global::Java.Lang.IRunnable? fn)
		{
			IntPtr native_msg = JNIEnv.NewArray (msg);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_msg);
				// A null fn is passed as Java null. Otherwise the Runnable's own Java handle is
				// passed.
				__args [1] = new JniArgumentValue ((fn == null) ? IntPtr.Zero : ((global::Java.Lang.Object) fn).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("send.([BLjava/lang/Runnable;)V", this, __args);
			} finally {
				if (msg != null) {
					JNIEnv.CopyArray (native_msg, msg);
					JNIEnv.DeleteLocalRef (native_msg);
				}
				// Both msg and fn stay reachable until the Java call has finished with their
				// handles.
				global::System.GC.KeepAlive (msg);
				global::System.GC.KeepAlive (fn);
			}
		}

		/// <summary>
		/// Cached delegate for the String overload of send.
		/// </summary>
		static Delegate cb_send_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSend_Ljava_lang_String_Handler ()
		{
			if (cb_send_Ljava_lang_String_ == null)
				cb_send_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Send_Ljava_lang_String_);
			return cb_send_Ljava_lang_String_;
		}

		/// <summary>
		/// Strings are immutable, so unlike the byte[] callbacks there is nothing to copy back
		/// after Send returns.
		/// </summary>
		static void n_Send_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_msg)
		{
			EngineIO.Client.Socket __this = global::Java.Lang.Object.GetObject<EngineIO.Client.Socket> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? msg = JNIEnv.GetString (native_msg, JniHandleOwnership.DoNotTransfer);
			__this.Send (msg);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.socket.engineio.client']/class[@name='Socket']/method[@name='send' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("send", "(Ljava/lang/String;)V", "GetSend_Ljava_lang_String_Handler")]
		public virtual unsafe void Send (string? msg)
		{
			// Converts msg into a Java String local reference. The finally deletes it even if the
			// Java call throws.
			IntPtr native_msg = JNIEnv.NewString (msg);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_msg);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("send.(Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_msg);
			}
		}

		/// <summary>
		/// Cached delegate for send(String, Runnable).
		/// </summary>
		static Delegate cb_send_Ljava_lang_String_Ljava_lang_Runnable_;
#pragma warning disable 0169
		static Delegate GetSend_Ljava_lang_String_Ljava_lang_Runnable_Handler ()
		{
			if (cb_send_Ljava_lang_String_Ljava_lang_Runnable_ == null)
				cb_send_Ljava_lang_String_Ljava_lang_Runnable_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_Send_Ljava_lang_String_Ljava_lang_Runnable_);
			return cb_send_Ljava_lang_String_Ljava_lang_Runnable_;
		}

		/// <summary>
		/// Converts both borrowed arguments, the string by value and the Runnable by wrapper
		/// lookup, then calls the virtual two-argument Send.
		/// </summary>
		static void n_Send_Ljava_lang_String_Ljava_lang_Runnable_ (IntPtr jnienv, IntPtr native__this, IntPtr native_msg, IntPtr native_fn)
		{
			EngineIO.Client.Socket __this = global::Java.Lang.Object.GetObject<EngineIO.Client.Socket> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? msg = JNIEnv.GetString (native_msg, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.IRunnable? fn = global::Java.Lang.Object.GetObject<global::Java.Lang.IRunnable> (native_fn, JniHandleOwnership.DoNotTransfer);
			__this.Send (msg, fn);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.socket.engineio.client']/class[@name='Socket']/method[@name='send' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.Runnable']]"
		[global::Android.Runtime.Register ("send", "(Ljava/lang/String;Ljava/lang/Runnable;)V", "GetSend_Ljava_lang_String_Ljava_lang_Runnable_Handler")]
		public virtual unsafe void Send (string? msg, global::Java.Lang.IRunnable? fn)
		{
			// Only the string needs a local reference deleted. fn already has its own handle and
			// is only kept alive.
			IntPtr native_msg = JNIEnv.NewString (msg);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_msg);
				__args [1] = new JniArgumentValue ((fn == null) ? IntPtr.Zero : ((global::Java.Lang.Object) fn).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("send.(Ljava/lang/String;Ljava/lang/Runnable;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_msg);
				global::System.GC.KeepAlive (fn);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.socket.engineio.client']/class[@name='Socket']/method[@name='setDefaultOkHttpCallFactory' and count(parameter)=1 and parameter[1][@type='okhttp3.Call.Factory']]"
		[global::Android.Runtime.Register ("setDefaultOkHttpCallFactory", "(Lokhttp3/Call$Factory;)V", "")]
		public static unsafe void SetDefaultOkHttpCallFactory (global::Square.OkHttp3.ICallFactory? factory)
		{
			// Calls a static Java method through StaticMethods. No instance is passed, so the call
			// is not tied to any Socket object. A null factory reaches Java as null.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((factory == null) ? IntPtr.Zero : ((global::Java.Lang.Object) factory).Handle);
				_members.StaticMethods.InvokeVoidMethod ("setDefaultOkHttpCallFactory.(Lokhttp3/Call$Factory;)V", __args);
			} finally {
				global::System.GC.KeepAlive (factory);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.socket.engineio.client']/class[@name='Socket']/method[@name='setDefaultOkHttpWebSocketFactory' and count(parameter)=1 and parameter[1][@type='okhttp3.WebSocket.Factory']]"
		[global::Android.Runtime.Register ("setDefaultOkHttpWebSocketFactory", "(Lokhttp3/WebSocket$Factory;)V", "")]
		public static unsafe void SetDefaultOkHttpWebSocketFactory (global::Square.OkHttp3.IWebSocketFactory? factory)
		{
			// Same static call pattern as SetDefaultOkHttpCallFactory, but with an OkHttp
			// WebSocket factory.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((factory == null) ? IntPtr.Zero : ((global::Java.Lang.Object) factory).Handle);
				_members.StaticMethods.InvokeVoidMethod ("setDefaultOkHttpWebSocketFactory.(Lokhttp3/WebSocket$Factory;)V", __args);
			} finally {
				global::System.GC.KeepAlive (factory);
			}
		}

		/// <summary>
		/// The Write overloads marshal exactly like the matching Send overloads, with the same
		/// byte[] copy-in and copy-back and the same Runnable handling. Only the Java method name,
		/// write, differs.
		/// </summary>
		static Delegate cb_write_arrayB;
#pragma warning disable 0169
		static Delegate GetWrite_arrayBHandler ()
		{
			if (cb_write_arrayB == null)
				cb_write_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Write_arrayB);
			return cb_write_arrayB;
		}

		/// <summary>
		/// Entry point from Java for write(byte[]). Changes a managed override makes to msg are
		/// copied back into the Java array after Write returns.
		/// </summary>
		static void n_Write_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_msg)
		{
			EngineIO.Client.Socket __this = global::Java.Lang.Object.GetObject<EngineIO.Client.Socket> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			byte[]? msg = (byte[]?) JNIEnv.GetArray (native_msg, JniHandleOwnership.DoNotTransfer, typeof (byte));
			__this.Write (msg);
			if (msg != null)
				JNIEnv.CopyArray (msg, native_msg);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.socket.engineio.client']/class[@name='Socket']/method[@name='write' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[global::Android.Runtime.Register ("write", "([B)V", "GetWrite_arrayBHandler")]
		public virtual unsafe void Write (byte[]? msg)
		{
			// Creates a Java copy of msg. The finally copies Java-side changes back into msg and
			// frees the reference when msg is not null.
			IntPtr native_msg = JNIEnv.NewArray (msg);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_msg);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("write.([B)V", this, __args);
			} finally {
				if (msg != null) {
					JNIEnv.CopyArray (native_msg, msg);
					JNIEnv.DeleteLocalRef (native_msg);
				}
				global::System.GC.KeepAlive (msg);
			}
		}

		static Delegate cb_write_arrayBLjava_lang_Runnable_;
#pragma warning disable 0169
		static Delegate GetWrite_arrayBLjava_lang_Runnable_Handler ()
		{
			if (cb_write_arrayBLjava_lang_Runnable_ == null)
				cb_write_arrayBLjava_lang_Runnable_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_Write_arrayBLjava_lang_Runnable_);
			return cb_write_arrayBLjava_lang_Runnable_;
		}

		/// <summary>
		/// Converts both borrowed arguments, calls the virtual two-argument Write, then copies
		/// array changes back to Java.
		/// </summary>
		static void n_Write_arrayBLjava_lang_Runnable_ (IntPtr jnienv, IntPtr native__this, IntPtr native_msg, IntPtr native_fn)
		{
			EngineIO.Client.Socket __this = global::Java.Lang.Object.GetObject<EngineIO.Client.Socket> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			byte[]? msg = (byte[]?) JNIEnv.GetArray (native_msg, JniHandleOwnership.DoNotTransfer, typeof (byte));
			global::Java.Lang.IRunnable? fn = global::Java.Lang.Object.GetObject<global::Java.Lang.IRunnable> (native_fn, JniHandleOwnership.DoNotTransfer);
			__this.Write (msg, fn);
			if (msg != null)
				JNIEnv.CopyArray (msg, native_msg);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.socket.engineio.client']/class[@name='Socket']/method[@name='write' and count(parameter)=2 and parameter[1][@type='byte[]'] and parameter[2][@type='java.lang.Runnable']]"
		[global::Android.Runtime.Register ("write", "([BLjava/lang/Runnable;)V", "GetWrite_arrayBLjava_lang_Runnable_Handler")]
		public virtual unsafe void Write (byte[]? msg, global::Java.Lang.IRunnable? fn)
		{
			// Same pattern as the byte[] and Runnable overload of Send: the array is copied out
			// and back, and fn is passed as a handle or Java null.
			IntPtr native_msg = JNIEnv.NewArray (msg);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_msg);
				__args [1] = new JniArgumentValue ((fn == null) ? IntPtr.Zero : ((global::Java.Lang.Object) fn).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("write.([BLjava/lang/Runnable;)V", this, __args);
			} finally {
				if (msg != null) {
					JNIEnv.CopyArray (native_msg, msg);
					JNIEnv.DeleteLocalRef (native_msg);
				}
				global::System.GC.KeepAlive (msg);
				global::System.GC.KeepAlive (fn);
			}
		}

		static Delegate cb_write_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetWrite_Ljava_lang_String_Handler ()
		{
			if (cb_write_Ljava_lang_String_ == null)
				cb_write_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Write_Ljava_lang_String_);
			return cb_write_Ljava_lang_String_;
		}

		/// <summary>
		/// No copy-back is needed for the string form of write. The borrowed Java string is only
		/// read.
		/// </summary>
		static void n_Write_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_msg)
		{
			EngineIO.Client.Socket __this = global::Java.Lang.Object.GetObject<EngineIO.Client.Socket> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? msg = JNIEnv.GetString (native_msg, JniHandleOwnership.DoNotTransfer);
			__this.Write (msg);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.socket.engineio.client']/class[@name='Socket']/method[@name='write' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("write", "(Ljava/lang/String;)V", "GetWrite_Ljava_lang_String_Handler")]
		public virtual unsafe void Write (string? msg)
		{
			// The string's local reference is deleted in the finally whatever the Java call does.
			IntPtr native_msg = JNIEnv.NewString (msg);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_msg);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("write.(Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_msg);
			}
		}

		static Delegate cb_write_Ljava_lang_String_Ljava_lang_Runnable_;
#pragma warning disable 0169
		static Delegate GetWrite_Ljava_lang_String_Ljava_lang_Runnable_Handler ()
		{
			if (cb_write_Ljava_lang_String_Ljava_lang_Runnable_ == null)
				cb_write_Ljava_lang_String_Ljava_lang_Runnable_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_Write_Ljava_lang_String_Ljava_lang_Runnable_);
			return cb_write_Ljava_lang_String_Ljava_lang_Runnable_;
		}

		/// <summary>
		/// Converts the borrowed string and Runnable, then calls the virtual Write so an override
		/// can handle the call.
		/// </summary>
		static void n_Write_Ljava_lang_String_Ljava_lang_Runnable_ (IntPtr jnienv, IntPtr native__this, IntPtr native_msg, IntPtr native_fn)
		{
			EngineIO.Client.Socket __this = global::Java.Lang.Object.GetObject<EngineIO.Client.Socket> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? msg = JNIEnv.GetString (native_msg, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.IRunnable? fn = global::Java.Lang.Object.GetObject<global::Java.Lang.IRunnable> (native_fn, JniHandleOwnership.DoNotTransfer);
			__this.Write (msg, fn);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.socket.engineio.client']/class[@name='Socket']/method[@name='write' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.Runnable']]"
		[global::Android.Runtime.Register ("write", "(Ljava/lang/String;Ljava/lang/Runnable;)V", "GetWrite_Ljava_lang_String_Ljava_lang_Runnable_Handler")]
		public virtual unsafe void Write (string? msg, global::Java.Lang.IRunnable? fn)
		{
			// Deletes the string's local reference and keeps fn alive until the Java call ends.
			IntPtr native_msg = JNIEnv.NewString (msg);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_msg);
				__args [1] = new JniArgumentValue ((fn == null) ? IntPtr.Zero : ((global::Java.Lang.Object) fn).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("write.(Ljava/lang/String;Ljava/lang/Runnable;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_msg);
				global::System.GC.KeepAlive (fn);
			}
		}

		/// <summary>
		/// The one member table for this class, keyed by the Java class name and this managed type.
		/// Every constructor, method call and callback above looks up its Java member here by a
		/// "name.signature" key. Because it is static and readonly, all Socket instances share it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("io/socket/engineio/client/Socket", typeof (Socket));

		/// <summary>
		/// <para>Socket options for socket.io </para>
		/// </summary>
		/// <java-name>
		/// io/socket/engineio/client/Socket$Options
		/// </java-name>
		[global::Android.Runtime.Register ("io/socket/engineio/client/Socket$Options", DoNotGenerateAcw=true)]
		public class Options : global::EngineIO.Client.Transport.Options {

			/// <summary>
			/// Each get reads the Java field afresh through JNI, and the wrapper caches nothing, so
			/// a value written from Java is seen on the next read. TransferLocalRef lets GetString
			/// release the reference the field read returned.
			/// </summary>
			[global::Android.Runtime.Register ("host")]
			public string? Host {
				get {
					return JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("host.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef);
				}
				// Writes a new Java String into the field and then deletes the temporary local
				// reference. Any reference the field keeps is separate from it.
				set {
					IntPtr native_value = JNIEnv.NewString (value);
					try {
						_members.InstanceFields.SetValue ("host.Ljava/lang/String;", this, new JniObjectReference (native_value));
					} finally {
						JNIEnv.DeleteLocalRef (native_value);
					}
				}
			}

			/// <summary>
			/// Same read and write pattern as Host, for the Java String field named query.
			/// </summary>
			[global::Android.Runtime.Register ("query")]
			public string? Query {
				get {
					return JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("query.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef);
				}
				set {
					IntPtr native_value = JNIEnv.NewString (value);
					try {
						_members.InstanceFields.SetValue ("query.Ljava/lang/String;", this, new JniObjectReference (native_value));
					} finally {
						JNIEnv.DeleteLocalRef (native_value);
					}
				}
			}

			/// <summary>
			/// A Java boolean field, with signature "Z", is read and written directly as a bool. No
			/// references are created, so there is nothing to free.
			/// </summary>
			[global::Android.Runtime.Register ("rememberUpgrade")]
			public unsafe bool RememberUpgrade {
				get {
					var __v = _members.InstanceFields.GetBooleanValue ("rememberUpgrade.Z", this);
					return __v;
				}
				set {
					try {
						_members.InstanceFields.SetValue ("rememberUpgrade.Z", this, value);
					} finally {
					}
				}
			}

			/// <summary>
			/// The getter wraps the Java Map stored in the field as a JavaDictionary. The setter
			/// converts the given dictionary into a local Map reference, stores it, and deletes the
			/// local reference.
			/// </summary>
			[global::Android.Runtime.Register ("transportOptions")]
			public global::System.Collections.IDictionary? TransportOptions {
				get {
					return Android.Runtime.JavaDictionary.FromJniHandle (_members.InstanceFields.GetObjectValue ("transportOptions.Ljava/util/Map;", this).Handle, JniHandleOwnership.TransferLocalRef);
				}
				set {
					IntPtr native_value = Android.Runtime.JavaDictionary.ToLocalJniHandle (value);
					try {
						_members.InstanceFields.SetValue ("transportOptions.Ljava/util/Map;", this, new JniObjectReference (native_value));
					} finally {
						JNIEnv.DeleteLocalRef (native_value);
					}
				}
			}

			/// <summary>
			/// Backed by a Java String[] field. The getter returns it through
			/// JavaArray&lt;string&gt;, and assigning a list is what converts it into a Java
			/// String[] and stores that in the field.
			/// </summary>
			[global::Android.Runtime.Register ("transports")]
			public global::System.Collections.Generic.IList<string>? Transports {
				get {
					return Android.Runtime.JavaArray<string>.FromJniHandle (_members.InstanceFields.GetObjectValue ("transports.[Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef);
				}
				set {
					IntPtr native_value = Android.Runtime.JavaArray<string>.ToLocalJniHandle (value);
					try {
						_members.InstanceFields.SetValue ("transports.[Ljava/lang/String;", this, new JniObjectReference (native_value));
					} finally {
						JNIEnv.DeleteLocalRef (native_value);
					}
				}
			}

			/// <summary>
			/// Same direct boolean access as RememberUpgrade, for the field named upgrade.
			/// </summary>
			[global::Android.Runtime.Register ("upgrade")]
			public unsafe bool Upgrade {
				get {
					var __v = _members.InstanceFields.GetBooleanValue ("upgrade.Z", this);
					return __v;
				}
				set {
					try {
						_members.InstanceFields.SetValue ("upgrade.Z", this, value);
					} finally {
					}
				}
			}

			/// <summary>
			/// Hides the inherited class_ref with the handle of the nested Java class
			/// Socket$Options, taken from this class's own table.
			/// </summary>
			internal static new nint class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Inside Options, _members names the nested static table declared below, not the outer
			/// Socket's table, so every field and constructor lookup here targets Socket$Options.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Reports the Socket$Options Java class and the Options managed type to the base peer
			/// machinery, mirroring the outer class.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			protected override nint ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Wraps an existing Java Options object, passing the ownership rule in transfer on to
			/// the base class.
			/// </summary>
			protected Options (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

			// Metadata.xml XPath constructor reference: path="/api/package[@name='io.socket.engineio.client']/class[@name='Socket.Options']/constructor[@name='Socket.Options' and count(parameter)=0]"
			[global::Android.Runtime.Register (".ctor", "()V", "")]
			public unsafe Options () : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
			{
				// Skips creating a Java object if a peer is already attached, as in the outer
				// constructors.
				if (Handle != IntPtr.Zero)
					return;

				try {
					// Same three ordered steps as the Socket constructors: start creation for
					// GetType(), take over the local reference, then finish with the "()V"
					// constructor.
					var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
					SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
				} finally {
				}
			}

			/// <summary>
			/// Member table keyed by "io/socket/engineio/client/Socket$Options". It is separate
			/// from the outer table because field and constructor IDs belong to the nested Java
			/// class.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("io/socket/engineio/client/Socket$Options", typeof (Options));
		}
	}
}
