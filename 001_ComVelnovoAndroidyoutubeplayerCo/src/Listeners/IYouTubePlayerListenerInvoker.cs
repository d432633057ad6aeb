/*
 * Lets managed code call a Java object that implements the player listener interface, and routes
 * calls from Java into managed listener implementations. Going out, each public On* method looks
 * up its Java method ID on first use against class_ref, packs its arguments into a stack-allocated
 * JValue array in signature order, and calls the method on Handle through CallVoidMethod. Coming
 * in, each static n_* method is reached through a delegate that its Get*Handler method builds once
 * and caches. It turns the raw handles into managed wrappers without taking ownership and forwards
 * to the matching interface method. The constructor checks the handle's type and keeps a global
 * reference to its runtime class, which Dispose releases; every method-ID lookup depends on that
 * reference.
 */
using System;
using System.Text;
using Android.Runtime;
using Com.Velnovo.Androidyoutubeplayer.Core.Player;
using Java.Interop;

namespace Com.Velnovo.Androidyoutubeplayer.Core.Player.Listeners {
	/// <summary>
	/// Binds this managed type to the Java interface name, so the runtime can match the two when
	/// wrapping a handle; DoNotGenerateAcw=true stops an Android callable wrapper from being
	/// produced for this type.
	/// </summary>
	[global::Android.Runtime.Register ("com/velnovo/androidyoutubeplayer/core/player/listeners/YouTubePlayerListener", DoNotGenerateAcw=true)]
	internal class IYouTubePlayerListenerInvoker : global::Java.Lang.Object, IYouTubePlayerListener {
		/// <summary>
		/// Global reference to the runtime class of the wrapped instance, not to the interface
		/// class. Created in the constructor and used by every GetMethodID call below, so lookups
		/// resolve against the concrete class. Dispose frees it and sets it back to IntPtr.Zero.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Returns the managed peer for a Java handle, typed as the listener interface; `new` hides
		/// the base static method of the same name. The transfer flag states whether the caller
		/// hands over its reference or keeps it.
		/// </summary>
		public static new IYouTubePlayerListener? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IYouTubePlayerListener> (handle, transfer);
		}

		/// <summary>
		/// Class reference of the interface itself, taken from _members. It is used only by
		/// Validate for the type check, unlike class_ref, which points at the instance's own class.
		/// </summary>
		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// Reports the instance's class reference as the threshold class, so base-class
			// machinery works against the concrete Java class this wrapper holds.
			get { return class_ref; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			// Threshold type is the managed type registered in _members, which is this invoker
			// type.
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Runs inside the base(...) argument of the constructor, so the type check happens before
		/// the base class stores the handle. If the object is not an instance of the listener
		/// interface, the exception message names the object's actual Java class, which helps track
		/// down a wrong registration.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException ($"Unable to convert instance of type '{JNIEnv.GetClassNameFromInstance (handle)}' to type 'com.velnovo.androidyoutubeplayer.core.player.listeners.YouTubePlayerListener'.");
			return handle;
		}

		/// <summary>
		/// Releases the class reference at most once: it is zeroed after deletion, so a second
		/// Dispose sees IntPtr.Zero and skips the delete. The base call comes last and releases the
		/// object handle itself. The cached method-ID fields are left untouched.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// The handle passes through Validate before the base constructor takes it, so a wrapper is
		/// never built around an object of the wrong type.
		/// </summary>
		public IYouTubePlayerListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer) {
			// Uses Handle, the value the base constructor stored, and not the raw argument.
			// GetObjectClass returns a local reference that is valid only within the current JNI
			// frame.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			// Promotes the class to a global reference so it stays valid across later calls and
			// threads for the wrapper's lifetime; Dispose deletes it.
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			// The local reference is no longer needed once the global one exists, so it is freed
			// at once instead of occupying the local reference table.
			JNIEnv.DeleteLocalRef (local_ref);
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Cached delegate for the Java-to-managed onApiChange callback. It is static, so one
		/// delegate serves every instance, and it is filled on first request by the handler getter
		/// below.
		/// </summary>
		static Delegate? cb_onApiChange_Lcom_velnovo_androidyoutubeplayer_core_player_YouTubePlayer_;
#pragma warning disable 0169
		/// <summary>
		/// Builds the native-callable delegate the first time it is requested and returns the
		/// cached one afterwards.
		/// </summary>
		static Delegate GetOnApiChange_Lcom_velnovo_androidyoutubeplayer_core_player_YouTubePlayer_Handler ()
		{
			if (cb_onApiChange_Lcom_velnovo_androidyoutubeplayer_core_player_YouTubePlayer_ == null)
				cb_onApiChange_Lcom_velnovo_androidyoutubeplayer_core_player_YouTubePlayer_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnApiChange_Lcom_velnovo_androidyoutubeplayer_core_player_YouTubePlayer_);
			return cb_onApiChange_Lcom_velnovo_androidyoutubeplayer_core_player_YouTubePlayer_;
		}

		/// <summary>
		/// Entry point Java calls. jnienv is used only to resolve the target object. Both handles
		/// are borrowed from the Java caller, hence DoNotTransfer: the wrappers must not delete
		/// references they do not own.
		/// </summary>
		static void n_OnApiChange_Lcom_velnovo_androidyoutubeplayer_core_player_YouTubePlayer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_youTubePlayer)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Velnovo.Androidyoutubeplayer.Core.Player.Listeners.IYouTubePlayerListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// A null Java player handle yields a null wrapper here. The `!` at the call below only
			// silences the nullable warning and performs no check, so the listener can still
			// receive null.
			var native_youTubePlayer__ = global::Java.Lang.Object.GetObject<Com.Velnovo.Androidyoutubeplayer.Core.Player.IYouTubePlayer> (native_youTubePlayer, JniHandleOwnership.DoNotTransfer);
			__this.OnApiChange (native_youTubePlayer__!);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID cache for this instance, IntPtr.Zero until the first OnApiChange call fills
		/// it.
		/// </summary>
		IntPtr id_onApiChange_Lcom_velnovo_androidyoutubeplayer_core_player_YouTubePlayer_;
		/// <summary>
		/// Calls onApiChange on the wrapped Java object. The ID lookup uses class_ref and the exact
		/// JNI signature string; a mismatch in name or signature makes GetMethodID fail rather than
		/// call a different method.
		/// </summary>
		public unsafe void OnApiChange (global::Com.Velnovo.Androidyoutubeplayer.Core.Player.IYouTubePlayer youTubePlayer)
		{
			if (id_onApiChange_Lcom_velnovo_androidyoutubeplayer_core_player_YouTubePlayer_ == IntPtr.Zero)
				id_onApiChange_Lcom_velnovo_androidyoutubeplayer_core_player_YouTubePlayer_ = JNIEnv.GetMethodID (class_ref, "onApiChange", "(Lcom/velnovo/androidyoutubeplayer/core/player/YouTubePlayer;)V");
			// stackalloc puts the argument block on the stack. It is valid only during this call,
			// which is all CallVoidMethod needs, and it avoids a heap allocation per event.
			JValue* __args = stackalloc JValue [1];
			// A null player is passed to Java as a null reference. Otherwise the interface is cast
			// to Java.Lang.Object to reach its handle, which throws InvalidCastException for an
			// implementation not derived from that class.
			__args [0] = new JValue (youTubePlayer == null ? IntPtr.Zero : ((global::Java.Lang.Object) youTubePlayer).Handle);
			JNIEnv.CallVoidMethod  (Handle, id_onApiChange_Lcom_velnovo_androidyoutubeplayer_core_player_YouTubePlayer_, __args);
		}

		/// <summary>
		/// Static cached delegate for the onCurrentSecond callback, shared by all instances.
		/// </summary>
		static Delegate? cb_onCurrentSecond_Lcom_velnovo_androidyoutubeplayer_core_player_YouTubePlayer_F;
