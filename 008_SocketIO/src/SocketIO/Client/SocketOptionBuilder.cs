/*
 * Exposes a Java builder for socket client options to .NET code through JNI. Each managed method
 * packs its argument into a JNI value, calls the Java method with the same name and signature
 * through the shared _members table, and wraps the returned Java reference as a managed object.
 * Builder() and Builder(options) obtain Java-side instances, each setter returns a builder so
 * calls can be chained, and Build() yields the IO.Options. Each virtual method also has a static
 * n_ callback and a cached delegate, so Java code calling the method on a managed subclass reaches
 * the C# override. Local references created for arguments are released in finally blocks, and
 * GC.KeepAlive keeps managed arguments reachable until the Java call returns.
 */
using System;
using Android.Runtime;
using Java.Interop;
using System.Collections.Generic;

namespace SocketIO.Client {
	/// <summary>
	/// Binds this managed type to the named Java class. DoNotGenerateAcw=true tells the Android
	/// build not to emit a Java callable wrapper, because the Java class already exists and this
	/// type only wraps it.
	/// </summary>
	[Register ("io/socket/client/SocketOptionBuilder", DoNotGenerateAcw=true)]
	public class SocketOptionBuilder : global::Java.Lang.Object {

		/// <summary>
		/// JNI class handle of the Java class, read from the peer type that _members resolves. It
		/// is one handle per class, shared by all instances.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}
		/// <summary>
		/// Gives the runtime the member table it uses for every JNI method lookup on this type. It
		/// is hidden from the debugger and IntelliSense because callers never need it.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// The runtime compares an instance against the threshold class and type to tell whether
		/// the object is exactly this type or a managed subclass. That choice decides between
		/// virtual and non-virtual Java calls.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// This is the managed side of the threshold check. For a subclass instance, calls can be
		/// routed non-virtually to the Java implementation, so an override that calls base does not
		/// re-enter itself through Java.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object. transfer says whether this wrapper takes over the given
		/// reference or must leave it alone (DoNotTransfer). The runtime uses this constructor when
		/// GetObject needs a new peer for a returned reference.
		/// </summary>
		protected SocketOptionBuilder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Protected, so only subclasses and the runtime construct through it; other code gets
		/// instances from the static Builder methods.
		/// </summary>
		[Register (".ctor", "()V", "")]
		protected unsafe SocketOptionBuilder () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means a Java object is already attached, for example when Java
			// created the instance and the runtime is binding this peer to it. Creating a second
			// Java object must then be skipped.
			if (Handle != IntPtr.Zero)
				return;
			try {
				JniObjectReference reference;
				// Passing this.GetType() lets StartCreateInstance allocate the Java class matching
				// a managed subclass, not always the base Java class.
				reference = _members.InstanceMethods.StartCreateInstance ("()V", this.GetType (), null);
				// The wrapper takes ownership of the new local reference before
				// FinishCreateInstance runs. Any callback from the Java constructor into an
				// overridden method can then find this peer.
				SetHandle (reference.Handle, JniHandleOwnership.TransferLocalRef);
				// Runs the Java no-argument constructor ()V on the object allocated above. The
				// finally block is empty because no argument references were created.
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Same two-step creation as the no-argument constructor, but it runs the Java constructor
		/// that takes an IO$Options.
		/// </summary>
		[Register (".ctor", "(Lio/socket/client/IO$Options;)V", "")]
		protected unsafe SocketOptionBuilder (global::SocketIO.Client.IO.Options options) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			try {
				// One stack-allocated argument slot. It lives only in this frame, which is enough
				// because both JNI calls finish before the constructor returns.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null options becomes IntPtr.Zero, which Java receives as null. Otherwise the
				// wrapper's existing handle is passed and no new reference is made.
				__args [0] = new JniArgumentValue ((options == null) ? IntPtr.Zero : ((global::Java.Lang.Object) options).Handle);
				JniObjectReference reference = _members.InstanceMethods.StartCreateInstance ("(Lio/socket/client/IO$Options;)V", this.GetType (), __args);
				SetHandle (reference.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lio/socket/client/IO$Options;)V", this, __args);
			} finally {
				// Keeps options reachable until both JNI calls are done, so its finalizer cannot
				// release the Java object whose handle was copied into __args.
				GC.KeepAlive (options);
			}
		}

		/// <summary>
		/// Cached delegate used when Java calls build on a managed subclass. It stays null until
		/// the runtime first asks for it.
		/// </summary>
		static Delegate cb_build;
		#pragma warning disable 0169
		/// <summary>
		/// Reached by name through the third Register argument on Build, not from C#. The delegate
		/// is created on first request and the cached one is returned afterwards.
		/// </summary>
		static Delegate GetBuildHandler ()
		{
			if (cb_build == null)
				cb_build = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_Build);
			return cb_build;
		}

