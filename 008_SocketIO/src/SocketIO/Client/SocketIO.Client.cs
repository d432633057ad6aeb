/*
 * Exposes the Java class io/socket/client/Socket to C# as Socket, a subclass of the
 * EngineIO.Emitter wrapper, by forwarding each member across JNI. Calls from C# go through the
 * shared _members table: a wrapper turns its arguments into JNI references, invokes the Java
 * method named by its "name.signature" id, turns the returned local reference back into a managed
 * object or string, and frees any temporary references in finally. Calls from Java take the
 * opposite path for managed subclasses. The Register attribute on each method or getter names a
 * Get...Handler, which lazily builds and caches a delegate to a static n_ method. That method
 * finds the managed peer and calls the virtual C# member, so an override runs. Array arguments are
 * copied back after each call in both directions, so element changes made by the callee reach the
 * caller.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace SocketIO.Client {
	// Metadata.xml XPath class reference: path="/api/package[@name='io.socket.client']/class[@name='Socket']"
	[global::Android.Runtime.Register ("io/socket/client/Socket", DoNotGenerateAcw=true)]
	public class Socket : global::EngineIO.Emitter {
	
		/// <summary>
		/// One lookup table per type, keyed by the JNI class name and the managed type. Every
		/// field, constructor and method access in this class resolves and caches its JNI IDs here,
		/// using the "__id" strings.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("io/socket/client/Socket", typeof (Socket));

		/// <summary>
		/// Raw JNI handle of the Java class, taken from the peer type held by _members rather than
		/// looked up again.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='io.socket.client']/class[@name='Socket']/field[@name='RESERVED_EVENTS']"
		[Register ("RESERVED_EVENTS")]
		protected static global::System.Collections.IDictionary ReservedEvents {
			// Reads the static Java field, whose descriptor Ljava/util/Map; means a java.util.Map,
			// and exposes it as a managed IDictionary.
			get {
				const string __id = "RESERVED_EVENTS.Ljava/util/Map;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				// TransferLocalRef hands the local reference returned by GetObjectValue to the
				// JavaDictionary wrapper, so no separate delete is needed here.
				return global::Android.Runtime.JavaDictionary.FromJniHandle (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "RESERVED_EVENTS.Ljava/util/Map;";
				// Converts the managed dictionary into a new local JNI reference that this setter
				// owns until the finally block.
				IntPtr native_value = global::Android.Runtime.JavaDictionary.ToLocalJniHandle (value);
				try {
					_members.StaticFields.SetValue (__id, new JniObjectReference (native_value));
				} finally {
					// The local reference is freed even when SetValue throws, so repeated
					// assignments don't pile up references in the current JNI frame.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Hands the shared table to the base Java.Lang.Object machinery, so inherited members
		/// resolve against this Java class.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// The Java class handle and the managed type below give the runtime the type this wrapper
		/// was built for. The runtime compares them with the runtime type of the instance.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}
		/// <summary>
		/// Wraps a Java object that already exists instead of creating one. transfer states whether
		/// this wrapper takes over the given reference.
		/// </summary>
		protected Socket (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		// Metadata.xml XPath constructor reference: path="/api/package[@name='io.socket.client']/class[@name='Socket']/constructor[@name='Socket' and count(parameter)=3 and parameter[1][@type='io.socket.client.Manager'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='io.socket.client.Manager.Options']]"
		[Register (".ctor", "(Lio/socket/client/Manager;Ljava/lang/String;Lio/socket/client/Manager$Options;)V", "")]
		public unsafe Socket (global::SocketIO.Client.Manager io, string nsp, global::SocketIO.Client.Manager.Options opts) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Handle can already be set here, for instance when the Java object came first and
			// this managed peer is being attached to it. Returning early keeps a second Java
			// Socket from being created.
			if (Handle != IntPtr.Zero)
				return;

			// A local Java string for the namespace. It is freed in finally whatever happens
			// below.
			IntPtr native_nsp = JNIEnv.NewString (nsp);
			try {
				// Three slots, one per constructor parameter, in the order of the signature
				// "(Manager;String;Manager$Options)V". The $ marks Options as a class nested in
				// Manager, and V means the constructor returns nothing.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				// A null Manager or Options becomes a null JNI reference, IntPtr.Zero, and is not
				// dereferenced.
				__args [0] = new JniArgumentValue ((io == null) ? IntPtr.Zero : ((global::Java.Lang.Object) io).Handle);
				__args [1] = new JniArgumentValue (native_nsp);
				__args [2] = new JniArgumentValue ((opts == null) ? IntPtr.Zero : ((global::Java.Lang.Object) opts).Handle);
				// Passing the runtime type instead of typeof(Socket) lets a managed subclass have
				// its own Java class instantiated with this same constructor signature.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lio/socket/client/Manager;Ljava/lang/String;Lio/socket/client/Manager$Options;)V", ((object) this).GetType (), __args);
				// The new Java object is bound to this wrapper before the Java constructor
				// finishes. Calls back into managed code made during construction can then find
				// this peer, and TransferLocalRef makes the wrapper own the reference.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Completes construction using the same signature and arguments. It must follow
				// SetHandle.
				_members.InstanceMethods.FinishCreateInstance ("(Lio/socket/client/Manager;Ljava/lang/String;Lio/socket/client/Manager$Options;)V", this, __args);
			} finally {
				// Only the namespace string is freed here. The Manager and Options references
				// belong to their own wrappers.
				JNIEnv.DeleteLocalRef (native_nsp);
				// Their handles went into __args as bare IntPtr values. KeepAlive keeps both
				// wrappers, and so their Java references, alive until the native call has
				// returned.
				GC.KeepAlive (io);
				GC.KeepAlive (opts);
			}
		}


		/// <summary>
		/// Cached delegate for the Java-to-managed path of id(). It stays null until
		/// GetGetIdHandler is first asked for it.
		/// </summary>
		static Delegate cb_id;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute on Id. It creates the marshalling delegate once and
		/// returns the cached one afterwards. In the delegate type _JniMarshal_PP_L, PP stands for
		/// the JNIEnv and this pointers and the trailing L for an object-reference result, matching
		/// n_GetId.
		/// </summary>
		static Delegate GetGetIdHandler ()
		{
			if (cb_id == null)
				cb_id = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetId);
			return cb_id;
		}

		static IntPtr n_GetId (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer: the this reference belongs to the Java caller's frame, so the lookup
			// only borrows it to find or create the managed peer.
			global::SocketIO.Client.Socket __this = global::Java.Lang.Object.GetObject<global::SocketIO.Client.Socket> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Calls the virtual property, which may be a subclass override. The string goes back
			// to Java as a new local reference.
			return JNIEnv.NewString (__this.Id);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.socket.client']/class[@name='Socket']/method[@name='id' and count(parameter)=0]"
		public virtual unsafe string Id {
			// "id.()Ljava/lang/String;" reads as method id, no parameters, returning
			// java.lang.String. The third Register argument names the handler used when a subclass
			// overrides this getter.
			[Register ("id", "()Ljava/lang/String;", "GetGetIdHandler")]
			get {
				const string __id = "id.()Ljava/lang/String;";
			
				try {
					// A null argument pointer, since id takes no parameters.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// Converts the returned Java string and frees its local reference in the same
					// step.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Same caching scheme as cb_id. The delegate type _JniMarshal_PP_Z ends in Z because the
		/// Java method returns a boolean.
		/// </summary>
		static Delegate cb_isActive;
#pragma warning disable 0169
		static Delegate GetIsActiveHandler ()
		{
			if (cb_isActive == null)
				cb_isActive = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsActive);
			return cb_isActive;
		}

		static bool n_IsActive (IntPtr jnienv, IntPtr native__this)
		{
			global::SocketIO.Client.Socket __this = global::Java.Lang.Object.GetObject<global::SocketIO.Client.Socket> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// A bool needs no reference handling, so the value goes back to Java unchanged.
			return __this.IsActive;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.socket.client']/class[@name='Socket']/method[@name='isActive' and count(parameter)=0]"
		public virtual unsafe bool IsActive {
			[Register ("isActive", "()Z", "GetIsActiveHandler")]
			get {
				const string __id = "isActive.()Z";
			
				try {
					// Z in "isActive.()Z" selects the boolean-returning invoke, so no local
					// reference is produced or freed.
					var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		/// <summary>
		/// Holds the handler for the Java method connected, which the C# side exposes as
		/// IsConnected.
		/// </summary>
		static Delegate cb_connected;
#pragma warning disable 0169
		static Delegate GetIsConnectedHandler ()
		{
			if (cb_connected == null)
				cb_connected = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsConnected);
			return cb_connected;
		}

		static bool n_IsConnected (IntPtr jnienv, IntPtr native__this)
		{
			global::SocketIO.Client.Socket __this = global::Java.Lang.Object.GetObject<global::SocketIO.Client.Socket> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Reads the virtual property, so an override of IsConnected also answers Java callers
			// of connected().
			return __this.IsConnected;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.socket.client']/class[@name='Socket']/method[@name='connected' and count(parameter)=0]"
		public virtual unsafe bool IsConnected {
			// The Java name here is "connected", not "isConnected". The id string has to match the
			// Java method exactly or the lookup in _members fails.
			[Register ("connected", "()Z", "GetIsConnectedHandler")]
			get {
				const string __id = "connected.()Z";
			
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		/// <summary>
		/// Handler cache for the Java method io(), which is surfaced as the Manager property.
		/// </summary>
		static Delegate cb_io;
#pragma warning disable 0169
		static Delegate GetGetManagerHandler ()
		{
			if (cb_io == null)
				cb_io = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetManager);
			return cb_io;
		}

		static IntPtr n_GetManager (IntPtr jnienv, IntPtr native__this)
		{
			global::SocketIO.Client.Socket __this = global::Java.Lang.Object.GetObject<global::SocketIO.Client.Socket> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle yields a new local reference for the returned Manager's Java
			// object, which the Java caller then owns.
			return JNIEnv.ToLocalJniHandle (__this.Manager);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.socket.client']/class[@name='Socket']/method[@name='io' and count(parameter)=0]"
		public virtual unsafe global::SocketIO.Client.Manager Manager {
			[Register ("io", "()Lio/socket/client/Manager;", "GetGetManagerHandler")]
			get {
				const string __id = "io.()Lio/socket/client/Manager;";
			
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// GetObject takes over the returned local reference. It reuses an existing
					// managed wrapper for that Java object or creates a new one.
					return global::Java.Lang.Object.GetObject<global::SocketIO.Client.Manager> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Handler cache for close(). It follows the same lazy pattern as every other cb_ field in
		/// this class.
		/// </summary>
		static Delegate cb_close;
#pragma warning disable 0169
		static Delegate GetCloseHandler ()
		{
			if (cb_close == null)
				cb_close = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_Close);
			return cb_close;
		}

		static IntPtr n_Close (IntPtr jnienv, IntPtr native__this)
		{
			global::SocketIO.Client.Socket __this = global::Java.Lang.Object.GetObject<global::SocketIO.Client.Socket> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Socket returned by the managed Close is handed to Java as a fresh local
			// reference.
			return JNIEnv.ToLocalJniHandle (__this.Close ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.socket.client']/class[@name='Socket']/method[@name='close' and count(parameter)=0]"
		[Register ("close", "()Lio/socket/client/Socket;", "GetCloseHandler")]
		public virtual unsafe global::SocketIO.Client.Socket Close ()
		{
			// Java's close returns a Socket, hence the Lio/socket/client/Socket; return type in
			// the id and the chainable C# signature.
			const string __id = "close.()Lio/socket/client/Socket;";
			
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// The returned reference is wrapped through GetObject, which takes ownership of
				// the local reference.
				return global::Java.Lang.Object.GetObject<global::SocketIO.Client.Socket> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Handler cache for connect(). It pairs with n_Connect below.
		/// </summary>
		static Delegate cb_connect;
#pragma warning disable 0169
		static Delegate GetConnectHandler ()
		{
			if (cb_connect == null)
				cb_connect = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_Connect);
			return cb_connect;
		}

		static IntPtr n_Connect (IntPtr jnienv, IntPtr native__this)
		{
			global::SocketIO.Client.Socket __this = global::Java.Lang.Object.GetObject<global::SocketIO.Client.Socket> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Routes a Java call of connect() to the virtual C# Connect, so a managed override
			// handles it.
			return JNIEnv.ToLocalJniHandle (__this.Connect ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.socket.client']/class[@name='Socket']/method[@name='connect' and count(parameter)=0]"
		[Register ("connect", "()Lio/socket/client/Socket;", "GetConnectHandler")]
		public virtual unsafe global::SocketIO.Client.Socket Connect ()
		{
			const string __id = "connect.()Lio/socket/client/Socket;";
			
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Returns whatever Socket the Java method returns, wrapped as a managed peer.
				return global::Java.Lang.Object.GetObject<global::SocketIO.Client.Socket> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Handler cache for disconnect().
		/// </summary>
		static Delegate cb_disconnect;
#pragma warning disable 0169
		static Delegate GetDisconnectHandler ()
		{
			if (cb_disconnect == null)
				cb_disconnect = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_Disconnect);
			return cb_disconnect;
		}

		static IntPtr n_Disconnect (IntPtr jnienv, IntPtr native__this)
		{
			global::SocketIO.Client.Socket __this = global::Java.Lang.Object.GetObject<global::SocketIO.Client.Socket> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Disconnect ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.socket.client']/class[@name='Socket']/method[@name='disconnect' and count(parameter)=0]"
		[Register ("disconnect", "()Lio/socket/client/Socket;", "GetDisconnectHandler")]
		public virtual unsafe global::SocketIO.Client.Socket Disconnect ()
		{
			const string __id = "disconnect.()Lio/socket/client/Socket;";
			
			try {
				// No arguments are passed, and the result is wrapped like Close and Connect.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::SocketIO.Client.Socket> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Handler cache for the three-argument emit. The long name spells out the JNI parameter
		/// types, so it stays distinct from any other emit overload.
		/// </summary>
		static Delegate cb_emit_Ljava_lang_String_arrayLjava_lang_Object_Lio_socket_client_Ack_;
#pragma warning disable 0169
		static Delegate GetEmit_Ljava_lang_String_arrayLjava_lang_Object_Lio_socket_client_Ack_Handler ()
		{
			if (cb_emit_Ljava_lang_String_arrayLjava_lang_Object_Lio_socket_client_Ack_ == null)
				cb_emit_Ljava_lang_String_arrayLjava_lang_Object_Lio_socket_client_Ack_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_L) n_Emit_Ljava_lang_String_arrayLjava_lang_Object_Lio_socket_client_Ack_);
			return cb_emit_Ljava_lang_String_arrayLjava_lang_Object_Lio_socket_client_Ack_;
		}

		/// <summary>
		/// Its five IntPtr parameters match _JniMarshal_PPLLL_L: JNIEnv and this, then the event
		/// name, the argument array and the ack, each an object reference. The result is one object
		/// reference.
		/// </summary>
		static IntPtr n_Emit_Ljava_lang_String_arrayLjava_lang_Object_Lio_socket_client_Ack_ (IntPtr jnienv, IntPtr native__this, IntPtr native_e, IntPtr native_args, IntPtr native_ack)
		{
			global::SocketIO.Client.Socket __this = global::Java.Lang.Object.GetObject<global::SocketIO.Client.Socket> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string e = JNIEnv.GetString (native_e, JniHandleOwnership.DoNotTransfer);
			// Builds a managed copy of the Java Object[] without taking ownership of the caller's
			// array reference.
			global::Java.Lang.Object[] args = (global::Java.Lang.Object[]) JNIEnv.GetArray (native_args, JniHandleOwnership.DoNotTransfer, typeof (global::Java.Lang.Object));
			// The ack may be any Java object that implements the Ack interface. GetObject presents
			// it through the IAck interface.
			global::SocketIO.Client.IAck ack = global::Java.Lang.Object.GetObject<global::SocketIO.Client.IAck> (native_ack, JniHandleOwnership.DoNotTransfer);
			// The result is computed before the array is copied back. This lets the managed Emit
			// change elements of args first.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.Emit (e, args, ack));

			// Writes the possibly changed managed elements back into the caller's Java array,
			// since Java passed the varargs array by reference.
			if (args != null)
				JNIEnv.CopyArray (args, native_args);
			
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.socket.client']/class[@name='Socket']/method[@name='emit' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.Object...'] and parameter[3][@type='io.socket.client.Ack']]"
		[Register ("emit", "(Ljava/lang/String;[Ljava/lang/Object;Lio/socket/client/Ack;)Lio/socket/emitter/Emitter;", "GetEmit_Ljava_lang_String_arrayLjava_lang_Object_Lio_socket_client_Ack_Handler")]
		public virtual unsafe global::EngineIO.Emitter Emit (string e, global::Java.Lang.Object[] args, global::SocketIO.Client.IAck ack)
		{
			// The Java method is declared on the Socket class but returns the base type
			// io/socket/emitter/Emitter. That is why the C# return type is EngineIO.Emitter and
			// not Socket.
			const string __id = "emit.(Ljava/lang/String;[Ljava/lang/Object;Lio/socket/client/Ack;)Lio/socket/emitter/Emitter;";

			IntPtr native_e = JNIEnv.NewString (e);
			// Converts the managed array into a new Java Object[] local reference. Its elements
			// are read back after the call.
			IntPtr native_args = JNIEnv.NewArray (args);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_e);
				__args [1] = new JniArgumentValue (native_args);
				// A null ack is sent as a null JNI reference.
				__args [2] = new JniArgumentValue ((ack == null) ? IntPtr.Zero : ((global::Java.Lang.Object) ack).Handle);
				// Virtual invocation, so a Java subclass override of emit is the one that runs.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// Wraps the returned Emitter and takes over its local reference.
				return global::Java.Lang.Object.GetObject<global::EngineIO.Emitter> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_e);
				if (args != null) {
					// Copies elements from the Java array back into args before the reference is
					// freed. Changes made on the Java side stay visible to the C# caller. Copy and
					// delete run only when args was non-null.
					JNIEnv.CopyArray (native_args, args);
					JNIEnv.DeleteLocalRef (native_args);
				}
				// Keeps the array and the ack wrapper reachable until after the native call and
				// the copy-back have finished.
				GC.KeepAlive (args);
				GC.KeepAlive (ack);
			}
		}

		/// <summary>
		/// Handler cache for the parameterless offAnyIncoming. It is separate from the cache for
		/// the overload that takes a listener.
		/// </summary>
		static Delegate cb_offAnyIncoming;
#pragma warning disable 0169
		static Delegate GetOffAnyIncomingHandler ()
		{
			if (cb_offAnyIncoming == null)
				cb_offAnyIncoming = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_OffAnyIncoming);
			return cb_offAnyIncoming;
		}

		static IntPtr n_OffAnyIncoming (IntPtr jnienv, IntPtr native__this)
		{
			global::SocketIO.Client.Socket __this = global::Java.Lang.Object.GetObject<global::SocketIO.Client.Socket> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.OffAnyIncoming ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.socket.client']/class[@name='Socket']/method[@name='offAnyIncoming' and count(parameter)=0]"
		[Register ("offAnyIncoming", "()Lio/socket/client/Socket;", "GetOffAnyIncomingHandler")]
		public virtual unsafe global::SocketIO.Client.Socket OffAnyIncoming ()
		{
			const string __id = "offAnyIncoming.()Lio/socket/client/Socket;";
			
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::SocketIO.Client.Socket> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Handler cache for offAnyIncoming(Listener). _JniMarshal_PPL_L adds one object parameter,
		/// the listener, after the JNIEnv and this pointers.
		/// </summary>
		static Delegate cb_offAnyIncoming_Lio_socket_emitter_Emitter_Listener_;
#pragma warning disable 0169
		static Delegate GetOffAnyIncoming_Lio_socket_emitter_Emitter_Listener_Handler ()
		{
			if (cb_offAnyIncoming_Lio_socket_emitter_Emitter_Listener_ == null)
				cb_offAnyIncoming_Lio_socket_emitter_Emitter_Listener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_OffAnyIncoming_Lio_socket_emitter_Emitter_Listener_);
			return cb_offAnyIncoming_Lio_socket_emitter_Emitter_Listener_;
		}

		/// <summary>
		/// native_fn is borrowed from the Java caller and turned into an IListener without taking
		/// ownership.
		/// </summary>
		static IntPtr n_OffAnyIncoming_Lio_socket_emitter_Emitter_Listener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_fn)
		{
			global::SocketIO.Client.Socket __this = global::Java.Lang.Object.GetObject<global::SocketIO.Client.Socket> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Emitter$Listener on the Java side is nested in Emitter, so it surfaces here as
			// EngineIO.Emitter.IListener.
			global::EngineIO.Emitter.IListener fn = global::Java.Lang.Object.GetObject<global::EngineIO.Emitter.IListener> (native_fn, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.OffAnyIncoming (fn));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.socket.client']/class[@name='Socket']/method[@name='offAnyIncoming' and count(parameter)=1 and parameter[1][@type='io.socket.emitter.Emitter.Listener']]"
		[Register ("offAnyIncoming", "(Lio/socket/emitter/Emitter$Listener;)Lio/socket/client/Socket;", "GetOffAnyIncoming_Lio_socket_emitter_Emitter_Listener_Handler")]
		public virtual unsafe global::SocketIO.Client.Socket OffAnyIncoming (global::EngineIO.Emitter.IListener fn)
		{
			const string __id = "offAnyIncoming.(Lio/socket/emitter/Emitter$Listener;)Lio/socket/client/Socket;";
			
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The listener's existing Java handle is passed directly. A null listener becomes
				// IntPtr.Zero.
				__args [0] = new JniArgumentValue ((fn == null) ? IntPtr.Zero : ((global::Java.Lang.Object) fn).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::SocketIO.Client.Socket> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// The listener wrapper must stay alive until the call returns, because only its
				// raw handle went into __args.
				GC.KeepAlive (fn);
			}
		}

		/// <summary>
		/// Handler cache for the parameterless offAnyOutgoing. It mirrors cb_offAnyIncoming.
		/// </summary>
		static Delegate cb_offAnyOutgoing;
#pragma warning disable 0169
		static Delegate GetOffAnyOutgoingHandler ()
		{
			if (cb_offAnyOutgoing == null)
				cb_offAnyOutgoing = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_OffAnyOutgoing);
			return cb_offAnyOutgoing;
		}

		static IntPtr n_OffAnyOutgoing (IntPtr jnienv, IntPtr native__this)
		{
			global::SocketIO.Client.Socket __this = global::Java.Lang.Object.GetObject<global::SocketIO.Client.Socket> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.OffAnyOutgoing ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.socket.client']/class[@name='Socket']/method[@name='offAnyOutgoing' and count(parameter)=0]"
		[Register ("offAnyOutgoing", "()Lio/socket/client/Socket;", "GetOffAnyOutgoingHandler")]
		public virtual unsafe global::SocketIO.Client.Socket OffAnyOutgoing ()
		{
			const string __id = "offAnyOutgoing.()Lio/socket/client/Socket;";
			
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::SocketIO.Client.Socket> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Handler cache for offAnyOutgoing(Listener). It uses the same one-listener marshalling
		/// type as the incoming variant.
		/// </summary>
		static Delegate cb_offAnyOutgoing_Lio_socket_emitter_Emitter_Listener_;
#pragma warning disable 0169
		static Delegate GetOffAnyOutgoing_Lio_socket_emitter_Emitter_Listener_Handler ()
		{
			if (cb_offAnyOutgoing_Lio_socket_emitter_Emitter_Listener_ == null)
				cb_offAnyOutgoing_Lio_socket_emitter_Emitter_Listener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_OffAnyOutgoing_Lio_socket_emitter_Emitter_Listener_);
			return cb_offAnyOutgoing_Lio_socket_emitter_Emitter_Listener_;
		}

		/// <summary>
		/// Same pattern as n_OffAnyIncoming_…: the peer and the listener are both borrowed, and the
		/// result is returned as a new local reference.
		/// </summary>
		static IntPtr n_OffAnyOutgoing_Lio_socket_emitter_Emitter_Listener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_fn)
		{
			global::SocketIO.Client.Socket __this = global::Java.Lang.Object.GetObject<global::SocketIO.Client.Socket> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::EngineIO.Emitter.IListener fn = global::Java.Lang.Object.GetObject<global::EngineIO.Emitter.IListener> (native_fn, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.OffAnyOutgoing (fn));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.socket.client']/class[@name='Socket']/method[@name='offAnyOutgoing' and count(parameter)=1 and parameter[1][@type='io.socket.emitter.Emitter.Listener']]"
		[Register ("offAnyOutgoing", "(Lio/socket/emitter/Emitter$Listener;)Lio/socket/client/Socket;", "GetOffAnyOutgoing_Lio_socket_emitter_Emitter_Listener_Handler")]
		public virtual unsafe global::SocketIO.Client.Socket OffAnyOutgoing (global::EngineIO.Emitter.IListener fn)
		{
			const string __id = "offAnyOutgoing.(Lio/socket/emitter/Emitter$Listener;)Lio/socket/client/Socket;";
			
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Null handling and KeepAlive work as in OffAnyIncoming(fn).
				__args [0] = new JniArgumentValue ((fn == null) ? IntPtr.Zero : ((global::Java.Lang.Object) fn).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::SocketIO.Client.Socket> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (fn);
			}
		}

		/// <summary>
		/// Handler cache for onAnyIncoming(Listener). It is only built when the runtime asks for it
		/// through the Register attribute.
		/// </summary>
		static Delegate cb_onAnyIncoming_Lio_socket_emitter_Emitter_Listener_;
#pragma warning disable 0169
		static Delegate GetOnAnyIncoming_Lio_socket_emitter_Emitter_Listener_Handler ()
		{
			if (cb_onAnyIncoming_Lio_socket_emitter_Emitter_Listener_ == null)
				cb_onAnyIncoming_Lio_socket_emitter_Emitter_Listener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_OnAnyIncoming_Lio_socket_emitter_Emitter_Listener_);
			return cb_onAnyIncoming_Lio_socket_emitter_Emitter_Listener_;
		}

		static IntPtr n_OnAnyIncoming_Lio_socket_emitter_Emitter_Listener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_fn)
		{
			global::SocketIO.Client.Socket __this = global::Java.Lang.Object.GetObject<global::SocketIO.Client.Socket> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::EngineIO.Emitter.IListener fn = global::Java.Lang.Object.GetObject<global::EngineIO.Emitter.IListener> (native_fn, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.OnAnyIncoming (fn));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.socket.client']/class[@name='Socket']/method[@name='onAnyIncoming' and count(parameter)=1 and parameter[1][@type='io.socket.emitter.Emitter.Listener']]"
		[Register ("onAnyIncoming", "(Lio/socket/emitter/Emitter$Listener;)Lio/socket/client/Socket;", "GetOnAnyIncoming_Lio_socket_emitter_Emitter_Listener_Handler")]
		public virtual unsafe global::SocketIO.Client.Socket OnAnyIncoming (global::EngineIO.Emitter.IListener fn)
		{
			// The signature "(Lio/socket/emitter/Emitter$Listener;)Lio/socket/client/Socket;"
			// takes one listener and returns a Socket, so calls can be chained.
			const string __id = "onAnyIncoming.(Lio/socket/emitter/Emitter$Listener;)Lio/socket/client/Socket;";
			
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((fn == null) ? IntPtr.Zero : ((global::Java.Lang.Object) fn).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::SocketIO.Client.Socket> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (fn);
			}
		}

		/// <summary>
		/// Handler cache for onAnyOutgoing(Listener).
		/// </summary>
		static Delegate cb_onAnyOutgoing_Lio_socket_emitter_Emitter_Listener_;
#pragma warning disable 0169
		static Delegate GetOnAnyOutgoing_Lio_socket_emitter_Emitter_Listener_Handler ()
		{
			if (cb_onAnyOutgoing_Lio_socket_emitter_Emitter_Listener_ == null)
				cb_onAnyOutgoing_Lio_socket_emitter_Emitter_Listener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_OnAnyOutgoing_Lio_socket_emitter_Emitter_Listener_);
			return cb_onAnyOutgoing_Lio_socket_emitter_Emitter_Listener_;
		}

		/// <summary>
		/// Forwards a Java call to the virtual OnAnyOutgoing, so a managed override receives the
		/// listener.
		/// </summary>
		static IntPtr n_OnAnyOutgoing_Lio_socket_emitter_Emitter_Listener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_fn)
		{
			global::SocketIO.Client.Socket __this = global::Java.Lang.Object.GetObject<global::SocketIO.Client.Socket> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::EngineIO.Emitter.IListener fn = global::Java.Lang.Object.GetObject<global::EngineIO.Emitter.IListener> (native_fn, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.OnAnyOutgoing (fn));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.socket.client']/class[@name='Socket']/method[@name='onAnyOutgoing' and count(parameter)=1 and parameter[1][@type='io.socket.emitter.Emitter.Listener']]"
		[Register ("onAnyOutgoing", "(Lio/socket/emitter/Emitter$Listener;)Lio/socket/client/Socket;", "GetOnAnyOutgoing_Lio_socket_emitter_Emitter_Listener_Handler")]
		public virtual unsafe global::SocketIO.Client.Socket OnAnyOutgoing (global::EngineIO.Emitter.IListener fn)
		{
			// Forwarding, null handling and the KeepAlive of fn follow the other listener methods.
			const string __id = "onAnyOutgoing.(Lio/socket/emitter/Emitter$Listener;)Lio/socket/client/Socket;";
			
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((fn == null) ? IntPtr.Zero : ((global::Java.Lang.Object) fn).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::SocketIO.Client.Socket> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (fn);
			}
		}

		/// <summary>
		/// Handler cache for open(). Its shape matches the other no-argument methods that return a
		/// Socket.
		/// </summary>
		static Delegate cb_open;
#pragma warning disable 0169
		static Delegate GetOpenHandler ()
		{
			if (cb_open == null)
				cb_open = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_Open);
			return cb_open;
		}

		static IntPtr n_Open (IntPtr jnienv, IntPtr native__this)
		{
			global::SocketIO.Client.Socket __this = global::Java.Lang.Object.GetObject<global::SocketIO.Client.Socket> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Open ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.socket.client']/class[@name='Socket']/method[@name='open' and count(parameter)=0]"
		[Register ("open", "()Lio/socket/client/Socket;", "GetOpenHandler")]
		public virtual unsafe global::SocketIO.Client.Socket Open ()
		{
			// Calls Java open() on this object and wraps the Socket it returns.
			const string __id = "open.()Lio/socket/client/Socket;";
			
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::SocketIO.Client.Socket> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Handler cache for send(Object...). One object parameter, the array, and an object result
		/// give _JniMarshal_PPL_L.
		/// </summary>
		static Delegate cb_send_arrayLjava_lang_Object_;
#pragma warning disable 0169
		static Delegate GetSend_arrayLjava_lang_Object_Handler ()
		{
			if (cb_send_arrayLjava_lang_Object_ == null)
				cb_send_arrayLjava_lang_Object_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_Send_arrayLjava_lang_Object_);
			return cb_send_arrayLjava_lang_Object_;
		}

		/// <summary>
		/// Java-to-managed send. It mirrors n_Emit_… without the event name and the ack.
		/// </summary>
		static IntPtr n_Send_arrayLjava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_args)
		{
			global::SocketIO.Client.Socket __this = global::Java.Lang.Object.GetObject<global::SocketIO.Client.Socket> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Object[] args = (global::Java.Lang.Object[]) JNIEnv.GetArray (native_args, JniHandleOwnership.DoNotTransfer, typeof (global::Java.Lang.Object));
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.Send (args));
			// The copy-back into the Java array happens after Send returns, as in the emit
			// callback.
			if (args != null)
				JNIEnv.CopyArray (args, native_args);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.socket.client']/class[@name='Socket']/method[@name='send' and count(parameter)=1 and parameter[1][@type='java.lang.Object...']]"
		[Register ("send", "([Ljava/lang/Object;)Lio/socket/client/Socket;", "GetSend_arrayLjava_lang_Object_Handler")]
		public virtual unsafe global::SocketIO.Client.Socket Send (params global::Java.Lang.Object[] args)
		{
			const string __id = "send.([Ljava/lang/Object;)Lio/socket/client/Socket;";

			// With params, a call with no arguments passes an empty managed array. args is then
			// non-null, and the copy-back and delete in finally still run.
			IntPtr native_args = JNIEnv.NewArray (args);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The whole Java array is the single JNI argument, matching the varargs signature
				// "([Ljava/lang/Object;)".
				__args [0] = new JniArgumentValue (native_args);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::SocketIO.Client.Socket> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Elements are read back from the Java array before its local reference is freed,
				// which matches Emit.
				if (args != null) {
					JNIEnv.CopyArray (native_args, args);
					JNIEnv.DeleteLocalRef (native_args);
				}
				// Keeps the managed array reachable until the native call and the copy-back are
				// done.
				GC.KeepAlive (args);
			}
		}
	}
}