#pragma warning disable 0169
		/// <summary>
		/// Builds the delegate once on first request and reuses it afterwards.
		/// </summary>
		static Delegate GetOnCurrentSecond_Lcom_velnovo_androidyoutubeplayer_core_player_YouTubePlayer_FHandler ()
		{
			if (cb_onCurrentSecond_Lcom_velnovo_androidyoutubeplayer_core_player_YouTubePlayer_F == null)
				cb_onCurrentSecond_Lcom_velnovo_androidyoutubeplayer_core_player_YouTubePlayer_F = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLF_V) n_OnCurrentSecond_Lcom_velnovo_androidyoutubeplayer_core_player_YouTubePlayer_F);
			return cb_onCurrentSecond_Lcom_velnovo_androidyoutubeplayer_core_player_YouTubePlayer_F;
		}

		/// <summary>
		/// The float arrives by value and needs no conversion or reference handling; only the
		/// player handle goes through GetObject.
		/// </summary>
		static void n_OnCurrentSecond_Lcom_velnovo_androidyoutubeplayer_core_player_YouTubePlayer_F (IntPtr jnienv, IntPtr native__this, IntPtr native_youTubePlayer, float second)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Velnovo.Androidyoutubeplayer.Core.Player.Listeners.IYouTubePlayerListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var native_youTubePlayer__ = global::Java.Lang.Object.GetObject<Com.Velnovo.Androidyoutubeplayer.Core.Player.IYouTubePlayer> (native_youTubePlayer, JniHandleOwnership.DoNotTransfer);
			__this.OnCurrentSecond (native_youTubePlayer__!, second);
		}
#pragma warning restore 0169

		/// <summary>
		/// Per-instance cache for the onCurrentSecond method ID.
		/// </summary>
		IntPtr id_onCurrentSecond_Lcom_velnovo_androidyoutubeplayer_core_player_YouTubePlayer_F;
		/// <summary>
		/// Argument order follows the signature (player, float). For example,
		/// OnCurrentSecond(player, 12.5f) fills slot 0 with the player's handle and slot 1 with
		/// 12.5 before the call.
		/// </summary>
		public unsafe void OnCurrentSecond (global::Com.Velnovo.Androidyoutubeplayer.Core.Player.IYouTubePlayer youTubePlayer, float second)
		{
			if (id_onCurrentSecond_Lcom_velnovo_androidyoutubeplayer_core_player_YouTubePlayer_F == IntPtr.Zero)
				id_onCurrentSecond_Lcom_velnovo_androidyoutubeplayer_core_player_YouTubePlayer_F = JNIEnv.GetMethodID (class_ref, "onCurrentSecond", "(Lcom/velnovo/androidyoutubeplayer/core/player/YouTubePlayer;F)V");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (youTubePlayer == null ? IntPtr.Zero : ((global::Java.Lang.Object) youTubePlayer).Handle);
			// JValue's float constructor stores the value in the float slot that the F in the
			// signature expects.
			__args [1] = new JValue (second);
			JNIEnv.CallVoidMethod  (Handle, id_onCurrentSecond_Lcom_velnovo_androidyoutubeplayer_core_player_YouTubePlayer_F, __args);
		}

		/// <summary>
		/// Static cached delegate for the onError callback.
		/// </summary>
		static Delegate? cb_onError_Lcom_velnovo_androidyoutubeplayer_core_player_YouTubePlayer_Lcom_velnovo_androidyoutubeplayer_core_player_PlayerConstants_PlayerError_;
