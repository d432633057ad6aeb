// Stand-in for the generated binding of com/miratro/imageloader/filters/ImageFilter (missing from this folder): the base of ImageFilterInvoker.
using System;
using Android.Runtime;
using Java.Interop;

namespace Miratro.ImageLoaderLib.Filters {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.miratro.imageloader.filters']/class[@name='ImageFilter']"
	[global::Android.Runtime.Register ("com/miratro/imageloader/filters/ImageFilter", DoNotGenerateAcw=true)]
	[global::Java.Interop.JavaTypeParameters (new string [] {"T"})]
	public abstract partial class ImageFilter : global::Java.Lang.Object {

		// Lookup cache for the Java ImageFilter class, shared by this abstract base and its
		// subclasses through JniPeerMembers.
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/miratro/imageloader/filters/ImageFilter", typeof (ImageFilter));

		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		// Reports the Java class that the base uses for call dispatch.
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		// Wraps an existing Java filter. Because the class is abstract, only subclasses can be
		// created.
		protected ImageFilter (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// T is erased in the Java signature, so the value arrives and leaves as Java.Lang.Object.
		// The handler named in Register lets Java calls reach a managed override.
		[Register ("filter", "(Ljava/lang/Object;)Ljava/lang/Object;", "GetFilter_Ljava_lang_Object_Handler")]
		public abstract global::Java.Lang.Object Filter (global::Java.Lang.Object unedited);
	}
}
