// Stand-in for the generated binding of com/callenia/androidsvg/SVG (missing from this folder), which the image loader (006) takes and returns.
using System;
using Android.Runtime;
using Java.Interop;

namespace Callenia.AndroidSvg {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.callenia.androidsvg']/class[@name='SVG']"
	[global::Android.Runtime.Register ("com/callenia/androidsvg/SVG", DoNotGenerateAcw=true)]
	public partial class SVG : global::Java.Lang.Object {

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/callenia/androidsvg/SVG", typeof (SVG));

		internal static IntPtr class_ref {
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

		protected SVG (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