#pragma warning disable 0169
		/// <summary>
		/// Lazily builds and caches the delegate for the two-reference onError entry point.
		/// </summary>
		static Delegate GetOnError_Lcom_velnovo_androidyoutubeplayer_core_player_YouTubePlayer_Lcom_velnovo_androidyoutubeplayer_core_player_PlayerConstants_PlayerError_Handler ()
		{
			if (cb_onError_Lcom_velnovo_androidyoutubeplayer_core_player_YouTubePlayer_Lcom_velnovo_androidyoutubeplayer_core_player_PlayerConstants_PlayerError_ == null)
				cb_onError_Lcom_velnovo_androidyoutubeplayer_core_player_YouTubePlayer_Lcom_velnovo_androidyoutubeplayer_core_player_PlayerConstants_PlayerError_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_OnError_Lcom_velnovo_androidyoutubeplayer_core_player_YouTubePlayer_Lcom_velnovo_androidyoutubeplayer_core_player_PlayerConstants_PlayerError_);
			return cb_onError_Lcom_velnovo_androidyoutubeplayer_core_player_YouTubePlayer_Lcom_velnovo_androidyoutubeplayer_core_player_PlayerConstants_PlayerError_;
		}

		/// <summary>
		/// Both player and error are Java object references borrowed from the caller, so each is
		/// wrapped with DoNotTransfer.
		/// </summary>
		static void n_OnError_Lcom_velnovo_androidyoutubeplayer_core_player_YouTubePlayer_Lcom_velnovo_androidyoutubeplayer_core_player_PlayerConstants_PlayerError_ (IntPtr jnienv, IntPtr native__this, IntPtr native_youTubePlayer, IntPtr native_error)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Velnovo.Androidyoutubeplayer.Core.Player.Listeners.IYouTubePlayerListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var native_youTubePlayer__ = global::Java.Lang.Object.GetObject<Com.Velnovo.Androidyoutubeplayer.Core.Player.IYouTubePlayer> (native_youTubePlayer, JniHandleOwnership.DoNotTransfer);
			// The Java error value is a PlayerConstants.PlayerError object, so it is wrapped like
			// any other Java object, not converted to a number. A null handle gives a null
			// wrapper.
			var native_error__ = global::Java.Lang.Object.GetObject<Com.Velnovo.Androidyoutubeplayer.Core.Player.PlayerConstants.PlayerError> (native_error, JniHandleOwnership.DoNotTransfer);
			__this.OnError (native_youTubePlayer__!, native_error__!);
		}
#pragma warning restore 0169

		/// <summary>
		/// Per-instance cache for the onError method ID.
		/// </summary>
		IntPtr id_onError_Lcom_velnovo_androidyoutubeplayer_core_player_YouTubePlayer_Lcom_velnovo_androidyoutubeplayer_core_player_PlayerConstants_PlayerError_;
		/// <summary>
		/// Forwards an error to the Java listener. Each reference argument is passed as its handle,
		/// or as a null reference when the managed value is null.
		/// </summary>
		public unsafe void OnError (global::Com.Velnovo.Androidyoutubeplayer.Core.Player.IYouTubePlayer youTubePlayer, global::Com.Velnovo.Androidyoutubeplayer.Core.Player.PlayerConstants.PlayerError error)
		{
			// In a JNI signature a nested Java class is written Outer$Inner, so
			// PlayerConstants$PlayerError names the nested type; a dot there would fail the
			// lookup.
			if (id_onError_Lcom_velnovo_androidyoutubeplayer_core_player_YouTubePlayer_Lcom_velnovo_androidyoutubeplayer_core_player_PlayerConstants_PlayerError_ == IntPtr.Zero)
				id_onError_Lcom_velnovo_androidyoutubeplayer_core_player_YouTubePlayer_Lcom_velnovo_androidyoutubeplayer_core_player_PlayerConstants_PlayerError_ = JNIEnv.GetMethodID (class_ref, "onError", "(Lcom/velnovo/androidyoutubeplayer/core/player/YouTubePlayer;Lcom/velnovo/androidyoutubeplayer/core/player/PlayerConstants$PlayerError;)V");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (youTubePlayer == null ? IntPtr.Zero : ((global::Java.Lang.Object) youTubePlayer).Handle);
			__args [1] = new JValue (error == null ? IntPtr.Zero : ((global::Java.Lang.Object) error).Handle);
			JNIEnv.CallVoidMethod  (Handle, id_onError_Lcom_velnovo_androidyoutubeplayer_core_player_YouTubePlayer_Lcom_velnovo_androidyoutubeplayer_core_player_PlayerConstants_PlayerError_, __args);
		}

		/// <summary>
		/// Static cached delegate for the onPlaybackQualityChange callback.
		/// </summary>
		static Delegate? cb_onPlaybackQualityChange_Lcom_velnovo_androidyoutubeplayer_core_player_YouTubePlayer_Lcom_velnovo_androidyoutubeplayer_core_player_PlayerConstants_PlaybackQuality_;
