// Stand-in for the generated binding of app/rive/runtime/kotlin/core/StateMachine (missing from this folder).
using System;
using Android.Runtime;
using Java.Interop;

namespace App.Rive.Runtime.Kotlin.Core
{
	// Metadata.xml XPath class reference: path="/api/package[@name='app.rive.runtime.kotlin.core']/class[@name='StateMachine']"
	[global::Android.Runtime.Register ("app/rive/runtime/kotlin/core/StateMachine", DoNotGenerateAcw=true)]
	public partial class StateMachine : global::Java.Lang.Object {

		/// <summary>
		/// JNI handle of the StateMachine class, read from the member cache declared at the end.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Exposes the cache to the Java.Lang.Object base for field and method lookups.
		/// </summary>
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
		/// Wraps an existing Java StateMachine. Transfer decides whether the wrapper takes over the
		/// reference, and subclasses may call this constructor.
		/// </summary>
		protected StateMachine (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Built when the type is initialized, so it is ready before any member above runs.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("app/rive/runtime/kotlin/core/StateMachine", typeof (StateMachine));
	}
}
