using System;
using Android.Runtime;

namespace Com.Velnovo.Androidyoutubeplayer.Core.Player.Listeners {
	/// <summary>
	/// The Register attribute maps this managed class to the Java interface name, and
	/// DoNotGenerateAcw=true means no Java callable wrapper is produced for it. It can therefore
	/// only wrap Java objects that already implement YouTubePlayerCallback.
	/// </summary>
	[global::Android.Runtime.Register ("com/velnovo/androidyoutubeplayer/core/player/listeners/YouTubePlayerCallback", DoNotGenerateAcw=true)]
	internal class IYouTubePlayerCallbackInvoker : global::Java.Lang.Object, global::Com.Velnovo.Androidyoutubeplayer.Core.Player.Listeners.IYouTubePlayerCallback {
		/// <summary>
		/// Peer-member table keyed by the Java interface name; java_class_ref and JniPeerMembers
		/// both read from it, so it is shared by every instance of this invoker.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/velnovo/androidyoutubeplayer/core/player/listeners/YouTubePlayerCallback", typeof (IYouTubePlayerCallbackInvoker));

		/// <summary>
		/// Global reference to the concrete Java class of the wrapped instance, taken in the
		/// constructor and released in Dispose; method IDs are looked up against it rather than
		/// against the interface.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Handle of the interface class itself, used only by Validate for the instance check.
		/// </summary>
		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// Reports the runtime class held in class_ref, not the interface, as the threshold
			// class.
			get { return class_ref; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Returns the managed wrapper for a Java handle, creating one if needed; transfer states
		/// whether the caller's reference is taken over or left alone.
		/// </summary>
		public static IYouTubePlayerCallback GetObject (IntPtr handle, Android.Runtime.JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IYouTubePlayerCallback> (handle, transfer);
		}

		/// <summary>
		/// Throws InvalidCastException naming the handle's actual Java class when it does not
		/// implement the interface, otherwise passes the handle through unchanged.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						Android.Runtime.JNIEnv.GetClassNameFromInstance (handle), "com.velnovo.androidyoutubeplayer.core.player.listeners.YouTubePlayerCallback"));
			return handle;
		}

		/// <summary>
		/// Deletes the class reference only while it is non-zero and then zeroes it, so a second
		/// Dispose does not delete the same global reference twice.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				Android.Runtime.JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// Validate runs inside the base-constructor call, so a handle that is not an instance of
		/// the interface throws before any state is set. GetObjectClass yields a local reference,
		/// which is valid only in the current native frame, so it is promoted to a global reference
		/// for class_ref and the local one is deleted to free its slot.
		/// </summary>
		public IYouTubePlayerCallbackInvoker (IntPtr handle, Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = Android.Runtime.JNIEnv.GetObjectClass (Handle);
			class_ref = Android.Runtime.JNIEnv.NewGlobalRef (local_ref);
			Android.Runtime.JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Cached delegate, created at most once per process by the getter below and then reused.
		/// </summary>
		static Delegate cb_onYouTubePlayer_Lcom_velnovo_androidyoutubeplayer_core_player_YouTubePlayer_;
#pragma warning disable 0169
		/// <summary>
		/// Lazily wraps n_OnYouTubePlayer in a native-callable delegate on first request; later
		/// requests return the same delegate.
		/// </summary>
		static Delegate GetOnYouTubePlayer_Lcom_velnovo_androidyoutubeplayer_core_player_YouTubePlayer_Handler ()
		{
			if (cb_onYouTubePlayer_Lcom_velnovo_androidyoutubeplayer_core_player_YouTubePlayer_ == null)
				cb_onYouTubePlayer_Lcom_velnovo_androidyoutubeplayer_core_player_YouTubePlayer_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnYouTubePlayer_Lcom_velnovo_androidyoutubeplayer_core_player_YouTubePlayer_);
			return cb_onYouTubePlayer_Lcom_velnovo_androidyoutubeplayer_core_player_YouTubePlayer_;
		}