#pragma warning disable 0169
		/// <summary>
		/// Lazily builds and caches the onPlaybackQualityChange delegate.
		/// </summary>
		static Delegate GetOnPlaybackQualityChange_Lcom_velnovo_androidyoutubeplayer_core_player_YouTubePlayer_Lcom_velnovo_androidyoutubeplayer_core_player_PlayerConstants_PlaybackQuality_Handler ()
		{
			if (cb_onPlaybackQualityChange_Lcom_velnovo_androidyoutubeplayer_core_player_YouTubePlayer_Lcom_velnovo_androidyoutubeplayer_core_player_PlayerConstants_PlaybackQuality_ == null)
				cb_onPlaybackQualityChange_Lcom_velnovo_androidyoutubeplayer_core_player_YouTubePlayer_Lcom_velnovo_androidyoutubeplayer_core_player_PlayerConstants_PlaybackQuality_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_OnPlaybackQualityChange_Lcom_velnovo_androidyoutubeplayer_core_player_YouTubePlayer_Lcom_velnovo_androidyoutubeplayer_core_player_PlayerConstants_PlaybackQuality_);
			return cb_onPlaybackQualityChange_Lcom_velnovo_androidyoutubeplayer_core_player_YouTubePlayer_Lcom_velnovo_androidyoutubeplayer_core_player_PlayerConstants_PlaybackQuality_;
		}

		/// <summary>
		/// Wraps the borrowed player and quality handles without ownership and forwards them to the
		/// managed listener.
		/// </summary>
		static void n_OnPlaybackQualityChange_Lcom_velnovo_androidyoutubeplayer_core_player_YouTubePlayer_Lcom_velnovo_androidyoutubeplayer_core_player_PlayerConstants_PlaybackQuality_ (IntPtr jnienv, IntPtr native__this, IntPtr native_youTubePlayer, IntPtr native_playbackQuality)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Velnovo.Androidyoutubeplayer.Core.Player.Listeners.IYouTubePlayerListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var native_youTubePlayer__ = global::Java.Lang.Object.GetObject<Com.Velnovo.Androidyoutubeplayer.Core.Player.IYouTubePlayer> (native_youTubePlayer, JniHandleOwnership.DoNotTransfer);
			// The quality arrives as a Java object of the nested PlaybackQuality type and is
			// wrapped as such.
			var native_playbackQuality__ = global::Java.Lang.Object.GetObject<Com.Velnovo.Androidyoutubeplayer.Core.Player.PlayerConstants.PlaybackQuality> (native_playbackQuality, JniHandleOwnership.DoNotTransfer);
			__this.OnPlaybackQualityChange (native_youTubePlayer__!, native_playbackQuality__!);
		}
#pragma warning restore 0169

		/// <summary>
		/// Per-instance cache for the onPlaybackQualityChange method ID.
		/// </summary>
		IntPtr id_onPlaybackQualityChange_Lcom_velnovo_androidyoutubeplayer_core_player_YouTubePlayer_Lcom_velnovo_androidyoutubeplayer_core_player_PlayerConstants_PlaybackQuality_;
		/// <summary>
		/// Sends a quality change to the Java listener, passing both objects as handles or as a
		/// null reference when null.
		/// </summary>
		public unsafe void OnPlaybackQualityChange (global::Com.Velnovo.Androidyoutubeplayer.Core.Player.IYouTubePlayer youTubePlayer, global::Com.Velnovo.Androidyoutubeplayer.Core.Player.PlayerConstants.PlaybackQuality playbackQuality)
		{
			if (id_onPlaybackQualityChange_Lcom_velnovo_androidyoutubeplayer_core_player_YouTubePlayer_Lcom_velnovo_androidyoutubeplayer_core_player_PlayerConstants_PlaybackQuality_ == IntPtr.Zero)
				id_onPlaybackQualityChange_Lcom_velnovo_androidyoutubeplayer_core_player_YouTubePlayer_Lcom_velnovo_androidyoutubeplayer_core_player_PlayerConstants_PlaybackQuality_ = JNIEnv.GetMethodID (class_ref, "onPlaybackQualityChange", "(Lcom/velnovo/androidyoutubeplayer/core/player/YouTubePlayer;Lcom/velnovo/androidyoutubeplayer/core/player/PlayerConstants$PlaybackQuality;)V");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (youTubePlayer == null ? IntPtr.Zero : ((global::Java.Lang.Object) youTubePlayer).Handle);
			// The cast to Java.Lang.Object reaches the handle of the managed quality wrapper.
			__args [1] = new JValue (playbackQuality == null ? IntPtr.Zero : ((global::Java.Lang.Object) playbackQuality).Handle);
			JNIEnv.CallVoidMethod  (Handle, id_onPlaybackQualityChange_Lcom_velnovo_androidyoutubeplayer_core_player_YouTubePlayer_Lcom_velnovo_androidyoutubeplayer_core_player_PlayerConstants_PlaybackQuality_, __args);
		}

		/// <summary>
		/// Static cached delegate for the onPlaybackRateChange callback.
		/// </summary>
		static Delegate? cb_onPlaybackRateChange_Lcom_velnovo_androidyoutubeplayer_core_player_YouTubePlayer_Lcom_velnovo_androidyoutubeplayer_core_player_PlayerConstants_PlaybackRate_;