		/// <summary>
		/// Entry point when Java calls build() on an object whose managed type overrides Build.
		/// jnienv and native__this arrive as raw JNI values.
		/// </summary>
		static IntPtr n_Build (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer: the this reference belongs to the JNI call frame, so the looked-up
			// peer must neither keep nor delete it.
			global::SocketIO.Client.SocketOptionBuilder __this = global::Java.Lang.Object.GetObject<global::SocketIO.Client.SocketOptionBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Runs the possibly overridden Build and turns the result into a new local reference
			// for Java to return. A null result becomes a zero handle, which is Java null.
			return JNIEnv.ToLocalJniHandle (__this.Build ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.socket.client']/class[@name='SocketOptionBuilder']/method[@name='build' and count(parameter)=0]"
		[Register ("build", "()Lio/socket/client/IO$Options;", "GetBuildHandler")]
		public virtual unsafe global::SocketIO.Client.IO.Options Build ()
		{
			try {
				// The lookup key is the Java name and JNI signature joined by a dot, "build" + "."
				// + "()Lio/socket/client/IO$Options;". _members caches the resolved method ID
				// under that string.
				JniObjectReference __result = _members.InstanceMethods.InvokeVirtualObjectMethod ("build.()Lio/socket/client/IO$Options;", this, null);
				// TransferLocalRef lets the wrapper take over and release the returned local
				// reference. GetObject gives null when Java returned null, and reuses an already
				// registered managed peer for the same Java object.
				return global::Java.Lang.Object.GetObject<global::SocketIO.Client.IO.Options> (__result.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.socket.client']/class[@name='SocketOptionBuilder']/method[@name='builder' and count(parameter)=0]"
		[Register ("builder", "()Lio/socket/client/SocketOptionBuilder;", "")]
		public static unsafe global::SocketIO.Client.SocketOptionBuilder Builder ()
		{
			try {
				// Static factory: it calls the Java static method, not the protected constructors,
				// so the Java side decides how the instance is made.
				JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod ("builder.()Lio/socket/client/SocketOptionBuilder;", null);
				// If Java returns an object that already has a managed peer, that peer comes back
				// instead of a new wrapper.
				return global::Java.Lang.Object.GetObject<global::SocketIO.Client.SocketOptionBuilder> (__result.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Overload that seeds the builder from existing options. A null options reaches Java as
		/// null, and Java decides what that means.
		/// </summary>
		[Register ("builder", "(Lio/socket/client/IO$Options;)Lio/socket/client/SocketOptionBuilder;", "")]
		public static unsafe global::SocketIO.Client.SocketOptionBuilder Builder (global::SocketIO.Client.IO.Options options)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((options == null) ? IntPtr.Zero : ((global::Java.Lang.Object) options).Handle);
				JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod ("builder.(Lio/socket/client/IO$Options;)Lio/socket/client/SocketOptionBuilder;", __args);
				return global::Java.Lang.Object.GetObject<global::SocketIO.Client.SocketOptionBuilder> (__result.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps the options wrapper alive across the static call, so its Java object is
				// not released while Java still holds the handle from __args.
				GC.KeepAlive (options);
			}
		}


		/// <summary>
		/// Delegate cache for Java calls to setAuth on managed subclasses, built lazily by the
		/// handler method below.
		/// </summary>
		static Delegate cb_setAuth_Ljava_util_Map_;
#pragma warning disable 0169
		static Delegate GetSetAuth_Ljava_util_Map_Handler ()
		{
			if (cb_setAuth_Ljava_util_Map_ == null)
				cb_setAuth_Ljava_util_Map_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetAuth_Ljava_util_Map_);
			return cb_setAuth_Ljava_util_Map_;
		}

		/// <summary>
		/// Callback for Java calls to setAuth: it turns the Java Map argument into a managed
		/// dictionary, runs the managed SetAuth and returns its result to Java.
		/// </summary>
		static IntPtr n_SetAuth_Ljava_util_Map_ (IntPtr jnienv, IntPtr native__this, IntPtr native_auth)
		{
			global::SocketIO.Client.SocketOptionBuilder __this = global::Java.Lang.Object.GetObject<global::SocketIO.Client.SocketOptionBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// FromJniHandle wraps the Java map as an IDictionary. DoNotTransfer leaves the
			// argument reference owned by the JNI frame.
			global::System.Collections.Generic.IDictionary<string, string> auth = global::Android.Runtime.JavaDictionary<string, string>.FromJniHandle (native_auth, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.SetAuth (auth));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.socket.client']/class[@name='SocketOptionBuilder']/method[@name='setAuth' and count(parameter)=1 and parameter[1][@type='java.util.Map&lt;java.lang.String, java.lang.String&gt;']]"
		[Register ("setAuth", "(Ljava/util/Map;)Lio/socket/client/SocketOptionBuilder;", "GetSetAuth_Ljava_util_Map_Handler")]
		public virtual unsafe global::SocketIO.Client.SocketOptionBuilder SetAuth (global::System.Collections.Generic.IDictionary<string, string> auth)
		{
			// Produces a local reference to a java.util.Map for the entries of auth. The reference
			// is created here, so the finally block below deletes it.
			IntPtr native_auth = global::Android.Runtime.JavaDictionary<string, string>.ToLocalJniHandle (auth);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_auth);
				JniObjectReference __result = _members.InstanceMethods.InvokeVirtualObjectMethod ("setAuth.(Ljava/util/Map;)Lio/socket/client/SocketOptionBuilder;", this, __args);
				return global::Java.Lang.Object.GetObject<global::SocketIO.Client.SocketOptionBuilder> (__result.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Deleting in finally releases the reference even when the Java call throws. JNI
				// local reference tables are limited, so one leaked reference per call would pile
				// up in loops on the same thread.
				JNIEnv.DeleteLocalRef (native_auth);
				// Keeps auth reachable until the Java call has returned.
				GC.KeepAlive (auth);
			}
		}

		/// <summary>
		/// Same callback pattern as setAuth, for the header map whose values are lists of strings.
		/// </summary>
		static Delegate cb_setExtraHeaders_Ljava_util_Map_;
#pragma warning disable 0169
		static Delegate GetSetExtraHeaders_Ljava_util_Map_Handler ()
		{
			if (cb_setExtraHeaders_Ljava_util_Map_ == null)
				cb_setExtraHeaders_Ljava_util_Map_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetExtraHeaders_Ljava_util_Map_);
			return cb_setExtraHeaders_Ljava_util_Map_;
		}

		static IntPtr n_SetExtraHeaders_Ljava_util_Map_ (IntPtr jnienv, IntPtr native__this, IntPtr native_extraHeaders)
		{
			global::SocketIO.Client.SocketOptionBuilder __this = global::Java.Lang.Object.GetObject<global::SocketIO.Client.SocketOptionBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The nested java.util.List values are seen as IList<string> through the same
			// non-owning wrapper.
			global::System.Collections.Generic.IDictionary<string, global::System.Collections.Generic.IList<string>> extraHeaders = global::Android.Runtime.JavaDictionary<string, global::System.Collections.Generic.IList<string>>.FromJniHandle (native_extraHeaders, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.SetExtraHeaders (extraHeaders));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.socket.client']/class[@name='SocketOptionBuilder']/method[@name='setExtraHeaders' and count(parameter)=1 and parameter[1][@type='java.util.Map&lt;java.lang.String, java.util.List&lt;java.lang.String&gt;&gt;']]"
		[Register ("setExtraHeaders", "(Ljava/util/Map;)Lio/socket/client/SocketOptionBuilder;", "GetSetExtraHeaders_Ljava_util_Map_Handler")]
		public virtual unsafe global::SocketIO.Client.SocketOptionBuilder SetExtraHeaders (global::System.Collections.Generic.IDictionary<string, global::System.Collections.Generic.IList<string>> extraHeaders)
		{
			// Marshals the two-level collection, a name mapped to a list of values such as {"h":
			// ["a", "b"]}, into one java.util.Map local reference.
			IntPtr native_extraHeaders = global::Android.Runtime.JavaDictionary<string, global::System.Collections.Generic.IList<string>>.ToLocalJniHandle (extraHeaders);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_extraHeaders);
				JniObjectReference __result = _members.InstanceMethods.InvokeVirtualObjectMethod ("setExtraHeaders.(Ljava/util/Map;)Lio/socket/client/SocketOptionBuilder;", this, __args);
				return global::Java.Lang.Object.GetObject<global::SocketIO.Client.SocketOptionBuilder> (__result.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Only the outer map reference is created in this method, so only that one is
				// deleted here.
				JNIEnv.DeleteLocalRef (native_extraHeaders);
				GC.KeepAlive (extraHeaders);
			}
		}

		/// <summary>
		/// Delegate for Java calls to setForceNew, built on first request by
		/// GetSetForceNew_ZHandler.
		/// </summary>
		static Delegate cb_setForceNew_Z;
#pragma warning disable 0169
		static Delegate GetSetForceNew_ZHandler ()
		{
			if (cb_setForceNew_Z == null)
				cb_setForceNew_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_L) n_SetForceNew_Z);
			return cb_setForceNew_Z;
		}

		/// <summary>
		/// Primitive arguments arrive already converted, so unlike the map and string callbacks
		/// there is nothing to unwrap or release.
		/// </summary>
		static IntPtr n_SetForceNew_Z (IntPtr jnienv, IntPtr native__this, bool forceNew)
		{
			global::SocketIO.Client.SocketOptionBuilder __this = global::Java.Lang.Object.GetObject<global::SocketIO.Client.SocketOptionBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SetForceNew (forceNew));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.socket.client']/class[@name='SocketOptionBuilder']/method[@name='setForceNew' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setForceNew", "(Z)Lio/socket/client/SocketOptionBuilder;", "GetSetForceNew_ZHandler")]
		public virtual unsafe global::SocketIO.Client.SocketOptionBuilder SetForceNew (bool forceNew)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Z in the signature is the JNI code for boolean; JniArgumentValue(bool) stores
				// the value as a jboolean.
				__args [0] = new JniArgumentValue (forceNew);
				JniObjectReference __result = _members.InstanceMethods.InvokeVirtualObjectMethod ("setForceNew.(Z)Lio/socket/client/SocketOptionBuilder;", this, __args);
				return global::Java.Lang.Object.GetObject<global::SocketIO.Client.SocketOptionBuilder> (__result.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Delegate for Java calls to setHost on managed subclasses.
		/// </summary>
		static Delegate cb_setHost_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetHost_Ljava_lang_String_Handler ()
		{
			if (cb_setHost_Ljava_lang_String_ == null)
				cb_setHost_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetHost_Ljava_lang_String_);
			return cb_setHost_Ljava_lang_String_;
		}

		static IntPtr n_SetHost_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_host)
		{
			global::SocketIO.Client.SocketOptionBuilder __this = global::Java.Lang.Object.GetObject<global::SocketIO.Client.SocketOptionBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Copies the Java string into a managed string. A Java null arrives as a zero handle
			// and becomes a C# null.
			string host = JNIEnv.GetString (native_host, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.SetHost (host));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.socket.client']/class[@name='SocketOptionBuilder']/method[@name='setHost' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setHost", "(Ljava/lang/String;)Lio/socket/client/SocketOptionBuilder;", "GetSetHost_Ljava_lang_String_Handler")]
		public virtual unsafe global::SocketIO.Client.SocketOptionBuilder SetHost (string host)
		{
			// NewString creates a java.lang.String local reference from host. A null host gives a
			// zero handle, which Java sees as null.
			IntPtr native_host = JNIEnv.NewString (host);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_host);
				JniObjectReference __result = _members.InstanceMethods.InvokeVirtualObjectMethod ("setHost.(Ljava/lang/String;)Lio/socket/client/SocketOptionBuilder;", this, __args);
				return global::Java.Lang.Object.GetObject<global::SocketIO.Client.SocketOptionBuilder> (__result.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Releases the string reference created above once Java has returned, whether or
				// not it threw.
				JNIEnv.DeleteLocalRef (native_host);
			}
		}

		/// <summary>
		/// Delegate for setHostname callbacks. This uses the same string marshalling as setHost,
		/// but as a separate Java method with its own delegate.
		/// </summary>
		static Delegate cb_setHostname_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetHostname_Ljava_lang_String_Handler ()
		{
			if (cb_setHostname_Ljava_lang_String_ == null)
				cb_setHostname_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetHostname_Ljava_lang_String_);
			return cb_setHostname_Ljava_lang_String_;
		}

		static IntPtr n_SetHostname_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_hostname)
		{
			global::SocketIO.Client.SocketOptionBuilder __this = global::Java.Lang.Object.GetObject<global::SocketIO.Client.SocketOptionBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string hostname = JNIEnv.GetString (native_hostname, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.SetHostname (hostname));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.socket.client']/class[@name='SocketOptionBuilder']/method[@name='setHostname' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setHostname", "(Ljava/lang/String;)Lio/socket/client/SocketOptionBuilder;", "GetSetHostname_Ljava_lang_String_Handler")]
		public virtual unsafe global::SocketIO.Client.SocketOptionBuilder SetHostname (string hostname)
		{
			// Each call creates its own Java string and deletes it in the finally block, so
			// repeated calls do not accumulate local references.
			IntPtr native_hostname = JNIEnv.NewString (hostname);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_hostname);
				JniObjectReference __result = _members.InstanceMethods.InvokeVirtualObjectMethod ("setHostname.(Ljava/lang/String;)Lio/socket/client/SocketOptionBuilder;", this, __args);
				return global::Java.Lang.Object.GetObject<global::SocketIO.Client.SocketOptionBuilder> (__result.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_hostname);
			}
		}

		/// <summary>
		/// Delegate for Java calls to setMultiplex.
		/// </summary>
		static Delegate cb_setMultiplex_Z;