		/// <summary>
		/// Entry point reached when Java calls onYouTubePlayer on a managed implementation. Both
		/// handles are resolved with DoNotTransfer, so Java keeps ownership of its references, and
		/// the result is forwarded to the managed OnYouTubePlayer. The null-forgiving operators
		/// mean neither value is checked for null here.
		/// </summary>
		static void n_OnYouTubePlayer_Lcom_velnovo_androidyoutubeplayer_core_player_YouTubePlayer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_youTubePlayer)
		{
			global::Com.Velnovo.Androidyoutubeplayer.Core.Player.Listeners.IYouTubePlayerCallback __this = global::Java.Lang.Object.GetObject<global::Com.Velnovo.Androidyoutubeplayer.Core.Player.Listeners.IYouTubePlayerCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Velnovo.Androidyoutubeplayer.Core.Player.IYouTubePlayer youTubePlayer = global::Java.Lang.Object.GetObject<global::Com.Velnovo.Androidyoutubeplayer.Core.Player.IYouTubePlayer> (native_youTubePlayer, JniHandleOwnership.DoNotTransfer)!;
			__this.OnYouTubePlayer (youTubePlayer);
		}
#pragma warning restore 0169

		/// <summary>
		/// Per-instance method ID, zero until the first call looks it up.
		/// </summary>
		IntPtr id_onYouTubePlayer_Lcom_velnovo_androidyoutubeplayer_core_player_YouTubePlayer_;
		/// <summary>
		/// Looks up the Java method by name and JNI signature, which takes one YouTubePlayer and
		/// returns void, then invokes it on the wrapped object. A null player is sent as a null
		/// reference. A non-null player that does not derive from Java.Lang.Object fails the cast
		/// with InvalidCastException.
		/// </summary>
		public unsafe void OnYouTubePlayer (global::Com.Velnovo.Androidyoutubeplayer.Core.Player.IYouTubePlayer youTubePlayer)
		{
			if (id_onYouTubePlayer_Lcom_velnovo_androidyoutubeplayer_core_player_YouTubePlayer_ == IntPtr.Zero)
				id_onYouTubePlayer_Lcom_velnovo_androidyoutubeplayer_core_player_YouTubePlayer_ = JNIEnv.GetMethodID (class_ref, "onYouTubePlayer", "(Lcom/velnovo/androidyoutubeplayer/core/player/YouTubePlayer;)V");
			// One-slot argument buffer on the stack; it lives only for this call, which is enough
			// because CallVoidMethod returns before the method exits.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (youTubePlayer == null ? IntPtr.Zero : ((global::Java.Lang.Object) youTubePlayer).Handle);
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_onYouTubePlayer_Lcom_velnovo_androidyoutubeplayer_core_player_YouTubePlayer_, __args);
		}

	}
}

namespace Com.Velnovo.Androidyoutubeplayer.Core.Player.Listeners {
	/// <summary>
	/// Same wrapping pattern as the callback invoker above, for a listener with two argument-less
	/// methods. Each method has its own cached delegate, its own native entry point and its own
	/// lazily fetched method ID.
	/// </summary>
	[global::Android.Runtime.Register ("com/velnovo/androidyoutubeplayer/core/player/listeners/YouTubePlayerFullScreenListener", DoNotGenerateAcw=true)]
	internal class IYouTubePlayerFullScreenListenerInvoker : global::Java.Lang.Object, global::Com.Velnovo.Androidyoutubeplayer.Core.Player.Listeners.IYouTubePlayerFullScreenListener {
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/velnovo/androidyoutubeplayer/core/player/listeners/YouTubePlayerFullScreenListener", typeof (IYouTubePlayerFullScreenListenerInvoker));

