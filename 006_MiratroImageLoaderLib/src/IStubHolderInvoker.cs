/*
 * Wraps a Java object that implements the StubHolder interface so managed code can call it through
 * IStubHolder, and lets Java call managed implementations of the same two methods. Outgoing calls
 * look up method IDs on the wrapped object's own runtime class, invoke the method, and wrap the
 * returned Drawable. That runtime class is held as a global reference created in the constructor
 * and released in Dispose. Incoming calls enter through the static n_ callbacks, which find the
 * managed peer and forward the Context. A handle that is not an instance of StubHolder is rejected
 * before the base constructor adopts it.
 */
using System;
using Android.Graphics.Drawables;
using Android.Content;
using Android.Runtime;
using Java.Interop;

namespace Miratro.ImageLoaderLib
{
	[global::Android.Runtime.Register("com/miratro/imageloader/StubHolder", DoNotGenerateAcw=true)]
	internal class IStubHolderInvoker : global::Java.Lang.Object, global::Miratro.ImageLoaderLib.IStubHolder {
		/// <summary>
		/// Peer members are keyed to the interface's JNI name, so java_class_ref is the StubHolder
		/// interface class and is what Validate checks against.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/miratro/imageloader/StubHolder", typeof (IStubHolderInvoker));

		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Unlike java_class_ref, this returns the concrete class of the wrapped object, which is
		/// zero before the constructor body runs and after Dispose.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		IntPtr class_ref;

		public static global::Miratro.ImageLoaderLib.IStubHolder? GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Miratro.ImageLoaderLib.IStubHolder> (handle, transfer);
		}

		/// <summary>
		/// Runs as the base-constructor argument, so the type check happens before the handle is
		/// adopted. For example, a handle to a plain java.lang.Object fails IsInstanceOf and throws
		/// InvalidCastException naming that actual class.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.miratro.imageloader.StubHolder"));
			return handle;
		}

		/// <summary>
		/// Deletes the global class reference and zeroes the field, so a repeated Dispose skips the
		/// delete instead of freeing the same reference twice.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IStubHolderInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// Handle is already set by the base constructor at this point. The local class
			// reference is promoted to a global one so it outlives the current JNI frame, and then
			// the local one is freed.
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate? cb_getErrorDrawable_Landroid_content_Context_;
#pragma warning disable 0169
		/// <summary>
		/// Builds the marshaling delegate on first request and caches it in the static field, so
		/// all instances share one delegate for the Java-to-managed path.
		/// </summary>
		static Delegate GetGetErrorDrawable_Landroid_content_Context_Handler ()
		{
			if (cb_getErrorDrawable_Landroid_content_Context_ == null)
				cb_getErrorDrawable_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetErrorDrawable_Landroid_content_Context_);
			return cb_getErrorDrawable_Landroid_content_Context_;
		}

		/// <summary>
		/// Java reaches this when it calls getErrorDrawable on a managed implementation. Both
		/// incoming handles are borrowed (DoNotTransfer), and the managed result goes back to Java
		/// as a new local reference.
		/// </summary>
		static IntPtr n_GetErrorDrawable_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, IntPtr native_context)
		{
			global::Miratro.ImageLoaderLib.IStubHolder __this = global::Java.Lang.Object.GetObject<global::Miratro.ImageLoaderLib.IStubHolder> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			global::Android.Content.Context? context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.GetErrorDrawable (context));
		}
#pragma warning restore 0169

		IntPtr id_getErrorDrawable_Landroid_content_Context_;
		public unsafe global::Android.Graphics.Drawables.Drawable? GetErrorDrawable (global::Android.Content.Context? context)
		{
			// The method ID is resolved against class_ref on the first call for this instance and
			// reused on later calls.
			if (id_getErrorDrawable_Landroid_content_Context_ == IntPtr.Zero)
				id_getErrorDrawable_Landroid_content_Context_ = JNIEnv.GetMethodID (class_ref, "getErrorDrawable", "(Landroid/content/Context;)Landroid/graphics/drawable/Drawable;");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (context);
			// CallObjectMethod returns a local reference that GetObject takes over
			// (TransferLocalRef), so no separate delete is needed here.
			global::Android.Graphics.Drawables.Drawable? __ret = global::Java.Lang.Object.GetObject<global::Android.Graphics.Drawables.Drawable> (JNIEnv.CallObjectMethod ((IntPtr) Handle, id_getErrorDrawable_Landroid_content_Context_, __args), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}

		static Delegate? cb_getLoadingDrawable_Landroid_content_Context_;
#pragma warning disable 0169
		static Delegate GetGetLoadingDrawable_Landroid_content_Context_Handler ()
		{
			if (cb_getLoadingDrawable_Landroid_content_Context_ == null)
				cb_getLoadingDrawable_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetLoadingDrawable_Landroid_content_Context_);
			return cb_getLoadingDrawable_Landroid_content_Context_;
		}

		/// <summary>
		/// Same borrowed-handle path as n_GetErrorDrawable, forwarding to GetLoadingDrawable
		/// instead.
		/// </summary>
		static IntPtr n_GetLoadingDrawable_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, IntPtr native_context)
		{
			global::Miratro.ImageLoaderLib.IStubHolder __this = global::Java.Lang.Object.GetObject<global::Miratro.ImageLoaderLib.IStubHolder> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			global::Android.Content.Context? context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.GetLoadingDrawable (context));
		}
#pragma warning restore 0169

		IntPtr id_getLoadingDrawable_Landroid_content_Context_;
		/// <summary>
		/// Mirrors GetErrorDrawable, using the getLoadingDrawable name with the same
		/// Context-to-Drawable signature and its own cached method ID.
		/// </summary>
		public unsafe global::Android.Graphics.Drawables.Drawable? GetLoadingDrawable (global::Android.Content.Context? context)
		{
			if (id_getLoadingDrawable_Landroid_content_Context_ == IntPtr.Zero)
				id_getLoadingDrawable_Landroid_content_Context_ = JNIEnv.GetMethodID (class_ref, "getLoadingDrawable", "(Landroid/content/Context;)Landroid/graphics/drawable/Drawable;");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (context);
			global::Android.Graphics.Drawables.Drawable? __ret = global::Java.Lang.Object.GetObject<global::Android.Graphics.Drawables.Drawable> (JNIEnv.CallObjectMethod ((IntPtr) Handle, id_getLoadingDrawable_Landroid_content_Context_, __args), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}
	}
}
