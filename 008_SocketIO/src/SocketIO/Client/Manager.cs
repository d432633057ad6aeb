// Stand-in for the generated binding of io/socket/client/Manager and Manager$Options (missing from this folder).
using System;
using Android.Runtime;
using Java.Interop;

namespace SocketIO.Client {
	// Metadata.xml XPath class reference: path="/api/package[@name='io.socket.client']/class[@name='Manager']"
	[global::Android.Runtime.Register ("io/socket/client/Manager", DoNotGenerateAcw=true)]
	public partial class Manager : global::EngineIO.Emitter {

		/// <summary>
		/// This holds the JNI members of the Java class io/socket/client/Manager. class_ref,
		/// JniPeerMembers, ThresholdClass and ThresholdType below all read from this one instance.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("io/socket/client/Manager", typeof (Manager));

		/// <summary>
		/// The new modifier hides the base class's class_ref. Code in this assembly therefore gets
		/// the handle of Manager's own Java class rather than that of EngineIO.Emitter.
		/// </summary>
		internal static new IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType give the binding runtime Manager's Java class and
		/// managed type, which it uses when dispatching calls on this object.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// This wraps an existing Java object handle. The transfer value decides how ownership of
		/// the handle is taken. Being protected, it is not called by outside code.
		/// </summary>
		protected Manager (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath class reference: path="/api/package[@name='io.socket.client']/class[@name='Manager.Options']"
		[global::Android.Runtime.Register ("io/socket/client/Manager$Options", DoNotGenerateAcw=true)]
		public partial class Options : global::EngineIO.Client.Socket.Options {

			/// <summary>
			/// Options keeps its own members for io/socket/client/Manager$Options, separate from
			/// Manager's, and its four accessors below read from them.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("io/socket/client/Manager$Options", typeof (Options));

			internal static new IntPtr class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// This wraps an existing Java Options handle in the same way as Manager's constructor.
			/// </summary>
			protected Options (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		}
	}
}
