/*
 * Gives managed code access, through JNI, to a Java class and the four Java enums nested in it:
 * quality levels, playback rates, player errors and player states. Each type keeps its own static
 * JniPeerMembers table, keyed by its JNI class name. Every constant, valueOf call and values call
 * goes through that table into the Java runtime, so no enum value is stored on the managed side. A
 * constant property reads its Java static field on each access and wraps the result with
 * GetObject. ValueOf finds one constant by its exact Java name, and Values returns all of them as
 * a managed array.
 */
using System;

namespace Com.Velnovo.Androidyoutubeplayer.Core.Player {


	/// <summary>
	///  Contains constants related to the embedded Player.
	///  
	///  <para> See the official Javascript docs for more info: https://developers.google.com/youtube/iframe_api_reference#Loading_a_Video_Player </para>
	/// </summary>
	// Metadata.xml XPath class reference: path="/api/package[@name='com.velnovo.androidyoutubeplayer.core.player']/class[@name='PlayerConstants']"
	[global::Android.Runtime.Register ("com/velnovo/androidyoutubeplayer/core/player/PlayerConstants", DoNotGenerateAcw=true)]
	public sealed class PlayerConstants : global::Java.Lang.Object {

		/// <summary>
		/// Ties this managed type to the Java class named by the JNI path. Every field read, method
		/// call and constructor call of PlayerConstants is resolved through this table, so the
		/// string must match the Java class name exactly or nothing in this class can be looked up.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/velnovo/androidyoutubeplayer/core/player/PlayerConstants", typeof (PlayerConstants));
		/// <summary>
		/// Hides the inherited class_ref and returns the JNI class handle of PlayerConstants
		/// itself, so internal code asking this type for its jclass gets this class rather than
		/// java/lang/Object.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Gives the Java.Lang.Object base this type's member table, so base-class code that needs
		/// the peer members works with the PlayerConstants Java class.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType report this binding's Java class handle and managed
		/// type to the base class. Both are read from the same _members table, so they always
		/// describe the same class pair.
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
		/// Wraps an existing Java object instead of creating one, and transfer says who owns the
		/// incoming reference. GetObject needs this form whenever it turns a raw JNI handle into a
		/// PlayerConstants.
		/// </summary>
		internal PlayerConstants (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.velnovo.androidyoutubeplayer.core.player']/class[@name='PlayerConstants']/constructor[@name='PlayerConstants' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe PlayerConstants ()
			: base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// The base call passes IntPtr.Zero with DoNotTransfer, so Handle is normally still
			// zero here. A non-zero handle means a Java object is already attached to this
			// instance, and the constructor returns without creating another one.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			global::Java.Interop.JniObjectReference o;
			// Starts creating the Java object from the no-argument, void-returning constructor
			// signature ()V, using the runtime type of this. The result is a local JNI reference.
			o = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
			// TransferLocalRef hands the local reference to the wrapper, which then owns it, so it
			// must not be released separately. The handle is set before FinishCreateInstance runs
			// because that call receives this and works with its Java reference.
			SetHandle (o.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			// Completes creation with the same ()V signature and null argument list that were used
			// to start it.
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

	/// <summary>
	/// Managed view of the Java enum PlayerConstants$PlaybackQuality. The $ in the JNI name is how
	/// Java names a class nested in PlayerConstants. It exposes eight constants and has no public
	/// constructor, so callers get instances through the constant properties, ValueOf and Values.
	/// </summary>
	[global::Android.Runtime.Register ("com/velnovo/androidyoutubeplayer/core/player/PlayerConstants$PlaybackQuality", DoNotGenerateAcw=true)]
	public sealed class PlaybackQuality : global::Java.Lang.Enum {

		/// <summary>
		/// Reads the Java static field on every access. The key is the field name, a dot, and the
		/// field's JNI type descriptor, here DEFAULT followed by L…PlaybackQuality;. GetObject
		/// wraps the returned local reference, and TransferLocalRef lets it take over that
		/// reference.
		/// </summary>
		[global::Android.Runtime.Register ("DEFAULT")]
		public static global::Com.Velnovo.Androidyoutubeplayer.Core.Player.PlayerConstants.PlaybackQuality Default => global::Java.Lang.Object.GetObject<global::Com.Velnovo.Androidyoutubeplayer.Core.Player.PlayerConstants.PlaybackQuality> (_members.StaticFields.GetObjectValue ("DEFAULT.Lcom/velnovo/androidyoutubeplayer/core/player/PlayerConstants$PlaybackQuality;").Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef)!;

		/// <summary>
		/// The trailing ! only tells the compiler to treat the result as non-null and adds no
		/// runtime check. Managed names drop the underscores and use mixed case, so property Hd1080
		/// reads field HD1080.
		/// </summary>
		[global::Android.Runtime.Register ("HD1080")]
		public static global::Com.Velnovo.Androidyoutubeplayer.Core.Player.PlayerConstants.PlaybackQuality Hd1080 => global::Java.Lang.Object.GetObject<global::Com.Velnovo.Androidyoutubeplayer.Core.Player.PlayerConstants.PlaybackQuality> (_members.StaticFields.GetObjectValue ("HD1080.Lcom/velnovo/androidyoutubeplayer/core/player/PlayerConstants$PlaybackQuality;").Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef)!;

		[global::Android.Runtime.Register ("HD720")]
		public static global::Com.Velnovo.Androidyoutubeplayer.Core.Player.PlayerConstants.PlaybackQuality Hd720 => global::Java.Lang.Object.GetObject<global::Com.Velnovo.Androidyoutubeplayer.Core.Player.PlayerConstants.PlaybackQuality> (_members.StaticFields.GetObjectValue ("HD720.Lcom/velnovo/androidyoutubeplayer/core/player/PlayerConstants$PlaybackQuality;").Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef)!;

		/// <summary>
		/// Field HIGH_RES becomes property HighRes. ValueOf needs the Java spelling "HIGH_RES", not
		/// the property name.
		/// </summary>
		[global::Android.Runtime.Register ("HIGH_RES")]
		public static global::Com.Velnovo.Androidyoutubeplayer.Core.Player.PlayerConstants.PlaybackQuality HighRes => global::Java.Lang.Object.GetObject<global::Com.Velnovo.Androidyoutubeplayer.Core.Player.PlayerConstants.PlaybackQuality> (_members.StaticFields.GetObjectValue ("HIGH_RES.Lcom/velnovo/androidyoutubeplayer/core/player/PlayerConstants$PlaybackQuality;").Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef)!;

		[global::Android.Runtime.Register ("LARGE")]
		public static global::Com.Velnovo.Androidyoutubeplayer.Core.Player.PlayerConstants.PlaybackQuality Large => global::Java.Lang.Object.GetObject<global::Com.Velnovo.Androidyoutubeplayer.Core.Player.PlayerConstants.PlaybackQuality> (_members.StaticFields.GetObjectValue ("LARGE.Lcom/velnovo/androidyoutubeplayer/core/player/PlayerConstants$PlaybackQuality;").Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef)!;

		[global::Android.Runtime.Register ("MEDIUM")]
		public static global::Com.Velnovo.Androidyoutubeplayer.Core.Player.PlayerConstants.PlaybackQuality Medium => global::Java.Lang.Object.GetObject<global::Com.Velnovo.Androidyoutubeplayer.Core.Player.PlayerConstants.PlaybackQuality> (_members.StaticFields.GetObjectValue ("MEDIUM.Lcom/velnovo/androidyoutubeplayer/core/player/PlayerConstants$PlaybackQuality;").Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef)!;

		[global::Android.Runtime.Register ("SMALL")]
		public static global::Com.Velnovo.Androidyoutubeplayer.Core.Player.PlayerConstants.PlaybackQuality Small => global::Java.Lang.Object.GetObject<global::Com.Velnovo.Androidyoutubeplayer.Core.Player.PlayerConstants.PlaybackQuality> (_members.StaticFields.GetObjectValue ("SMALL.Lcom/velnovo/androidyoutubeplayer/core/player/PlayerConstants$PlaybackQuality;").Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef)!;

		/// <summary>
		/// UNKNOWN and DEFAULT are separate Java constants, and nothing in this class maps one to
		/// the other.
		/// </summary>
		[global::Android.Runtime.Register ("UNKNOWN")]
		public static global::Com.Velnovo.Androidyoutubeplayer.Core.Player.PlayerConstants.PlaybackQuality Unknown => global::Java.Lang.Object.GetObject<global::Com.Velnovo.Androidyoutubeplayer.Core.Player.PlayerConstants.PlaybackQuality> (_members.StaticFields.GetObjectValue ("UNKNOWN.Lcom/velnovo/androidyoutubeplayer/core/player/PlayerConstants$PlaybackQuality;").Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef)!;

		/// <summary>
		/// Per-class member table for the nested enum. Inside PlaybackQuality it hides the outer
		/// PlayerConstants._members, so every lookup here, including the constant properties
		/// declared above it, uses the PlaybackQuality Java class. The static initialiser runs
		/// before any property can read this field, so its place below them in the text does not
		/// matter.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/velnovo/androidyoutubeplayer/core/player/PlayerConstants$PlaybackQuality", typeof (PlaybackQuality));
		/// <summary>
		/// Returns the jclass of PlayerConstants$PlaybackQuality, not the jclass of the outer
		/// class.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Gives the Java.Lang.Enum base this enum's own table instead of the outer class's table.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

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
		/// GetObject uses this constructor when it needs a wrapper for a Java PlaybackQuality
		/// reference, as the constant properties, ValueOf and Values all do. transfer decides
		/// ownership of the incoming reference.
		/// </summary>
		internal PlaybackQuality (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.velnovo.androidyoutubeplayer.core.player']/class[@name='PlayerConstants.PlaybackQuality']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("valueOf", "(Ljava/lang/String;)Lcom/velnovo/androidyoutubeplayer/core/player/PlayerConstants$PlaybackQuality;", "")]
		public static unsafe global::Com.Velnovo.Androidyoutubeplayer.Core.Player.PlayerConstants.PlaybackQuality ValueOf (string? value)
		{
			// Turns the managed name into a Java string local reference. It is created before the
			// try so that the finally block can release it whether the Java call returns or
			// throws.
			IntPtr native_value = global::Android.Runtime.JNIEnv.NewString (value);
			try {
				// One stack slot holds the single String argument that the JNI signature declares.
				// Stack memory ends with the method, so the slot needs no freeing.
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_value);
				// Java's valueOf matches only the exact constant name. "HD720" gives the same
				// constant as Hd720, while "Hd720" or "hd720" match no constant, and valueOf
				// throws instead of returning.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/velnovo/androidyoutubeplayer/core/player/PlayerConstants$PlaybackQuality;", __args);
				// The result's local reference goes to GetObject under TransferLocalRef, so this
				// method must not delete it.
				return global::Java.Lang.Object.GetObject<global::Com.Velnovo.Androidyoutubeplayer.Core.Player.PlayerConstants.PlaybackQuality> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef)!;
			} finally {
				// Releases only the argument string, because the result reference has already been
				// transferred.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.velnovo.androidyoutubeplayer.core.player']/class[@name='PlayerConstants.PlaybackQuality']/method[@name='values' and count(parameter)=0]"
		[global::Android.Runtime.Register ("values", "()[Lcom/velnovo/androidyoutubeplayer/core/player/PlayerConstants$PlaybackQuality;", "")]
		public static unsafe global::Com.Velnovo.Androidyoutubeplayer.Core.Player.PlayerConstants.PlaybackQuality[] Values ()
		{
			// The id joins the Java method name and its JNI signature with a dot. ()[L…; means no
			// parameters and an array of PlaybackQuality as the return value.
			const string __id = "values.()[Lcom/velnovo/androidyoutubeplayer/core/player/PlayerConstants$PlaybackQuality;";
			try {
				// Passes null as the argument list because values takes no parameters.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				// GetArray builds a managed PlaybackQuality array with one wrapper per element of
				// the Java array, and TransferLocalRef lets it take over the array's local
				// reference.
				return (global::Com.Velnovo.Androidyoutubeplayer.Core.Player.PlayerConstants.PlaybackQuality[]) global::Android.Runtime.JNIEnv.GetArray (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef, typeof (global::Com.Velnovo.Androidyoutubeplayer.Core.Player.PlayerConstants.PlaybackQuality));
			} finally {
			}
		}
	}


	/// <summary>
	/// Managed view of the Java enum PlayerConstants$PlaybackRate. It has the same layout as
	/// PlaybackQuality: constants read from Java static fields, ValueOf by Java name, and Values
	/// for the whole set.
	/// </summary>
	[global::Android.Runtime.Register ("com/velnovo/androidyoutubeplayer/core/player/PlayerConstants$PlaybackRate", DoNotGenerateAcw=true)]
	public sealed class PlaybackRate : global::Java.Lang.Enum {

		/// <summary>
		/// Field RATE_0_25 becomes property Rate025 because the managed name drops every
		/// underscore. Code that calls ValueOf must still pass "RATE_0_25".
		/// </summary>
		[global::Android.Runtime.Register ("RATE_0_25")]
		public static global::Com.Velnovo.Androidyoutubeplayer.Core.Player.PlayerConstants.PlaybackRate Rate025 => global::Java.Lang.Object.GetObject<global::Com.Velnovo.Androidyoutubeplayer.Core.Player.PlayerConstants.PlaybackRate> (_members.StaticFields.GetObjectValue ("RATE_0_25.Lcom/velnovo/androidyoutubeplayer/core/player/PlayerConstants$PlaybackRate;").Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef)!;

		[global::Android.Runtime.Register ("RATE_0_5")]
		public static global::Com.Velnovo.Androidyoutubeplayer.Core.Player.PlayerConstants.PlaybackRate Rate05 => global::Java.Lang.Object.GetObject<global::Com.Velnovo.Androidyoutubeplayer.Core.Player.PlayerConstants.PlaybackRate> (_members.StaticFields.GetObjectValue ("RATE_0_5.Lcom/velnovo/androidyoutubeplayer/core/player/PlayerConstants$PlaybackRate;").Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef)!;

		/// <summary>
		/// Like every constant here, Rate1 returns a wrapper for the single Java enum object stored
		/// in field RATE_1, so two reads refer to the same Java constant.
		/// </summary>
		[global::Android.Runtime.Register ("RATE_1")]
		public static global::Com.Velnovo.Androidyoutubeplayer.Core.Player.PlayerConstants.PlaybackRate Rate1 => global::Java.Lang.Object.GetObject<global::Com.Velnovo.Androidyoutubeplayer.Core.Player.PlayerConstants.PlaybackRate> (_members.StaticFields.GetObjectValue ("RATE_1.Lcom/velnovo/androidyoutubeplayer/core/player/PlayerConstants$PlaybackRate;").Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef)!;

		[global::Android.Runtime.Register ("RATE_1_5")]
		public static global::Com.Velnovo.Androidyoutubeplayer.Core.Player.PlayerConstants.PlaybackRate Rate15 => global::Java.Lang.Object.GetObject<global::Com.Velnovo.Androidyoutubeplayer.Core.Player.PlayerConstants.PlaybackRate> (_members.StaticFields.GetObjectValue ("RATE_1_5.Lcom/velnovo/androidyoutubeplayer/core/player/PlayerConstants$PlaybackRate;").Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef)!;

		[global::Android.Runtime.Register ("RATE_2")]
		public static global::Com.Velnovo.Androidyoutubeplayer.Core.Player.PlayerConstants.PlaybackRate Rate2 => global::Java.Lang.Object.GetObject<global::Com.Velnovo.Androidyoutubeplayer.Core.Player.PlayerConstants.PlaybackRate> (_members.StaticFields.GetObjectValue ("RATE_2.Lcom/velnovo/androidyoutubeplayer/core/player/PlayerConstants$PlaybackRate;").Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef)!;

		/// <summary>
		/// This UNKNOWN belongs to PlaybackRate alone. The other three enums each have an UNKNOWN
		/// with the same field name, but those constants have a different type and are separate
		/// Java objects.
		/// </summary>
		[global::Android.Runtime.Register ("UNKNOWN")]
		public static global::Com.Velnovo.Androidyoutubeplayer.Core.Player.PlayerConstants.PlaybackRate Unknown => global::Java.Lang.Object.GetObject<global::Com.Velnovo.Androidyoutubeplayer.Core.Player.PlayerConstants.PlaybackRate> (_members.StaticFields.GetObjectValue ("UNKNOWN.Lcom/velnovo/androidyoutubeplayer/core/player/PlayerConstants$PlaybackRate;").Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef)!;

		/// <summary>
		/// Resolves against PlayerConstants$PlaybackRate. A wrong name here would break only this
		/// class, because each nested enum resolves through its own table.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/velnovo/androidyoutubeplayer/core/player/PlayerConstants$PlaybackRate", typeof (PlaybackRate));
		/// <summary>
		/// Returns the PlaybackRate jclass for internal callers.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Gives the enum base this class's table, so base-class code works with the PlaybackRate
		/// Java class.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Both threshold values come from _members and name PlaybackRate.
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
		/// Wraps an existing Java PlaybackRate reference. GetObject calls it for the constants and
		/// for the results of ValueOf and Values.
		/// </summary>
		internal PlaybackRate (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.velnovo.androidyoutubeplayer.core.player']/class[@name='PlayerConstants.PlaybackRate']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("valueOf", "(Ljava/lang/String;)Lcom/velnovo/androidyoutubeplayer/core/player/PlayerConstants$PlaybackRate;", "")]
		public static unsafe global::Com.Velnovo.Androidyoutubeplayer.Core.Player.PlayerConstants.PlaybackRate ValueOf (string? value)
		{
			// The Java string is created outside the try, so it exists before the finally block
			// can delete it.
			IntPtr native_value = global::Android.Runtime.JNIEnv.NewString (value);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_value);
				// ValueOf("RATE_1") returns the same Java constant as Rate1, but ValueOf("Rate1")
				// matches nothing, because only Java field names are accepted.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/velnovo/androidyoutubeplayer/core/player/PlayerConstants$PlaybackRate;", __args);
				// The wrapper takes over the result reference through TransferLocalRef.
				return global::Java.Lang.Object.GetObject<global::Com.Velnovo.Androidyoutubeplayer.Core.Player.PlayerConstants.PlaybackRate> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef)!;
			} finally {
				// Runs on both the normal and the exception path, so the argument string's local
				// reference is released either way.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.velnovo.androidyoutubeplayer.core.player']/class[@name='PlayerConstants.PlaybackRate']/method[@name='values' and count(parameter)=0]"
		[global::Android.Runtime.Register ("values", "()[Lcom/velnovo/androidyoutubeplayer/core/player/PlayerConstants$PlaybackRate;", "")]
		public static unsafe global::Com.Velnovo.Androidyoutubeplayer.Core.Player.PlayerConstants.PlaybackRate[] Values ()
		{
			// Method name and JNI signature joined by a dot. The signature has no parameters and
			// returns an array of PlaybackRate.
			const string __id = "values.()[Lcom/velnovo/androidyoutubeplayer/core/player/PlayerConstants$PlaybackRate;";
			try {
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				// Converts the Java array into a managed PlaybackRate array and hands over the
				// array reference through TransferLocalRef.
				return (global::Com.Velnovo.Androidyoutubeplayer.Core.Player.PlayerConstants.PlaybackRate[]) global::Android.Runtime.JNIEnv.GetArray (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef, typeof (global::Com.Velnovo.Androidyoutubeplayer.Core.Player.PlayerConstants.PlaybackRate));
			} finally {
			}
		}
	}


	/// <summary>
	/// Managed view of the Java enum PlayerConstants$PlayerError. It exposes five constants and is
	/// bound the same way as the other nested enums.
	/// </summary>
	[global::Android.Runtime.Register ("com/velnovo/androidyoutubeplayer/core/player/PlayerConstants$PlayerError", DoNotGenerateAcw=true)]
	public sealed class PlayerError : global::Java.Lang.Enum {

		/// <summary>
		/// HTML_5_PLAYER becomes Html5Player: the digit stays and the underscores are dropped.
		/// </summary>
		[global::Android.Runtime.Register ("HTML_5_PLAYER")]
		public static global::Com.Velnovo.Androidyoutubeplayer.Core.Player.PlayerConstants.PlayerError Html5Player => global::Java.Lang.Object.GetObject<global::Com.Velnovo.Androidyoutubeplayer.Core.Player.PlayerConstants.PlayerError> (_members.StaticFields.GetObjectValue ("HTML_5_PLAYER.Lcom/velnovo/androidyoutubeplayer/core/player/PlayerConstants$PlayerError;").Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef)!;

		[global::Android.Runtime.Register ("INVALID_PARAMETER_IN_REQUEST")]
		public static global::Com.Velnovo.Androidyoutubeplayer.Core.Player.PlayerConstants.PlayerError InvalidParameterInRequest => global::Java.Lang.Object.GetObject<global::Com.Velnovo.Androidyoutubeplayer.Core.Player.PlayerConstants.PlayerError> (_members.StaticFields.GetObjectValue ("INVALID_PARAMETER_IN_REQUEST.Lcom/velnovo/androidyoutubeplayer/core/player/PlayerConstants$PlayerError;").Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef)!;

		[global::Android.Runtime.Register ("UNKNOWN")]
		public static global::Com.Velnovo.Androidyoutubeplayer.Core.Player.PlayerConstants.PlayerError Unknown => global::Java.Lang.Object.GetObject<global::Com.Velnovo.Androidyoutubeplayer.Core.Player.PlayerConstants.PlayerError> (_members.StaticFields.GetObjectValue ("UNKNOWN.Lcom/velnovo/androidyoutubeplayer/core/player/PlayerConstants$PlayerError;").Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef)!;

		[global::Android.Runtime.Register ("VIDEO_NOT_FOUND")]
		public static global::Com.Velnovo.Androidyoutubeplayer.Core.Player.PlayerConstants.PlayerError VideoNotFound => global::Java.Lang.Object.GetObject<global::Com.Velnovo.Androidyoutubeplayer.Core.Player.PlayerConstants.PlayerError> (_members.StaticFields.GetObjectValue ("VIDEO_NOT_FOUND.Lcom/velnovo/androidyoutubeplayer/core/player/PlayerConstants$PlayerError;").Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef)!;

		/// <summary>
		/// Even for this long name, the key is still the field name and the JNI descriptor joined
		/// by one dot. The whole string must match the Java field exactly for the lookup to
		/// succeed.
		/// </summary>
		[global::Android.Runtime.Register ("VIDEO_NOT_PLAYABLE_IN_EMBEDDED_PLAYER")]
		public static global::Com.Velnovo.Androidyoutubeplayer.Core.Player.PlayerConstants.PlayerError VideoNotPlayableInEmbeddedPlayer => global::Java.Lang.Object.GetObject<global::Com.Velnovo.Androidyoutubeplayer.Core.Player.PlayerConstants.PlayerError> (_members.StaticFields.GetObjectValue ("VIDEO_NOT_PLAYABLE_IN_EMBEDDED_PLAYER.Lcom/velnovo/androidyoutubeplayer/core/player/PlayerConstants$PlayerError;").Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef)!;

		/// <summary>
		/// Member table for PlayerConstants$PlayerError, separate from the tables of the outer
		/// class and the other enums.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/velnovo/androidyoutubeplayer/core/player/PlayerConstants$PlayerError", typeof (PlayerError));
		/// <summary>
		/// Returns the PlayerError jclass.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Gives the enum base the PlayerError table.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Threshold values for PlayerError, taken from _members.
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
		/// GetObject uses this constructor when it wraps a Java PlayerError reference.
		/// </summary>
		internal PlayerError (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.velnovo.androidyoutubeplayer.core.player']/class[@name='PlayerConstants.PlayerError']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("valueOf", "(Ljava/lang/String;)Lcom/velnovo/androidyoutubeplayer/core/player/PlayerConstants$PlayerError;", "")]
		public static unsafe global::Com.Velnovo.Androidyoutubeplayer.Core.Player.PlayerConstants.PlayerError ValueOf (string? value)
		{
			// Creates the argument string before the try so the finally block can always release
			// it.
			IntPtr native_value = global::Android.Runtime.JNIEnv.NewString (value);
			try {
				// One slot for the single String parameter.
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_value);
				// An unknown or misspelled name such as "VideoNotFound" makes Java's valueOf
				// throw. The exact Java name "VIDEO_NOT_FOUND" returns the VideoNotFound constant.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/velnovo/androidyoutubeplayer/core/player/PlayerConstants$PlayerError;", __args);
				return global::Java.Lang.Object.GetObject<global::Com.Velnovo.Androidyoutubeplayer.Core.Player.PlayerConstants.PlayerError> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef)!;
			} finally {
				// Deletes only the argument string's local reference.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.velnovo.androidyoutubeplayer.core.player']/class[@name='PlayerConstants.PlayerError']/method[@name='values' and count(parameter)=0]"
		[global::Android.Runtime.Register ("values", "()[Lcom/velnovo/androidyoutubeplayer/core/player/PlayerConstants$PlayerError;", "")]
		public static unsafe global::Com.Velnovo.Androidyoutubeplayer.Core.Player.PlayerConstants.PlayerError[] Values ()
		{
			// Id for the static values method, which takes no parameters and returns a PlayerError
			// array.
			const string __id = "values.()[Lcom/velnovo/androidyoutubeplayer/core/player/PlayerConstants$PlayerError;";
			try {
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				// Builds the managed PlayerError array from the Java array and hands over its
				// reference.
				return (global::Com.Velnovo.Androidyoutubeplayer.Core.Player.PlayerConstants.PlayerError[]) global::Android.Runtime.JNIEnv.GetArray (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef, typeof (global::Com.Velnovo.Androidyoutubeplayer.Core.Player.PlayerConstants.PlayerError));
			} finally {
			}
		}
	}


	/// <summary>
	/// Managed view of the Java enum PlayerConstants$PlayerState, which exposes seven constants.
	/// The properties here are listed alphabetically, so their order says nothing about the Java
	/// declaration order or ordinals.
	/// </summary>
	[global::Android.Runtime.Register ("com/velnovo/androidyoutubeplayer/core/player/PlayerConstants$PlayerState", DoNotGenerateAcw=true)]
	public sealed class PlayerState : global::Java.Lang.Enum {

		/// <summary>
		/// Reads field BUFFERING of type PlayerState on each access and wraps it with GetObject.
		/// </summary>
		[global::Android.Runtime.Register ("BUFFERING")]
		public static global::Com.Velnovo.Androidyoutubeplayer.Core.Player.PlayerConstants.PlayerState Buffering => global::Java.Lang.Object.GetObject<global::Com.Velnovo.Androidyoutubeplayer.Core.Player.PlayerConstants.PlayerState> (_members.StaticFields.GetObjectValue ("BUFFERING.Lcom/velnovo/androidyoutubeplayer/core/player/PlayerConstants$PlayerState;").Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef)!;

		[global::Android.Runtime.Register ("ENDED")]
		public static global::Com.Velnovo.Androidyoutubeplayer.Core.Player.PlayerConstants.PlayerState Ended => global::Java.Lang.Object.GetObject<global::Com.Velnovo.Androidyoutubeplayer.Core.Player.PlayerConstants.PlayerState> (_members.StaticFields.GetObjectValue ("ENDED.Lcom/velnovo/androidyoutubeplayer/core/player/PlayerConstants$PlayerState;").Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef)!;

		[global::Android.Runtime.Register ("PAUSED")]
		public static global::Com.Velnovo.Androidyoutubeplayer.Core.Player.PlayerConstants.PlayerState Paused => global::Java.Lang.Object.GetObject<global::Com.Velnovo.Androidyoutubeplayer.Core.Player.PlayerConstants.PlayerState> (_members.StaticFields.GetObjectValue ("PAUSED.Lcom/velnovo/androidyoutubeplayer/core/player/PlayerConstants$PlayerState;").Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef)!;

		[global::Android.Runtime.Register ("PLAYING")]
		public static global::Com.Velnovo.Androidyoutubeplayer.Core.Player.PlayerConstants.PlayerState Playing => global::Java.Lang.Object.GetObject<global::Com.Velnovo.Androidyoutubeplayer.Core.Player.PlayerConstants.PlayerState> (_members.StaticFields.GetObjectValue ("PLAYING.Lcom/velnovo/androidyoutubeplayer/core/player/PlayerConstants$PlayerState;").Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef)!;

		[global::Android.Runtime.Register ("UNKNOWN")]
		public static global::Com.Velnovo.Androidyoutubeplayer.Core.Player.PlayerConstants.PlayerState Unknown => global::Java.Lang.Object.GetObject<global::Com.Velnovo.Androidyoutubeplayer.Core.Player.PlayerConstants.PlayerState> (_members.StaticFields.GetObjectValue ("UNKNOWN.Lcom/velnovo/androidyoutubeplayer/core/player/PlayerConstants$PlayerState;").Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef)!;

		[global::Android.Runtime.Register ("UNSTARTED")]
		public static global::Com.Velnovo.Androidyoutubeplayer.Core.Player.PlayerConstants.PlayerState Unstarted => global::Java.Lang.Object.GetObject<global::Com.Velnovo.Androidyoutubeplayer.Core.Player.PlayerConstants.PlayerState> (_members.StaticFields.GetObjectValue ("UNSTARTED.Lcom/velnovo/androidyoutubeplayer/core/player/PlayerConstants$PlayerState;").Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef)!;

		/// <summary>
		/// VIDEO_CUED becomes VideoCued; ValueOf still expects "VIDEO_CUED".
		/// </summary>
		[global::Android.Runtime.Register ("VIDEO_CUED")]
		public static global::Com.Velnovo.Androidyoutubeplayer.Core.Player.PlayerConstants.PlayerState VideoCued => global::Java.Lang.Object.GetObject<global::Com.Velnovo.Androidyoutubeplayer.Core.Player.PlayerConstants.PlayerState> (_members.StaticFields.GetObjectValue ("VIDEO_CUED.Lcom/velnovo/androidyoutubeplayer/core/player/PlayerConstants$PlayerState;").Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef)!;

		/// <summary>
		/// Member table for PlayerConstants$PlayerState, used by every constant, ValueOf and Values
		/// in this class.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/velnovo/androidyoutubeplayer/core/player/PlayerConstants$PlayerState", typeof (PlayerState));
		/// <summary>
		/// Returns the PlayerState jclass.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Gives the enum base the PlayerState table.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Threshold values for PlayerState, both taken from _members.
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
		/// Wraps an existing Java PlayerState reference for GetObject.
		/// </summary>
		internal PlayerState (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.velnovo.androidyoutubeplayer.core.player']/class[@name='PlayerConstants.PlayerState']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("valueOf", "(Ljava/lang/String;)Lcom/velnovo/androidyoutubeplayer/core/player/PlayerConstants$PlayerState;", "")]
		public static unsafe global::Com.Velnovo.Androidyoutubeplayer.Core.Player.PlayerConstants.PlayerState ValueOf (string? value)
		{
			// Creates the Java string for the name before the try, so the finally block can
			// release it.
			IntPtr native_value = global::Android.Runtime.JNIEnv.NewString (value);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_value);
				// Calls Java's static valueOf. "PLAYING" returns the Playing constant, while
				// "Playing" has no exact match, and valueOf throws.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/velnovo/androidyoutubeplayer/core/player/PlayerConstants$PlayerState;", __args);
				// The result reference is handed to the wrapper through TransferLocalRef.
				return global::Java.Lang.Object.GetObject<global::Com.Velnovo.Androidyoutubeplayer.Core.Player.PlayerConstants.PlayerState> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef)!;
			} finally {
				// Releases the argument string on both the normal and the exception path.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.velnovo.androidyoutubeplayer.core.player']/class[@name='PlayerConstants.PlayerState']/method[@name='values' and count(parameter)=0]"
		[global::Android.Runtime.Register ("values", "()[Lcom/velnovo/androidyoutubeplayer/core/player/PlayerConstants$PlayerState;", "")]
		public static unsafe global::Com.Velnovo.Androidyoutubeplayer.Core.Player.PlayerConstants.PlayerState[] Values ()
		{
			// Id for values(): no parameters, returning a PlayerState array.
			const string __id = "values.()[Lcom/velnovo/androidyoutubeplayer/core/player/PlayerConstants$PlayerState;";
			try {
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				// GetArray returns a managed PlayerState array with one wrapper per element of the
				// Java array, and TransferLocalRef hands over the array's local reference.
				return (global::Com.Velnovo.Androidyoutubeplayer.Core.Player.PlayerConstants.PlayerState[]) global::Android.Runtime.JNIEnv.GetArray (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef, typeof (global::Com.Velnovo.Androidyoutubeplayer.Core.Player.PlayerConstants.PlayerState));
			} finally {
			}
		}
	}
	}
}
