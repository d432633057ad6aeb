// Stand-in for the generated binding of io/socket/engineio/client/Transport$Options (missing from this folder): the base of Socket.Options.
using System;
using Android.Runtime;
using Java.Interop;

namespace EngineIO.Client.Transport {
	// Metadata.xml XPath class reference: path="/api/package[@name='io.socket.engineio.client']/class[@name='Transport.Options']"
	[global::Android.Runtime.Register ("io/socket/engineio/client/Transport$Options", DoNotGenerateAcw=true)]
	public partial class Options : global::Java.Lang.Object {

		/// <summary>
		/// Member lookups for Transport$Options, keyed by "name.signature" as in the path field
		/// below.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("io/socket/engineio/client/Transport$Options", typeof (Options));

		internal static nint class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override nint ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java Transport$Options, and transfer decides who owns the reference.
		/// </summary>
		protected Options (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[global::Android.Runtime.Register ("path")]
		public string Path {
			get {
				// Reads the Java field through JNI on every get. GetString converts the value and
				// releases the local reference, so nothing is cached in managed code.
				return JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("path.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				// The Java field keeps its own reference to the string, so the temporary local
				// reference is deleted in finally once SetValue returns or throws.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					_members.InstanceFields.SetValue ("path.Ljava/lang/String;", this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}
	}
}