#pragma warning disable 0169
		static Delegate GetSetMultiplex_ZHandler ()
		{
			if (cb_setMultiplex_Z == null)
				cb_setMultiplex_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_L) n_SetMultiplex_Z);
			return cb_setMultiplex_Z;
		}

		static IntPtr n_SetMultiplex_Z (IntPtr jnienv, IntPtr native__this, bool multiplex)
		{
			global::SocketIO.Client.SocketOptionBuilder __this = global::Java.Lang.Object.GetObject<global::SocketIO.Client.SocketOptionBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SetMultiplex (multiplex));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.socket.client']/class[@name='SocketOptionBuilder']/method[@name='setMultiplex' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setMultiplex", "(Z)Lio/socket/client/SocketOptionBuilder;", "GetSetMultiplex_ZHandler")]
		public virtual unsafe global::SocketIO.Client.SocketOptionBuilder SetMultiplex (bool multiplex)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The boolean goes directly into a jboolean slot. No reference is created, so the
				// finally block is empty.
				__args [0] = new JniArgumentValue (multiplex);
				JniObjectReference __result = _members.InstanceMethods.InvokeVirtualObjectMethod ("setMultiplex.(Z)Lio/socket/client/SocketOptionBuilder;", this, __args);
				return global::Java.Lang.Object.GetObject<global::SocketIO.Client.SocketOptionBuilder> (__result.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Delegate for Java calls to setPath.
		/// </summary>
		static Delegate cb_setPath_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetPath_Ljava_lang_String_Handler ()
		{
			if (cb_setPath_Ljava_lang_String_ == null)
				cb_setPath_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetPath_Ljava_lang_String_);
			return cb_setPath_Ljava_lang_String_;
		}

		static IntPtr n_SetPath_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_path)
		{
			global::SocketIO.Client.SocketOptionBuilder __this = global::Java.Lang.Object.GetObject<global::SocketIO.Client.SocketOptionBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string path = JNIEnv.GetString (native_path, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.SetPath (path));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.socket.client']/class[@name='SocketOptionBuilder']/method[@name='setPath' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setPath", "(Ljava/lang/String;)Lio/socket/client/SocketOptionBuilder;", "GetSetPath_Ljava_lang_String_Handler")]
		public virtual unsafe global::SocketIO.Client.SocketOptionBuilder SetPath (string path)
		{
			// The text is passed unchanged with no check on the managed side; for example,
			// "socket" reaches Java exactly as "socket".
			IntPtr native_path = JNIEnv.NewString (path);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_path);
				JniObjectReference __result = _members.InstanceMethods.InvokeVirtualObjectMethod ("setPath.(Ljava/lang/String;)Lio/socket/client/SocketOptionBuilder;", this, __args);
				return global::Java.Lang.Object.GetObject<global::SocketIO.Client.SocketOptionBuilder> (__result.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_path);
			}
		}

		/// <summary>
		/// Delegate for Java calls to setPolicyPort.
		/// </summary>
		static Delegate cb_setPolicyPort_I;
