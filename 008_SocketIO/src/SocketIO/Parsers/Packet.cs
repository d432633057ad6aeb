// Stand-in for the generated binding of io/socket/parser/Packet (missing from this folder), which Parser.cs names.
using System;
using Android.Runtime;
using Java.Interop;

namespace SocketIO.Parsers {
	// Metadata.xml XPath class reference: path="/api/package[@name='io.socket.parser']/class[@name='Packet']"
	[global::Android.Runtime.Register ("io/socket/parser/Packet", DoNotGenerateAcw=true)]
	[global::Java.Interop.JavaTypeParameters (new string [] {"T"})]
	public partial class Packet : global::Java.Lang.Object {

		// Built once for the JNI type io/socket/parser/Packet and shared by every instance; the
		// overrides below all read from it.
		static readonly JniPeerMembers _members = new XAPeerMembers ("io/socket/parser/Packet", typeof (Packet));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		// Lets the interop layer resolve member lookups against this class's Java class handle and
		// managed type.
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		// The runtime calls this to wrap an existing Java object; transfer says who owns the
		// handle.
		protected Packet (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