#pragma warning disable 0169
		/// <summary>
		/// Lazily builds and caches the onPlaybackRateChange delegate.
		/// </summary>
		static Delegate GetOnPlaybackRateChange_Lcom_velnovo_androidyoutubeplayer_core_player_YouTubePlayer_Lcom_velnovo_androidyoutubeplayer_core_player_PlayerConstants_PlaybackRate_Handler ()
		{
			if (cb_onPlaybackRateChange_Lcom_velnovo_androidyoutubeplayer_core_player_YouTubePlayer_Lcom_velnovo_androidyoutubeplayer_core_player_PlayerConstants_PlaybackRate_ == null)
				cb_onPlaybackRateChange_Lcom_velnovo_androidyoutubeplayer_core_player_YouTubePlayer_Lcom_velnovo_androidyoutubeplayer_core_player_PlayerConstants_PlaybackRate_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_OnPlaybackRateChange_Lcom_velnovo_androidyoutubeplayer_core_player_YouTubePlayer_Lcom_velnovo_androidyoutubeplayer_core_player_PlayerConstants_PlaybackRate_);
			return cb_onPlaybackRateChange_Lcom_velnovo_androidyoutubeplayer_core_player_YouTubePlayer_Lcom_velnovo_androidyoutubeplayer_core_player_PlayerConstants_PlaybackRate_;
		}

		/// <summary>
		/// Wraps the borrowed player and rate handles and forwards them to the managed listener.
		/// </summary>
		static void n_OnPlaybackRateChange_Lcom_velnovo_androidyoutubeplayer_core_player_YouTubePlayer_Lcom_velnovo_androidyoutubeplayer_core_player_PlayerConstants_PlaybackRate_ (IntPtr jnienv, IntPtr native__this, IntPtr native_youTubePlayer, IntPtr native_playbackRate)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Velnovo.Androidyoutubeplayer.Core.Player.Listeners.IYouTubePlayerListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var native_youTubePlayer__ = global::Java.Lang.Object.GetObject<Com.Velnovo.Androidyoutubeplayer.Core.Player.IYouTubePlayer> (native_youTubePlayer, JniHandleOwnership.DoNotTransfer);
			// The rate is a Java object of the nested PlaybackRate type, not a float, so it goes
			// through GetObject like the player.
			var native_playbackRate__ = global::Java.Lang.Object.GetObject<Com.Velnovo.Androidyoutubeplayer.Core.Player.PlayerConstants.PlaybackRate> (native_playbackRate, JniHandleOwnership.DoNotTransfer);
			__this.OnPlaybackRateChange (native_youTubePlayer__!, native_playbackRate__!);
		}
#pragma warning restore 0169

		/// <summary>
		/// Per-instance cache for the onPlaybackRateChange method ID.
		/// </summary>
		IntPtr id_onPlaybackRateChange_Lcom_velnovo_androidyoutubeplayer_core_player_YouTubePlayer_Lcom_velnovo_androidyoutubeplayer_core_player_PlayerConstants_PlaybackRate_;
		/// <summary>
		/// Sends a rate change to the Java listener; the signature declares the rate as the nested
		/// PlaybackRate class.
		/// </summary>
		public unsafe void OnPlaybackRateChange (global::Com.Velnovo.Androidyoutubeplayer.Core.Player.IYouTubePlayer youTubePlayer, global::Com.Velnovo.Androidyoutubeplayer.Core.Player.PlayerConstants.PlaybackRate playbackRate)
		{
			if (id_onPlaybackRateChange_Lcom_velnovo_androidyoutubeplayer_core_player_YouTubePlayer_Lcom_velnovo_androidyoutubeplayer_core_player_PlayerConstants_PlaybackRate_ == IntPtr.Zero)
				id_onPlaybackRateChange_Lcom_velnovo_androidyoutubeplayer_core_player_YouTubePlayer_Lcom_velnovo_androidyoutubeplayer_core_player_PlayerConstants_PlaybackRate_ = JNIEnv.GetMethodID (class_ref, "onPlaybackRateChange", "(Lcom/velnovo/androidyoutubeplayer/core/player/YouTubePlayer;Lcom/velnovo/androidyoutubeplayer/core/player/PlayerConstants$PlaybackRate;)V");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (youTubePlayer == null ? IntPtr.Zero : ((global::Java.Lang.Object) youTubePlayer).Handle);
			__args [1] = new JValue (playbackRate == null ? IntPtr.Zero : ((global::Java.Lang.Object) playbackRate).Handle);
			JNIEnv.CallVoidMethod  (Handle, id_onPlaybackRateChange_Lcom_velnovo_androidyoutubeplayer_core_player_YouTubePlayer_Lcom_velnovo_androidyoutubeplayer_core_player_PlayerConstants_PlaybackRate_, __args);
		}

		/// <summary>
		/// Static cached delegate for the onReady callback.
		/// </summary>
		static Delegate? cb_onReady_Lcom_velnovo_androidyoutubeplayer_core_player_YouTubePlayer_;
#pragma warning disable 0169
		/// <summary>
		/// Lazily builds and caches the single-argument onReady delegate.
		/// </summary>
		static Delegate GetOnReady_Lcom_velnovo_androidyoutubeplayer_core_player_YouTubePlayer_Handler ()
		{
			if (cb_onReady_Lcom_velnovo_androidyoutubeplayer_core_player_YouTubePlayer_ == null)
				cb_onReady_Lcom_velnovo_androidyoutubeplayer_core_player_YouTubePlayer_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnReady_Lcom_velnovo_androidyoutubeplayer_core_player_YouTubePlayer_);
			return cb_onReady_Lcom_velnovo_androidyoutubeplayer_core_player_YouTubePlayer_;
		}

		/// <summary>
		/// Wraps the borrowed player handle and forwards it to the managed listener's OnReady.
		/// </summary>
		static void n_OnReady_Lcom_velnovo_androidyoutubeplayer_core_player_YouTubePlayer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_youTubePlayer)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Velnovo.Androidyoutubeplayer.Core.Player.Listeners.IYouTubePlayerListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var native_youTubePlayer__ = global::Java.Lang.Object.GetObject<Com.Velnovo.Androidyoutubeplayer.Core.Player.IYouTubePlayer> (native_youTubePlayer, JniHandleOwnership.DoNotTransfer);
			__this.OnReady (native_youTubePlayer__!);
		}
