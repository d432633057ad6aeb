/*
 * Lets managed code call the abstract filter method of a Java ImageFilter object through JNI,
 * converting the argument and result between managed and Java objects.
 */
using System;
using Java.Interop;

using Android.Runtime;

using Android.Graphics;

namespace Miratro.ImageLoaderLib.Filters
{
	[global::Android.Runtime.Register ("com/miratro/imageloader/filters/ImageFilter", DoNotGenerateAcw=true)]
	internal class ImageFilterInvoker : ImageFilter {

		/// <summary>
		/// Method lookups resolve against this Java class name, so it must match the Register
		/// attribute above.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/miratro/imageloader/filters/ImageFilter", typeof (ImageFilterInvoker));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		public ImageFilterInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		[global::Android.Runtime.Register ("filter", "(Ljava/lang/Object;)Ljava/lang/Object;", "GetFilter_Ljava_lang_Object_Handler")]
		public override unsafe global::Java.Lang.Object Filter (global::Java.Lang.Object unedited)
		{
			const string __id = "filter.(Ljava/lang/Object;)Ljava/lang/Object;";
			// The argument travels as a fresh local JNI reference, which the finally block deletes
			// whether the call returns or throws.
			var native_unedited = JNIEnv.ToLocalJniHandle (unedited);
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_unedited);
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
				// TransferLocalRef gives the returned local reference to the wrapper, so it is not
				// deleted here.
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_unedited);
				// Keeps the argument reachable until the Java call has finished with its handle.
				GC.KeepAlive (unedited);
			}
		}
	}
}

internal delegate IntPtr _JniMarshal_PPFFFFJ_L (IntPtr jnienv, IntPtr klass, float p0, float p1, float p2, float p3, long p4);
