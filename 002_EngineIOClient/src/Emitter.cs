// Stand-in for the generated binding of io/socket/emitter/Emitter (missing from this folder), plus the delegate form of On the app calls.
using System;
using Android.Runtime;
using Java.Interop;

namespace EngineIO {
	// Metadata.xml XPath class reference: path="/api/package[@name='io.socket.emitter']/class[@name='Emitter']"
	[global::Android.Runtime.Register ("io/socket/emitter/Emitter", DoNotGenerateAcw=true)]
	public partial class Emitter : global::Java.Lang.Object {

		/// <summary>
		/// Resolves the Java class once and looks up members by the "name.signature" keys used
		/// below. It is shared by all instances.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("io/socket/emitter/Emitter", typeof (Emitter));

		internal static nint class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType report this binding's Java class and managed type to
		/// the Java.Lang.Object base, which uses them when dispatching calls for subclasses.
		/// </summary>
		protected override nint ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object, and transfer says whether this wrapper takes over the
		/// given reference.
		/// </summary>
		protected Emitter (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.socket.emitter']/class[@name='Emitter']/method[@name='emit' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.Object...']]"
		[global::Android.Runtime.Register ("emit", "(Ljava/lang/String;[Ljava/lang/Object;)Lio/socket/emitter/Emitter;", "")]
		public virtual unsafe global::EngineIO.Emitter Emit (string e, params global::Java.Lang.Object[] args)
		{
			// Both local references are deleted in the finally block, even if the Java call
			// throws.
			IntPtr native_e = JNIEnv.NewString (e);
			IntPtr native_args = JNIEnv.NewArray (args);
			try {
				// The argument slots follow the order of the JNI signature: the event name, then
				// the Object array.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_e);
				__args [1] = new JniArgumentValue (native_args);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("emit.(Ljava/lang/String;[Ljava/lang/Object;)Lio/socket/emitter/Emitter;", this, __args);
				// TransferLocalRef hands the returned local reference to the wrapper. The result
				// is the Emitter that the Java method returns, which allows chained calls.
				return global::Java.Lang.Object.GetObject<global::EngineIO.Emitter> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_e);
				JNIEnv.DeleteLocalRef (native_args);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.socket.emitter']/class[@name='Emitter']/method[@name='on' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='io.socket.emitter.Emitter.Listener']]"
		[global::Android.Runtime.Register ("on", "(Ljava/lang/String;Lio/socket/emitter/Emitter$Listener;)Lio/socket/emitter/Emitter;", "")]
		public virtual unsafe global::EngineIO.Emitter On (string e, global::EngineIO.Emitter.IListener fn)
		{
			IntPtr native_e = JNIEnv.NewString (e);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_e);
				// A null listener is passed as a Java null. Otherwise fn must be a
				// Java.Lang.Object so that its handle can be sent.
				__args [1] = new JniArgumentValue ((fn == null) ? IntPtr.Zero : ((global::Java.Lang.Object) fn).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("on.(Ljava/lang/String;Lio/socket/emitter/Emitter$Listener;)Lio/socket/emitter/Emitter;", this, __args);
				return global::Java.Lang.Object.GetObject<global::EngineIO.Emitter> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_e);
				// KeepAlive keeps fn reachable until the Java call has returned, so its peer is
				// not collected mid-call. The handle of fn itself is not deleted here.
				global::System.GC.KeepAlive (fn);
			}
		}

		/// <summary>
		/// Additions: registers a delegate as the listener (the app passes lambdas over the event's arguments).
		/// </summary>
		public global::EngineIO.Emitter On (string e, Action<global::Java.Lang.Object[]> fn)
		{
			// Each call wraps fn in a new ActionListener, so registering the same delegate twice
			// yields two separate Java listeners.
			return On (e, new ActionListener (fn));
		}

		/// <summary>
		/// Bridges the Java Listener interface to a delegate: Java invokes Call, which passes the
		/// argument array unchanged to fn.
		/// </summary>
		sealed class ActionListener : global::Java.Lang.Object, IListener {
			readonly Action<global::Java.Lang.Object[]> fn;
			public ActionListener (Action<global::Java.Lang.Object[]> fn) { this.fn = fn; }
			public void Call (params global::Java.Lang.Object[] args) { fn (args); }
		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='io.socket.emitter']/interface[@name='Emitter.Listener']"
		[global::Android.Runtime.Register ("io/socket/emitter/Emitter$Listener", "", "EngineIO.Emitter/IListenerInvoker")]
		public partial interface IListener : IJavaObject, IJavaPeerable {

			// Metadata.xml XPath method reference: path="/api/package[@name='io.socket.emitter']/interface[@name='Emitter.Listener']/method[@name='call' and count(parameter)=1 and parameter[1][@type='java.lang.Object...']]"
			[global::Android.Runtime.Register ("call", "([Ljava/lang/Object;)V", "GetCall_arrayLjava_lang_Object_Handler:EngineIO.Emitter/IListenerInvoker, EngineIOClient")]
			void Call (params global::Java.Lang.Object[] args);
		}
	}
}