#pragma warning restore 0169

		/// <summary>
		/// Per-instance cache for the onReady method ID.
		/// </summary>
		IntPtr id_onReady_Lcom_velnovo_androidyoutubeplayer_core_player_YouTubePlayer_;
		/// <summary>
		/// Notifies the Java listener that the player is ready, passing the player as its handle or
		/// as a null reference.
		/// </summary>
		public unsafe void OnReady (global::Com.Velnovo.Androidyoutubeplayer.Core.Player.IYouTubePlayer youTubePlayer)
		{
			if (id_onReady_Lcom_velnovo_androidyoutubeplayer_core_player_YouTubePlayer_ == IntPtr.Zero)
				id_onReady_Lcom_velnovo_androidyoutubeplayer_core_player_YouTubePlayer_ = JNIEnv.GetMethodID (class_ref, "onReady", "(Lcom/velnovo/androidyoutubeplayer/core/player/YouTubePlayer;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (youTubePlayer == null ? IntPtr.Zero : ((global::Java.Lang.Object) youTubePlayer).Handle);
			JNIEnv.CallVoidMethod  (Handle, id_onReady_Lcom_velnovo_androidyoutubeplayer_core_player_YouTubePlayer_, __args);
		}

		/// <summary>
		/// Static cached delegate for the onStateChange callback.
		/// </summary>
		static Delegate? cb_onStateChange_Lcom_velnovo_androidyoutubeplayer_core_player_YouTubePlayer_Lcom_velnovo_androidyoutubeplayer_core_player_PlayerConstants_PlayerState_;
#pragma warning disable 0169
		/// <summary>
		/// Lazily builds and caches the onStateChange delegate.
		/// </summary>
		static Delegate GetOnStateChange_Lcom_velnovo_androidyoutubeplayer_core_player_YouTubePlayer_Lcom_velnovo_androidyoutubeplayer_core_player_PlayerConstants_PlayerState_Handler ()
		{
			if (cb_onStateChange_Lcom_velnovo_androidyoutubeplayer_core_player_YouTubePlayer_Lcom_velnovo_androidyoutubeplayer_core_player_PlayerConstants_PlayerState_ == null)
				cb_onStateChange_Lcom_velnovo_androidyoutubeplayer_core_player_YouTubePlayer_Lcom_velnovo_androidyoutubeplayer_core_player_PlayerConstants_PlayerState_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_OnStateChange_Lcom_velnovo_androidyoutubeplayer_core_player_YouTubePlayer_Lcom_velnovo_androidyoutubeplayer_core_player_PlayerConstants_PlayerState_);
			return cb_onStateChange_Lcom_velnovo_androidyoutubeplayer_core_player_YouTubePlayer_Lcom_velnovo_androidyoutubeplayer_core_player_PlayerConstants_PlayerState_;
		}

		/// <summary>
		/// Wraps the borrowed player and state handles and forwards them to the managed listener.
		/// </summary>
		static void n_OnStateChange_Lcom_velnovo_androidyoutubeplayer_core_player_YouTubePlayer_Lcom_velnovo_androidyoutubeplayer_core_player_PlayerConstants_PlayerState_ (IntPtr jnienv, IntPtr native__this, IntPtr native_youTubePlayer, IntPtr native_state)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Velnovo.Androidyoutubeplayer.Core.Player.Listeners.IYouTubePlayerListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var native_youTubePlayer__ = global::Java.Lang.Object.GetObject<Com.Velnovo.Androidyoutubeplayer.Core.Player.IYouTubePlayer> (native_youTubePlayer, JniHandleOwnership.DoNotTransfer);
			// The state is a Java object of the nested PlayerState type, wrapped without taking
			// ownership.
			var native_state__ = global::Java.Lang.Object.GetObject<Com.Velnovo.Androidyoutubeplayer.Core.Player.PlayerConstants.PlayerState> (native_state, JniHandleOwnership.DoNotTransfer);
			__this.OnStateChange (native_youTubePlayer__!, native_state__!);
		}
#pragma warning restore 0169

		/// <summary>
		/// Per-instance cache for the onStateChange method ID.
		/// </summary>
		IntPtr id_onStateChange_Lcom_velnovo_androidyoutubeplayer_core_player_YouTubePlayer_Lcom_velnovo_androidyoutubeplayer_core_player_PlayerConstants_PlayerState_;
		/// <summary>
		/// Sends a state change to the Java listener; argument order is player then state, as in
		/// the signature.
		/// </summary>
		public unsafe void OnStateChange (global::Com.Velnovo.Androidyoutubeplayer.Core.Player.IYouTubePlayer youTubePlayer, global::Com.Velnovo.Androidyoutubeplayer.Core.Player.PlayerConstants.PlayerState state)
		{
			if (id_onStateChange_Lcom_velnovo_androidyoutubeplayer_core_player_YouTubePlayer_Lcom_velnovo_androidyoutubeplayer_core_player_PlayerConstants_PlayerState_ == IntPtr.Zero)
				id_onStateChange_Lcom_velnovo_androidyoutubeplayer_core_player_YouTubePlayer_Lcom_velnovo_androidyoutubeplayer_core_player_PlayerConstants_PlayerState_ = JNIEnv.GetMethodID (class_ref, "onStateChange", "(Lcom/velnovo/androidyoutubeplayer/core/player/YouTubePlayer;Lcom/velnovo/androidyoutubeplayer/core/player/PlayerConstants$PlayerState;)V");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (youTubePlayer == null ? IntPtr.Zero : ((global::Java.Lang.Object) youTubePlayer).Handle);
			__args [1] = new JValue (state == null ? IntPtr.Zero : ((global::Java.Lang.Object) state).Handle);
			JNIEnv.CallVoidMethod  (Handle, id_onStateChange_Lcom_velnovo_androidyoutubeplayer_core_player_YouTubePlayer_Lcom_velnovo_androidyoutubeplayer_core_player_PlayerConstants_PlayerState_, __args);
		}

		/// <summary>
		/// Static cached delegate for the onVideoDuration callback.
		/// </summary>
		static Delegate? cb_onVideoDuration_Lcom_velnovo_androidyoutubeplayer_core_player_YouTubePlayer_F;
