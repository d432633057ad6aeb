// Stand-in for the generated binding of com/miratro/imageloader/processors/ImageProcessor (missing from this folder), which ImageRequest takes.
using System;
using Android.Runtime;
using Java.Interop;

namespace Miratro.ImageLoaderLib.Processors {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.miratro.imageloader.processors']/class[@name='ImageProcessor']"
	[global::Android.Runtime.Register ("com/miratro/imageloader/processors/ImageProcessor", DoNotGenerateAcw=true)]
	public partial class ImageProcessor : global::Java.Lang.Object {

		/// <summary>
		/// JNI lookup cache for the ImageProcessor class, built at type initialization.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/miratro/imageloader/processors/ImageProcessor", typeof (ImageProcessor));

		/// <summary>
		/// JNI handle of the class. No Java methods are bound here, so an ImageProcessor is only
		/// created from, and passed as, a Java reference.
		/// </summary>
		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Gives the Java.Lang.Object base this binding's Java class.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java ImageProcessor, and transfer says whether the wrapper takes over
		/// the reference.
		/// </summary>
		protected ImageProcessor (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
