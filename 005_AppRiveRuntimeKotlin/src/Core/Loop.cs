// Stand-in for the generated binding of app/rive/runtime/kotlin/core/Loop (missing from this folder).
using System;
using Android.Runtime;
using Java.Interop;

namespace App.Rive.Runtime.Kotlin.Core
{
	// Metadata.xml XPath class reference: path="/api/package[@name='app.rive.runtime.kotlin.core']/class[@name='Loop']"
	[global::Android.Runtime.Register ("app/rive/runtime/kotlin/core/Loop", DoNotGenerateAcw=true)]
	public sealed partial class Loop : global::Java.Lang.Enum {

		[Register ("ONESHOT")]
		public static global::App.Rive.Runtime.Kotlin.Core.Loop Oneshot {
			get {
				// Fetched through JNI on each read. RiveAnimationView.Play compares its loop
				// argument with this constant to decide whether to schedule a stop.
				return global::Java.Lang.Object.GetObject<global::App.Rive.Runtime.Kotlin.Core.Loop> (_members.StaticFields.GetObjectValue ("ONESHOT.Lapp/rive/runtime/kotlin/core/Loop;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("AUTO")]
		public static global::App.Rive.Runtime.Kotlin.Core.Loop Auto {
			get {
				// The default loop that the one-argument SetRiveResource passes.
				return global::Java.Lang.Object.GetObject<global::App.Rive.Runtime.Kotlin.Core.Loop> (_members.StaticFields.GetObjectValue ("AUTO.Lapp/rive/runtime/kotlin/core/Loop;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// JNI handle of the Loop class, resolved through the member cache.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType give the Java.Lang.Object base this binding's Java
		/// class and managed type.
		/// </summary>
		protected override System.IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Internal, so wrappers for Loop constants come from the static properties, not from
		/// construction outside this assembly.
		/// </summary>
		internal Loop (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// The static initializer runs at type initialization, so its position after the properties
		/// causes no problem.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("app/rive/runtime/kotlin/core/Loop", typeof (Loop));
	}
}
