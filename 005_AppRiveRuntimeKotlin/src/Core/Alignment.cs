// Stand-in for the generated binding of app/rive/runtime/kotlin/core/Alignment (missing from this folder).
using System;
using Android.Runtime;
using Java.Interop;

namespace App.Rive.Runtime.Kotlin.Core
{
	// Metadata.xml XPath class reference: path="/api/package[@name='app.rive.runtime.kotlin.core']/class[@name='Alignment']"
	[global::Android.Runtime.Register ("app/rive/runtime/kotlin/core/Alignment", DoNotGenerateAcw=true)]
	public sealed partial class Alignment : global::Java.Lang.Enum {

		[Register ("CENTER")]
		public static global::App.Rive.Runtime.Kotlin.Core.Alignment Center {
			get {
				// Each read goes through JNI to the static CENTER field. GetObject takes over the
				// local reference and returns a managed wrapper for that constant.
				return global::Java.Lang.Object.GetObject<global::App.Rive.Runtime.Kotlin.Core.Alignment> (_members.StaticFields.GetObjectValue ("CENTER.Lapp/rive/runtime/kotlin/core/Alignment;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// JNI handle of the Alignment class, taken from the shared member cache.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override System.IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Internal, so only this assembly's binding code creates wrappers. Code elsewhere gets
		/// Alignment values from static properties such as Center.
		/// </summary>
		internal Alignment (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Declared last, yet static field initializers run when the type is initialized, before
		/// any property above can use _members.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("app/rive/runtime/kotlin/core/Alignment", typeof (Alignment));
	}
}