#pragma warning disable 0169
		/// <summary>
		/// Lazily builds and caches the delegate for the float-taking onVideoDuration entry point.
		/// </summary>
		static Delegate GetOnVideoDuration_Lcom_velnovo_androidyoutubeplayer_core_player_YouTubePlayer_FHandler ()
		{
			if (cb_onVideoDuration_Lcom_velnovo_androidyoutubeplayer_core_player_YouTubePlayer_F == null)
				cb_onVideoDuration_Lcom_velnovo_androidyoutubeplayer_core_player_YouTubePlayer_F = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLF_V) n_OnVideoDuration_Lcom_velnovo_androidyoutubeplayer_core_player_YouTubePlayer_F);
			return cb_onVideoDuration_Lcom_velnovo_androidyoutubeplayer_core_player_YouTubePlayer_F;
		}

		/// <summary>
		/// The duration arrives as a plain float by value; only the player handle is wrapped.
		/// </summary>
		static void n_OnVideoDuration_Lcom_velnovo_androidyoutubeplayer_core_player_YouTubePlayer_F (IntPtr jnienv, IntPtr native__this, IntPtr native_youTubePlayer, float duration)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Velnovo.Androidyoutubeplayer.Core.Player.Listeners.IYouTubePlayerListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var native_youTubePlayer__ = global::Java.Lang.Object.GetObject<Com.Velnovo.Androidyoutubeplayer.Core.Player.IYouTubePlayer> (native_youTubePlayer, JniHandleOwnership.DoNotTransfer);
			__this.OnVideoDuration (native_youTubePlayer__!, duration);
		}
#pragma warning restore 0169

		/// <summary>
		/// Per-instance cache for the onVideoDuration method ID.
		/// </summary>
		IntPtr id_onVideoDuration_Lcom_velnovo_androidyoutubeplayer_core_player_YouTubePlayer_F;
		/// <summary>
		/// Passes the player and the duration to Java. The float is forwarded unchanged, with no
		/// range check on either side of the call.
		/// </summary>
		public unsafe void OnVideoDuration (global::Com.Velnovo.Androidyoutubeplayer.Core.Player.IYouTubePlayer youTubePlayer, float duration)
		{
			if (id_onVideoDuration_Lcom_velnovo_androidyoutubeplayer_core_player_YouTubePlayer_F == IntPtr.Zero)
				id_onVideoDuration_Lcom_velnovo_androidyoutubeplayer_core_player_YouTubePlayer_F = JNIEnv.GetMethodID (class_ref, "onVideoDuration", "(Lcom/velnovo/androidyoutubeplayer/core/player/YouTubePlayer;F)V");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (youTubePlayer == null ? IntPtr.Zero : ((global::Java.Lang.Object) youTubePlayer).Handle);
			__args [1] = new JValue (duration);
			JNIEnv.CallVoidMethod  (Handle, id_onVideoDuration_Lcom_velnovo_androidyoutubeplayer_core_player_YouTubePlayer_F, __args);
		}

		/// <summary>
		/// Static cached delegate for the onVideoId callback.
		/// </summary>
		static Delegate? cb_onVideoId_Lcom_velnovo_androidyoutubeplayer_core_player_YouTubePlayer_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Lazily builds and caches the delegate for the entry point that takes a player and a Java
		/// string.
		/// </summary>
		static Delegate GetOnVideoId_Lcom_velnovo_androidyoutubeplayer_core_player_YouTubePlayer_Ljava_lang_String_Handler ()
		{
			if (cb_onVideoId_Lcom_velnovo_androidyoutubeplayer_core_player_YouTubePlayer_Ljava_lang_String_ == null)
				cb_onVideoId_Lcom_velnovo_androidyoutubeplayer_core_player_YouTubePlayer_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_OnVideoId_Lcom_velnovo_androidyoutubeplayer_core_player_YouTubePlayer_Ljava_lang_String_);
			return cb_onVideoId_Lcom_velnovo_androidyoutubeplayer_core_player_YouTubePlayer_Ljava_lang_String_;
		}

		/// <summary>
		/// The string handle, like the player handle, is borrowed from the Java caller.
		/// </summary>
		static void n_OnVideoId_Lcom_velnovo_androidyoutubeplayer_core_player_YouTubePlayer_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_youTubePlayer, IntPtr native_videoId)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Velnovo.Androidyoutubeplayer.Core.Player.Listeners.IYouTubePlayerListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var native_youTubePlayer__ = global::Java.Lang.Object.GetObject<Com.Velnovo.Androidyoutubeplayer.Core.Player.IYouTubePlayer> (native_youTubePlayer, JniHandleOwnership.DoNotTransfer);
			// Copies the Java string into a managed string without taking ownership of the handle.
			// The result is declared nullable, and the `!` below only silences the warning, so a
			// null Java string reaches the listener as null.
			string? videoId = JNIEnv.GetString (native_videoId, JniHandleOwnership.DoNotTransfer);
			__this.OnVideoId (native_youTubePlayer__!, videoId!);
		}