#pragma warning disable 0169
		static Delegate GetSetPolicyPort_IHandler ()
		{
			if (cb_setPolicyPort_I == null)
				cb_setPolicyPort_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_L) n_SetPolicyPort_I);
			return cb_setPolicyPort_I;
		}

		static IntPtr n_SetPolicyPort_I (IntPtr jnienv, IntPtr native__this, int policyPort)
		{
			global::SocketIO.Client.SocketOptionBuilder __this = global::Java.Lang.Object.GetObject<global::SocketIO.Client.SocketOptionBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SetPolicyPort (policyPort));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.socket.client']/class[@name='SocketOptionBuilder']/method[@name='setPolicyPort' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setPolicyPort", "(I)Lio/socket/client/SocketOptionBuilder;", "GetSetPolicyPort_IHandler")]
		public virtual unsafe global::SocketIO.Client.SocketOptionBuilder SetPolicyPort (int policyPort)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (policyPort);
				JniObjectReference __result = _members.InstanceMethods.InvokeVirtualObjectMethod ("setPolicyPort.(I)Lio/socket/client/SocketOptionBuilder;", this, __args);
				return global::Java.Lang.Object.GetObject<global::SocketIO.Client.SocketOptionBuilder> (__result.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Delegate for Java calls to setPort.
		/// </summary>
		static Delegate cb_setPort_I;
#pragma warning disable 0169
		static Delegate GetSetPort_IHandler ()
		{
			if (cb_setPort_I == null)
				cb_setPort_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_L) n_SetPort_I);
			return cb_setPort_I;
		}

		static IntPtr n_SetPort_I (IntPtr jnienv, IntPtr native__this, int port)
		{
			global::SocketIO.Client.SocketOptionBuilder __this = global::Java.Lang.Object.GetObject<global::SocketIO.Client.SocketOptionBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SetPort (port));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.socket.client']/class[@name='SocketOptionBuilder']/method[@name='setPort' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setPort", "(I)Lio/socket/client/SocketOptionBuilder;", "GetSetPort_IHandler")]
		public virtual unsafe global::SocketIO.Client.SocketOptionBuilder SetPort (int port)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The managed side does no port range check. For example, 70000 is passed to Java
				// unchanged, and any validation is left to Java.
				__args [0] = new JniArgumentValue (port);
				JniObjectReference __result = _members.InstanceMethods.InvokeVirtualObjectMethod ("setPort.(I)Lio/socket/client/SocketOptionBuilder;", this, __args);
				return global::Java.Lang.Object.GetObject<global::SocketIO.Client.SocketOptionBuilder> (__result.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Delegate for Java calls to setQuery.
		/// </summary>
		static Delegate cb_setQuery_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetQuery_Ljava_lang_String_Handler ()
		{
			if (cb_setQuery_Ljava_lang_String_ == null)
				cb_setQuery_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetQuery_Ljava_lang_String_);
			return cb_setQuery_Ljava_lang_String_;
		}

		static IntPtr n_SetQuery_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_query)
		{
			global::SocketIO.Client.SocketOptionBuilder __this = global::Java.Lang.Object.GetObject<global::SocketIO.Client.SocketOptionBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string query = JNIEnv.GetString (native_query, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.SetQuery (query));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.socket.client']/class[@name='SocketOptionBuilder']/method[@name='setQuery' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setQuery", "(Ljava/lang/String;)Lio/socket/client/SocketOptionBuilder;", "GetSetQuery_Ljava_lang_String_Handler")]
		public virtual unsafe global::SocketIO.Client.SocketOptionBuilder SetQuery (string query)
		{
			// The query is sent as one string with no encoding or escaping here, so "a=1&b=2"
			// arrives in Java exactly as written.
			IntPtr native_query = JNIEnv.NewString (query);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_query);
				JniObjectReference __result = _members.InstanceMethods.InvokeVirtualObjectMethod ("setQuery.(Ljava/lang/String;)Lio/socket/client/SocketOptionBuilder;", this, __args);
				return global::Java.Lang.Object.GetObject<global::SocketIO.Client.SocketOptionBuilder> (__result.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_query);
			}
		}

		/// <summary>
		/// Delegate for Java calls to setRandomizationFactor.
		/// </summary>
		static Delegate cb_setRandomizationFactor_D;