		/// <summary>
		/// Set and released exactly as in the callback invoker: global reference from the
		/// constructor, deleted once in Dispose.
		/// </summary>
		IntPtr class_ref;

		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		public static IYouTubePlayerFullScreenListener GetObject (IntPtr handle, Android.Runtime.JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IYouTubePlayerFullScreenListener> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// Rejects handles whose object does not implement YouTubePlayerFullScreenListener,
			// reporting the actual class name.
			if (!Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						Android.Runtime.JNIEnv.GetClassNameFromInstance (handle), "com.velnovo.androidyoutubeplayer.core.player.listeners.YouTubePlayerFullScreenListener"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				Android.Runtime.JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// The order matters here too: validation happens first, then the class lookup, which must
		/// take place after the base constructor has set Handle.
		/// </summary>
		public IYouTubePlayerFullScreenListenerInvoker (IntPtr handle, Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = Android.Runtime.JNIEnv.GetObjectClass (Handle);
			class_ref = Android.Runtime.JNIEnv.NewGlobalRef (local_ref);
			Android.Runtime.JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Delegate for the enter-full-screen callback, built on first request by the getter below.
		/// </summary>
		static Delegate cb_onYouTubePlayerEnterFullScreen;
#pragma warning disable 0169
		static Delegate GetOnYouTubePlayerEnterFullScreenHandler ()
		{
			if (cb_onYouTubePlayerEnterFullScreen == null)
				cb_onYouTubePlayerEnterFullScreen = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnYouTubePlayerEnterFullScreen);
			return cb_onYouTubePlayerEnterFullScreen;
		}

		/// <summary>
		/// Resolves the Java receiver without taking ownership and calls the managed
		/// OnYouTubePlayerEnterFullScreen; there are no arguments to convert.
		/// </summary>
		static void n_OnYouTubePlayerEnterFullScreen (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Velnovo.Androidyoutubeplayer.Core.Player.Listeners.IYouTubePlayerFullScreenListener __this = global::Java.Lang.Object.GetObject<global::Com.Velnovo.Androidyoutubeplayer.Core.Player.Listeners.IYouTubePlayerFullScreenListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.OnYouTubePlayerEnterFullScreen ();
		}
#pragma warning restore 0169

		IntPtr id_onYouTubePlayerEnterFullScreen;
		/// <summary>
		/// Fetches the "()V" method ID on the first call only, then invokes it on the wrapped Java
		/// object with no arguments.
		/// </summary>
		public void OnYouTubePlayerEnterFullScreen ()
		{
			if (id_onYouTubePlayerEnterFullScreen == IntPtr.Zero)
				id_onYouTubePlayerEnterFullScreen = JNIEnv.GetMethodID (class_ref, "onYouTubePlayerEnterFullScreen", "()V");
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_onYouTubePlayerEnterFullScreen);
		}

		/// <summary>
		/// Delegate for the exit-full-screen callback, independent of the enter one, so requesting
		/// one handler does not create the other.
		/// </summary>
		static Delegate cb_onYouTubePlayerExitFullScreen;
#pragma warning disable 0169
		static Delegate GetOnYouTubePlayerExitFullScreenHandler ()
		{
			if (cb_onYouTubePlayerExitFullScreen == null)
				cb_onYouTubePlayerExitFullScreen = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnYouTubePlayerExitFullScreen);
			return cb_onYouTubePlayerExitFullScreen;
		}

		/// <summary>
		/// Mirrors the enter entry point, forwarding to the managed OnYouTubePlayerExitFullScreen.
		/// </summary>
		static void n_OnYouTubePlayerExitFullScreen (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Velnovo.Androidyoutubeplayer.Core.Player.Listeners.IYouTubePlayerFullScreenListener __this = global::Java.Lang.Object.GetObject<global::Com.Velnovo.Androidyoutubeplayer.Core.Player.Listeners.IYouTubePlayerFullScreenListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.OnYouTubePlayerExitFullScreen ();
		}
#pragma warning restore 0169

		IntPtr id_onYouTubePlayerExitFullScreen;
		/// <summary>
		/// The ID is looked up against class_ref, so after Dispose zeroes that reference a first
		/// call here has no class to resolve against.
		/// </summary>
		public void OnYouTubePlayerExitFullScreen ()
		{
			if (id_onYouTubePlayerExitFullScreen == IntPtr.Zero)
				id_onYouTubePlayerExitFullScreen = JNIEnv.GetMethodID (class_ref, "onYouTubePlayerExitFullScreen", "()V");
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_onYouTubePlayerExitFullScreen);
		}

	}
}
