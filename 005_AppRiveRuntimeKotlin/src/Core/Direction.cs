/*
 * Exposes the Java enum app/rive/runtime/kotlin/core/Direction to C#, with a static property for
 * each of its three constants and wrappers for the enum's getValue, valueOf and values members.
 * Every member resolves its Java field or method through the shared _members table by name plus
 * JNI signature. Each Java reference that comes back is wrapped with GetObject or JNIEnv.GetArray
 * under TransferLocalRef, so the wrapper takes over that local reference. No constant is cached on
 * the managed side, so each read of Auto, Backwards or Forwards makes a fresh static field lookup.
 */
using System;
using Android;
using Android.Runtime;
using Java.Interop;

namespace App.Rive.Runtime.Kotlin.Core
{
	/// <java-name>app/rive/runtime/kotlin/core/Direction</java-name>
	[global::Android.Runtime.Register ("app/rive/runtime/kotlin/core/Direction", DoNotGenerateAcw=true)]
	public sealed partial class Direction : global::Java.Lang.Enum {


		/// <summary>
		/// Each constant property reads a static field keyed by the field name joined to the JNI
		/// type descriptor, for example AUTO with Lapp/rive/runtime/kotlin/core/Direction;.
		/// </summary>
		[global::Android.Runtime.Register ("AUTO")]
		public static global::App.Rive.Runtime.Kotlin.Core.Direction Auto {
			get {
				return global::Java.Lang.Object.GetObject<global::App.Rive.Runtime.Kotlin.Core.Direction> (_members.StaticFields.GetObjectValue ("AUTO.Lapp/rive/runtime/kotlin/core/Direction;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("BACKWARDS")]
		public static global::App.Rive.Runtime.Kotlin.Core.Direction Backwards {
			get {
				return global::Java.Lang.Object.GetObject<global::App.Rive.Runtime.Kotlin.Core.Direction> (_members.StaticFields.GetObjectValue ("BACKWARDS.Lapp/rive/runtime/kotlin/core/Direction;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("FORWARDS")]
		public static global::App.Rive.Runtime.Kotlin.Core.Direction Forwards {
			get {
				return global::Java.Lang.Object.GetObject<global::App.Rive.Runtime.Kotlin.Core.Direction> (_members.StaticFields.GetObjectValue ("FORWARDS.Lapp/rive/runtime/kotlin/core/Direction;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		/// <summary>
		/// Internal access to the jclass handle held by _members.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returning the shared _members lets the base Java.Lang.Object machinery resolve members
		/// against this Java class.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType hand the base class this binding's class handle and
		/// managed type, both taken from _members.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override System.IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java Direction reference; transfer says whether this wrapper takes
		/// ownership of javaReference.
		/// </summary>
		internal Direction (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}


		/// <java-name>getValue</java-name>
		public unsafe int Value {
			[Register ("getValue", "()I", "")]
			get {
				const string __id = "getValue.()I";
				return _members.InstanceMethods.InvokeNonvirtualInt32Method (__id, this, null);
			}
		}

		/// <java-name>valueOf</java-name>
		[Register ("valueOf", "(Ljava/lang/String;)Lapp/rive/runtime/kotlin/core/Direction;", "")]
		public static unsafe global::App.Rive.Runtime.Kotlin.Core.Direction ValueOf (string p0)
		{
			// The managed name is copied into a new Java string local reference, which the finally
			// block deletes whether or not valueOf throws; the returned enum reference belongs to
			// the wrapper instead.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				var __id = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lapp/rive/runtime/kotlin/core/Direction;", __args);
				return global::Java.Lang.Object.GetObject<global::App.Rive.Runtime.Kotlin.Core.Direction> (__id.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <java-name>values</java-name>
		[Register ("values", "()[Lapp/rive/runtime/kotlin/core/Direction;", "")]
		public static unsafe global::App.Rive.Runtime.Kotlin.Core.Direction[] Values ()
		{
			// values() returns a Java array, which JNIEnv.GetArray converts to a managed
			// Direction[] while taking over the array's local reference.
			return (global::App.Rive.Runtime.Kotlin.Core.Direction[]) JNIEnv.GetArray (_members.StaticMethods.InvokeObjectMethod ("values.()[Lapp/rive/runtime/kotlin/core/Direction;", null).Handle, JniHandleOwnership.TransferLocalRef, typeof (global::App.Rive.Runtime.Kotlin.Core.Direction));
		}

		/// <summary>
		/// Peer-member table keyed by the JNI class name; every property and method above looks up
		/// its field or method through it.
		/// </summary>
		static readonly JniPeerMembers _members =  new XAPeerMembers ("app/rive/runtime/kotlin/core/Direction", typeof (Direction));
	}
}