#pragma warning disable 0169
		static Delegate GetSetRandomizationFactor_DHandler ()
		{
			if (cb_setRandomizationFactor_D == null)
				cb_setRandomizationFactor_D = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPD_L) n_SetRandomizationFactor_D);
			return cb_setRandomizationFactor_D;
		}

		static IntPtr n_SetRandomizationFactor_D (IntPtr jnienv, IntPtr native__this, double randomizationFactor)
		{
			global::SocketIO.Client.SocketOptionBuilder __this = global::Java.Lang.Object.GetObject<global::SocketIO.Client.SocketOptionBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SetRandomizationFactor (randomizationFactor));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.socket.client']/class[@name='SocketOptionBuilder']/method[@name='setRandomizationFactor' and count(parameter)=1 and parameter[1][@type='double']]"
		[Register ("setRandomizationFactor", "(D)Lio/socket/client/SocketOptionBuilder;", "GetSetRandomizationFactor_DHandler")]
		public virtual unsafe global::SocketIO.Client.SocketOptionBuilder SetRandomizationFactor (double randomizationFactor)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// D is the JNI double code. The 64-bit value is passed as is, so 0.5 stays 0.5,
				// and NaN or infinity are not filtered here.
				__args [0] = new JniArgumentValue (randomizationFactor);
				JniObjectReference __result = _members.InstanceMethods.InvokeVirtualObjectMethod ("setRandomizationFactor.(D)Lio/socket/client/SocketOptionBuilder;", this, __args);
				return global::Java.Lang.Object.GetObject<global::SocketIO.Client.SocketOptionBuilder> (__result.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Delegate for Java calls to setReconnection.
		/// </summary>
		static Delegate cb_setReconnection_Z;
#pragma warning disable 0169
		static Delegate GetSetReconnection_ZHandler ()
		{
			if (cb_setReconnection_Z == null)
				cb_setReconnection_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_L) n_SetReconnection_Z);
			return cb_setReconnection_Z;
		}

		static IntPtr n_SetReconnection_Z (IntPtr jnienv, IntPtr native__this, bool reconnection)
		{
			global::SocketIO.Client.SocketOptionBuilder __this = global::Java.Lang.Object.GetObject<global::SocketIO.Client.SocketOptionBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SetReconnection (reconnection));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.socket.client']/class[@name='SocketOptionBuilder']/method[@name='setReconnection' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setReconnection", "(Z)Lio/socket/client/SocketOptionBuilder;", "GetSetReconnection_ZHandler")]
		public virtual unsafe global::SocketIO.Client.SocketOptionBuilder SetReconnection (bool reconnection)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Forwarded as a jboolean, like the other boolean setters.
				__args [0] = new JniArgumentValue (reconnection);
				JniObjectReference __result = _members.InstanceMethods.InvokeVirtualObjectMethod ("setReconnection.(Z)Lio/socket/client/SocketOptionBuilder;", this, __args);
				return global::Java.Lang.Object.GetObject<global::SocketIO.Client.SocketOptionBuilder> (__result.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Delegate for Java calls to setReconnectionAttempts.
		/// </summary>
		static Delegate cb_setReconnectionAttempts_I;
#pragma warning disable 0169
		static Delegate GetSetReconnectionAttempts_IHandler ()
		{
			if (cb_setReconnectionAttempts_I == null)
				cb_setReconnectionAttempts_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_L) n_SetReconnectionAttempts_I);
			return cb_setReconnectionAttempts_I;
		}

		static IntPtr n_SetReconnectionAttempts_I (IntPtr jnienv, IntPtr native__this, int reconnectionAttempts)
		{
			global::SocketIO.Client.SocketOptionBuilder __this = global::Java.Lang.Object.GetObject<global::SocketIO.Client.SocketOptionBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SetReconnectionAttempts (reconnectionAttempts));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.socket.client']/class[@name='SocketOptionBuilder']/method[@name='setReconnectionAttempts' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setReconnectionAttempts", "(I)Lio/socket/client/SocketOptionBuilder;", "GetSetReconnectionAttempts_IHandler")]
		public virtual unsafe global::SocketIO.Client.SocketOptionBuilder SetReconnectionAttempts (int reconnectionAttempts)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The int is forwarded without clamping; for example, 0 or -1 reach Java as given.
				__args [0] = new JniArgumentValue (reconnectionAttempts);
				JniObjectReference __result = _members.InstanceMethods.InvokeVirtualObjectMethod ("setReconnectionAttempts.(I)Lio/socket/client/SocketOptionBuilder;", this, __args);
				return global::Java.Lang.Object.GetObject<global::SocketIO.Client.SocketOptionBuilder> (__result.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Delegate for Java calls to setReconnectionDelay.
		/// </summary>
		static Delegate cb_setReconnectionDelay_J;
#pragma warning disable 0169
		static Delegate GetSetReconnectionDelay_JHandler ()
		{
			if (cb_setReconnectionDelay_J == null)
				cb_setReconnectionDelay_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_L) n_SetReconnectionDelay_J);
			return cb_setReconnectionDelay_J;
		}

		static IntPtr n_SetReconnectionDelay_J (IntPtr jnienv, IntPtr native__this, long reconnectionDelay)
		{
			global::SocketIO.Client.SocketOptionBuilder __this = global::Java.Lang.Object.GetObject<global::SocketIO.Client.SocketOptionBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SetReconnectionDelay (reconnectionDelay));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.socket.client']/class[@name='SocketOptionBuilder']/method[@name='setReconnectionDelay' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("setReconnectionDelay", "(J)Lio/socket/client/SocketOptionBuilder;", "GetSetReconnectionDelay_JHandler")]
		public virtual unsafe global::SocketIO.Client.SocketOptionBuilder SetReconnectionDelay (long reconnectionDelay)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// J is the JNI code for a 64-bit long, matching C# long. Values above
				// int.MaxValue, such as 3000000000, pass without truncation.
				__args [0] = new JniArgumentValue (reconnectionDelay);
				JniObjectReference __result = _members.InstanceMethods.InvokeVirtualObjectMethod ("setReconnectionDelay.(J)Lio/socket/client/SocketOptionBuilder;", this, __args);
				return global::Java.Lang.Object.GetObject<global::SocketIO.Client.SocketOptionBuilder> (__result.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Delegate for Java calls to setReconnectionDelayMax.
		/// </summary>
		static Delegate cb_setReconnectionDelayMax_J;
#pragma warning disable 0169
		static Delegate GetSetReconnectionDelayMax_JHandler ()
		{
			if (cb_setReconnectionDelayMax_J == null)
				cb_setReconnectionDelayMax_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_L) n_SetReconnectionDelayMax_J);
			return cb_setReconnectionDelayMax_J;
		}

		static IntPtr n_SetReconnectionDelayMax_J (IntPtr jnienv, IntPtr native__this, long reconnectionDelayMax)
		{
			global::SocketIO.Client.SocketOptionBuilder __this = global::Java.Lang.Object.GetObject<global::SocketIO.Client.SocketOptionBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SetReconnectionDelayMax (reconnectionDelayMax));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.socket.client']/class[@name='SocketOptionBuilder']/method[@name='setReconnectionDelayMax' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("setReconnectionDelayMax", "(J)Lio/socket/client/SocketOptionBuilder;", "GetSetReconnectionDelayMax_JHandler")]
		public virtual unsafe global::SocketIO.Client.SocketOptionBuilder SetReconnectionDelayMax (long reconnectionDelayMax)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// This setter and SetReconnectionDelay are independent calls. Nothing here checks
				// that the maximum is at least the delay.
				__args [0] = new JniArgumentValue (reconnectionDelayMax);
				JniObjectReference __result = _members.InstanceMethods.InvokeVirtualObjectMethod ("setReconnectionDelayMax.(J)Lio/socket/client/SocketOptionBuilder;", this, __args);
				return global::Java.Lang.Object.GetObject<global::SocketIO.Client.SocketOptionBuilder> (__result.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Delegate for Java calls to setRememberUpgrade.
		/// </summary>
		static Delegate cb_setRememberUpgrade_Z;
#pragma warning disable 0169
		static Delegate GetSetRememberUpgrade_ZHandler ()
		{
			if (cb_setRememberUpgrade_Z == null)
				cb_setRememberUpgrade_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_L) n_SetRememberUpgrade_Z);
			return cb_setRememberUpgrade_Z;
		}

		static IntPtr n_SetRememberUpgrade_Z (IntPtr jnienv, IntPtr native__this, bool rememberUpgrade)
		{
			global::SocketIO.Client.SocketOptionBuilder __this = global::Java.Lang.Object.GetObject<global::SocketIO.Client.SocketOptionBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SetRememberUpgrade (rememberUpgrade));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.socket.client']/class[@name='SocketOptionBuilder']/method[@name='setRememberUpgrade' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setRememberUpgrade", "(Z)Lio/socket/client/SocketOptionBuilder;", "GetSetRememberUpgrade_ZHandler")]
		public virtual unsafe global::SocketIO.Client.SocketOptionBuilder SetRememberUpgrade (bool rememberUpgrade)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The boolean is forwarded as a jboolean; no reference needs releasing.
				__args [0] = new JniArgumentValue (rememberUpgrade);
				JniObjectReference __result = _members.InstanceMethods.InvokeVirtualObjectMethod ("setRememberUpgrade.(Z)Lio/socket/client/SocketOptionBuilder;", this, __args);
				return global::Java.Lang.Object.GetObject<global::SocketIO.Client.SocketOptionBuilder> (__result.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Delegate for Java calls to setSecure.
		/// </summary>
		static Delegate cb_setSecure_Z;
#pragma warning disable 0169
		static Delegate GetSetSecure_ZHandler ()
		{
			if (cb_setSecure_Z == null)
				cb_setSecure_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_L) n_SetSecure_Z);
			return cb_setSecure_Z;
		}

		static IntPtr n_SetSecure_Z (IntPtr jnienv, IntPtr native__this, bool secure)
		{
			global::SocketIO.Client.SocketOptionBuilder __this = global::Java.Lang.Object.GetObject<global::SocketIO.Client.SocketOptionBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SetSecure (secure));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.socket.client']/class[@name='SocketOptionBuilder']/method[@name='setSecure' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setSecure", "(Z)Lio/socket/client/SocketOptionBuilder;", "GetSetSecure_ZHandler")]
		public virtual unsafe global::SocketIO.Client.SocketOptionBuilder SetSecure (bool secure)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The boolean is forwarded unchanged in a jboolean slot.
				__args [0] = new JniArgumentValue (secure);
				JniObjectReference __result = _members.InstanceMethods.InvokeVirtualObjectMethod ("setSecure.(Z)Lio/socket/client/SocketOptionBuilder;", this, __args);
				return global::Java.Lang.Object.GetObject<global::SocketIO.Client.SocketOptionBuilder> (__result.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Delegate for Java calls to setTimeout.
		/// </summary>
		static Delegate cb_setTimeout_J;
#pragma warning disable 0169
		static Delegate GetSetTimeout_JHandler ()
		{
			if (cb_setTimeout_J == null)
				cb_setTimeout_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_L) n_SetTimeout_J);
			return cb_setTimeout_J;
		}

		static IntPtr n_SetTimeout_J (IntPtr jnienv, IntPtr native__this, long timeout)
		{
			global::SocketIO.Client.SocketOptionBuilder __this = global::Java.Lang.Object.GetObject<global::SocketIO.Client.SocketOptionBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SetTimeout (timeout));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.socket.client']/class[@name='SocketOptionBuilder']/method[@name='setTimeout' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("setTimeout", "(J)Lio/socket/client/SocketOptionBuilder;", "GetSetTimeout_JHandler")]
		public virtual unsafe global::SocketIO.Client.SocketOptionBuilder SetTimeout (long timeout)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Passed as a J long, the same 64-bit width as C# long, so no narrowing happens.
				__args [0] = new JniArgumentValue (timeout);
				JniObjectReference __result = _members.InstanceMethods.InvokeVirtualObjectMethod ("setTimeout.(J)Lio/socket/client/SocketOptionBuilder;", this, __args);
				return global::Java.Lang.Object.GetObject<global::SocketIO.Client.SocketOptionBuilder> (__result.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Delegate for Java calls to setTransports on managed subclasses.
		/// </summary>
		static Delegate cb_setTransports_arrayLjava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetTransports_arrayLjava_lang_String_Handler ()
		{
			if (cb_setTransports_arrayLjava_lang_String_ == null)
				cb_setTransports_arrayLjava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetTransports_arrayLjava_lang_String_);
			return cb_setTransports_arrayLjava_lang_String_;
		}

		static IntPtr n_SetTransports_arrayLjava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_transports)
		{
			global::SocketIO.Client.SocketOptionBuilder __this = global::Java.Lang.Object.GetObject<global::SocketIO.Client.SocketOptionBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// GetArray copies the Java String[] into a new managed string[]. A Java null gives a
			// null array.
			string[] transports = (string[]) JNIEnv.GetArray (native_transports, JniHandleOwnership.DoNotTransfer, typeof (string));
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.SetTransports (transports));
			// After the managed override returns, any element it changed is copied back into the
			// Java array so the Java caller sees it. This is skipped when the array was null.
			if (transports != null)
				JNIEnv.CopyArray (transports, native_transports);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.socket.client']/class[@name='SocketOptionBuilder']/method[@name='setTransports' and count(parameter)=1 and parameter[1][@type='java.lang.String[]']]"
		[Register ("setTransports", "([Ljava/lang/String;)Lio/socket/client/SocketOptionBuilder;", "GetSetTransports_arrayLjava_lang_String_Handler")]
		public virtual unsafe global::SocketIO.Client.SocketOptionBuilder SetTransports (string[] transports)
		{
			// NewArray copies transports into a new Java String[] local reference; for example,
			// {"websocket"} becomes a one-element Java array. A null array gives a zero handle.
			IntPtr native_transports = JNIEnv.NewArray (transports);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_transports);
				JniObjectReference __result = _members.InstanceMethods.InvokeVirtualObjectMethod ("setTransports.([Ljava/lang/String;)Lio/socket/client/SocketOptionBuilder;", this, __args);
				return global::Java.Lang.Object.GetObject<global::SocketIO.Client.SocketOptionBuilder> (__result.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// The null check covers both steps: with a null array there is no Java array to
				// copy from or delete.
				if (transports != null) {
					// Copies the elements back from the Java array, so any entry Java changed
					// shows up in the caller's array after the call.
					JNIEnv.CopyArray (native_transports, transports);
					JNIEnv.DeleteLocalRef (native_transports);
				}
				// Keeps the managed array reachable until the copy-back and cleanup above are
				// finished.
				GC.KeepAlive (transports);
			}
		}

		/// <summary>
		/// Delegate for Java calls to setUpgrade.
		/// </summary>
		static Delegate cb_setUpgrade_Z;