#pragma warning restore 0169

		/// <summary>
		/// Per-instance cache for the onVideoId method ID.
		/// </summary>
		IntPtr id_onVideoId_Lcom_velnovo_androidyoutubeplayer_core_player_YouTubePlayer_Ljava_lang_String_;
		/// <summary>
		/// Unlike the other outgoing calls, this one must create a Java object for its argument,
		/// because a managed string has no Java handle.
		/// </summary>
		public unsafe void OnVideoId (global::Com.Velnovo.Androidyoutubeplayer.Core.Player.IYouTubePlayer youTubePlayer, string videoId)
		{
			if (id_onVideoId_Lcom_velnovo_androidyoutubeplayer_core_player_YouTubePlayer_Ljava_lang_String_ == IntPtr.Zero)
				id_onVideoId_Lcom_velnovo_androidyoutubeplayer_core_player_YouTubePlayer_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "onVideoId", "(Lcom/velnovo/androidyoutubeplayer/core/player/YouTubePlayer;Ljava/lang/String;)V");
			// NewString returns a local reference that this method owns; it must be deleted after
			// the call, or each event would leave one more local reference behind.
			IntPtr native_videoId = JNIEnv.NewString (videoId);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (youTubePlayer == null ? IntPtr.Zero : ((global::Java.Lang.Object) youTubePlayer).Handle);
			__args [1] = new JValue (native_videoId);
			JNIEnv.CallVoidMethod  (Handle, id_onVideoId_Lcom_velnovo_androidyoutubeplayer_core_player_YouTubePlayer_Ljava_lang_String_, __args);
			// Frees the string's local reference once Java has returned, as the reference is not
			// needed after the call.
			JNIEnv.DeleteLocalRef (native_videoId);
		}

		/// <summary>
		/// Static cached delegate for the onVideoLoadedFraction callback.
		/// </summary>
		static Delegate? cb_onVideoLoadedFraction_Lcom_velnovo_androidyoutubeplayer_core_player_YouTubePlayer_F;
#pragma warning disable 0169
		/// <summary>
		/// Lazily builds and caches the float-taking onVideoLoadedFraction delegate.
		/// </summary>
		static Delegate GetOnVideoLoadedFraction_Lcom_velnovo_androidyoutubeplayer_core_player_YouTubePlayer_FHandler ()
		{
			if (cb_onVideoLoadedFraction_Lcom_velnovo_androidyoutubeplayer_core_player_YouTubePlayer_F == null)
				cb_onVideoLoadedFraction_Lcom_velnovo_androidyoutubeplayer_core_player_YouTubePlayer_F = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLF_V) n_OnVideoLoadedFraction_Lcom_velnovo_androidyoutubeplayer_core_player_YouTubePlayer_F);
			return cb_onVideoLoadedFraction_Lcom_velnovo_androidyoutubeplayer_core_player_YouTubePlayer_F;
		}

		/// <summary>
		/// The loaded fraction arrives as a float by value and is forwarded as received.
		/// </summary>
		static void n_OnVideoLoadedFraction_Lcom_velnovo_androidyoutubeplayer_core_player_YouTubePlayer_F (IntPtr jnienv, IntPtr native__this, IntPtr native_youTubePlayer, float loadedFraction)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Velnovo.Androidyoutubeplayer.Core.Player.Listeners.IYouTubePlayerListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var native_youTubePlayer__ = global::Java.Lang.Object.GetObject<Com.Velnovo.Androidyoutubeplayer.Core.Player.IYouTubePlayer> (native_youTubePlayer, JniHandleOwnership.DoNotTransfer);
			__this.OnVideoLoadedFraction (native_youTubePlayer__!, loadedFraction);
		}
#pragma warning restore 0169

		/// <summary>
		/// Per-instance cache for the onVideoLoadedFraction method ID.
		/// </summary>
		IntPtr id_onVideoLoadedFraction_Lcom_velnovo_androidyoutubeplayer_core_player_YouTubePlayer_F;
		/// <summary>
		/// Sends the loaded fraction to Java. The float goes into slot 1 after the player handle,
		/// matching the (player, F) order of the signature.
		/// </summary>
		public unsafe void OnVideoLoadedFraction (global::Com.Velnovo.Androidyoutubeplayer.Core.Player.IYouTubePlayer youTubePlayer, float loadedFraction)
		{
			if (id_onVideoLoadedFraction_Lcom_velnovo_androidyoutubeplayer_core_player_YouTubePlayer_F == IntPtr.Zero)
				id_onVideoLoadedFraction_Lcom_velnovo_androidyoutubeplayer_core_player_YouTubePlayer_F = JNIEnv.GetMethodID (class_ref, "onVideoLoadedFraction", "(Lcom/velnovo/androidyoutubeplayer/core/player/YouTubePlayer;F)V");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (youTubePlayer == null ? IntPtr.Zero : ((global::Java.Lang.Object) youTubePlayer).Handle);
			__args [1] = new JValue (loadedFraction);
			JNIEnv.CallVoidMethod  (Handle, id_onVideoLoadedFraction_Lcom_velnovo_androidyoutubeplayer_core_player_YouTubePlayer_F, __args);
		}

		/// <summary>
		/// Describes the Java interface and its managed invoker type. It supplies JniPeerType for
		/// java_class_ref and Validate, ManagedPeerType for ThresholdType, and the JniPeerMembers
		/// value exposed above. As a static readonly field, it is initialized before any static
		/// member of this class is first used.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/velnovo/androidyoutubeplayer/core/player/listeners/YouTubePlayerListener", typeof (IYouTubePlayerListenerInvoker));
	}
}