#pragma warning disable 0169
		static Delegate GetSetUpgrade_ZHandler ()
		{
			if (cb_setUpgrade_Z == null)
				cb_setUpgrade_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_L) n_SetUpgrade_Z);
			return cb_setUpgrade_Z;
		}

		static IntPtr n_SetUpgrade_Z (IntPtr jnienv, IntPtr native__this, bool upgrade)
		{
			global::SocketIO.Client.SocketOptionBuilder __this = global::Java.Lang.Object.GetObject<global::SocketIO.Client.SocketOptionBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SetUpgrade (upgrade));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.socket.client']/class[@name='SocketOptionBuilder']/method[@name='setUpgrade' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setUpgrade", "(Z)Lio/socket/client/SocketOptionBuilder;", "GetSetUpgrade_ZHandler")]
		public virtual unsafe global::SocketIO.Client.SocketOptionBuilder SetUpgrade (bool upgrade)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The boolean is forwarded as a jboolean, the same as the other boolean setters.
				__args [0] = new JniArgumentValue (upgrade);
				JniObjectReference __result = _members.InstanceMethods.InvokeVirtualObjectMethod ("setUpgrade.(Z)Lio/socket/client/SocketOptionBuilder;", this, __args);
				return global::Java.Lang.Object.GetObject<global::SocketIO.Client.SocketOptionBuilder> (__result.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Static member table keyed by the Java class name and this managed type. It resolves the
		/// class and caches method IDs under the "name.signature" strings used above. As a static
		/// readonly initializer, it is set up before any constructor or method of this type runs.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("io/socket/client/SocketOptionBuilder", typeof (global::SocketIO.Client.SocketOptionBuilder));
	}
}
