/*
 * Connects the fast scroller's view-access contract to Java over JNI, for Java objects wrapped in
 * managed code and for managed implementations called from Java. Outgoing calls go through the
 * invoker: it rejects handles that do not implement the Java interface, keeps a global reference
 * to the object's class, resolves each Java method ID on first call and caches it per instance,
 * then packs arguments into stack JValue slots. Incoming calls come through static callbacks.
 * Their delegates are built once on first request; each one turns the raw JNI handles for the
 * target and its Runnable or Predicate argument into managed objects and calls the interface
 * member.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace ME.Zhanghai.Android.Fastscroll {
    public partial class FastScroller {

		// Metadata.xml XPath interface reference: path="/api/package[@name='me.zhanghai.android.fastscroll']/class[@name='FastScroller']/interface[@name='FastScroller.ViewHelper']"
		[Register ("me/zhanghai/android/fastscroll/FastScroller$ViewHelper", "", "ME.Zhanghai.Android.Fastscroll.FastScroller/IViewHelperInvoker")]
		public partial interface IViewHelper : IJavaObject, IDisposable, IJavaPeerable
		{

			/// <summary>
			/// "()I": takes nothing and returns a Java int, read here through a C# getter.
			/// </summary>
			int ScrollOffset {
				// Metadata.xml XPath method reference: path="/api/package[@name='me.zhanghai.android.fastscroll']/class[@name='FastScroller']/interface[@name='FastScroller.ViewHelper']/method[@name='getScrollOffset' and count(parameter)=0]"
				[Register ("getScrollOffset", "()I", "GetGetScrollOffsetHandler:ME.Zhanghai.Android.Fastscroll.FastScroller/IViewHelperInvoker, ScrollPopup")] get;
			}

			/// <summary>
			/// Same shape as ScrollOffset: no arguments, a Java int result.
			/// </summary>
			int ScrollRange {
				// Metadata.xml XPath method reference: path="/api/package[@name='me.zhanghai.android.fastscroll']/class[@name='FastScroller']/interface[@name='FastScroller.ViewHelper']/method[@name='getScrollRange' and count(parameter)=0]"
				[Register ("getScrollRange", "()I", "GetGetScrollRangeHandler:ME.Zhanghai.Android.Fastscroll.FastScroller/IViewHelperInvoker, ScrollPopup")] get;
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='me.zhanghai.android.fastscroll']/class[@name='FastScroller']/interface[@name='FastScroller.ViewHelper']/method[@name='addOnPreDrawListener' and count(parameter)=1 and parameter[1][@type='java.lang.Runnable']]"
			[Register ("addOnPreDrawListener", "(Ljava/lang/Runnable;)V", "GetAddOnPreDrawListener_Ljava_lang_Runnable_Handler:ME.Zhanghai.Android.Fastscroll.FastScroller/IViewHelperInvoker, ScrollPopup")]
			void AddOnPreDrawListener (global::Java.Lang.IRunnable p0);

			// Metadata.xml XPath method reference: path="/api/package[@name='me.zhanghai.android.fastscroll']/class[@name='FastScroller']/interface[@name='FastScroller.ViewHelper']/method[@name='addOnScrollChangedListener' and count(parameter)=1 and parameter[1][@type='java.lang.Runnable']]"
			[Register ("addOnScrollChangedListener", "(Ljava/lang/Runnable;)V", "GetAddOnScrollChangedListener_Ljava_lang_Runnable_Handler:ME.Zhanghai.Android.Fastscroll.FastScroller/IViewHelperInvoker, ScrollPopup")]
			void AddOnScrollChangedListener (global::Java.Lang.IRunnable p0);

			// Metadata.xml XPath method reference: path="/api/package[@name='me.zhanghai.android.fastscroll']/class[@name='FastScroller']/interface[@name='FastScroller.ViewHelper']/method[@name='addOnTouchEventListener' and count(parameter)=1 and parameter[1][@type='me.zhanghai.android.fastscroll.Predicate']]"
			[Register ("addOnTouchEventListener", "(Lme/zhanghai/android/fastscroll/Predicate;)V", "GetAddOnTouchEventListener_Lme_zhanghai_android_fastscroll_Predicate_Handler:ME.Zhanghai.Android.Fastscroll.FastScroller/IViewHelperInvoker, ScrollPopup")]
			void AddOnTouchEventListener (global::ME.Zhanghai.Android.Fastscroll.IPredicate p0);

			// Metadata.xml XPath method reference: path="/api/package[@name='me.zhanghai.android.fastscroll']/class[@name='FastScroller']/interface[@name='FastScroller.ViewHelper']/method[@name='scrollTo' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("scrollTo", "(I)V", "GetScrollTo_IHandler:ME.Zhanghai.Android.Fastscroll.FastScroller/IViewHelperInvoker, ScrollPopup")]
			void ScrollTo (int p0);
			
		}

		/// <summary>
		/// Marked so the runtime does not emit a Java class for it. It only wraps Java objects
		/// created elsewhere.
		/// </summary>
		[global::Android.Runtime.Register ("me/zhanghai/android/fastscroll/FastScroller$ViewHelper", DoNotGenerateAcw=true)]
		internal class IViewHelperInvoker : global::Java.Lang.Object, IViewHelper {
			/// <summary>
			/// Global class reference for the wrapped object. It lives from the constructor until
			/// Dispose and is the class every method-ID lookup here runs against.
			/// </summary>
			IntPtr class_ref;

			/// <summary>
			/// Handle of the Java interface type, read from _members. Validate tests incoming
			/// handles against it.
			/// </summary>
			static IntPtr java_class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			protected override IntPtr ThresholdClass {
				// The object's concrete class, not the interface class, is reported to the base
				// type.
				get { return class_ref; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Returns the managed wrapper for a handle. transfer says whether the JNI reference
			/// passes to that wrapper.
			/// </summary>
			public static IViewHelper? GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<IViewHelper> (handle, transfer);
			}

			/// <summary>
			/// Called inside the base-constructor argument list, so a handle for an object of
			/// another Java type raises InvalidCastException before the base class adopts it.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
								JNIEnv.GetClassNameFromInstance (handle), "me.zhanghai.android.fastscroll.FastScroller.ViewHelper"));
				return handle;
			}

			/// <summary>
			/// Order matters: the class reference is released and cleared first, so a repeated
			/// Dispose does not delete it again, and only then does the base release the object
			/// handle.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			/// <summary>
			/// Handle is already valid here, because the base constructor ran after Validate.
			/// </summary>
			public IViewHelperInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				// The local class reference from GetObjectClass is valid only in the current JNI
				// frame. It is copied to a global reference that lasts until Dispose, and the
				// local one is freed straight away.
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			static Delegate? cb_getScrollOffset;
#pragma warning disable 0169
			/// <summary>
			/// Builds the Java-to-managed delegate on first request and keeps it in a static field,
			/// so every object shares one delegate.
			/// </summary>
			static Delegate GetGetScrollOffsetHandler ()
			{
				if (cb_getScrollOffset is null)
					cb_getScrollOffset = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetScrollOffset);
				return cb_getScrollOffset;
			}

			/// <summary>
			/// Resolves the managed implementation behind native__this without taking over its JNI
			/// reference, then returns its ScrollOffset to Java.
			/// </summary>
			static int n_GetScrollOffset (IntPtr jnienv, IntPtr native__this)
			{
				global::ME.Zhanghai.Android.Fastscroll.FastScroller.IViewHelper __this = global::Java.Lang.Object.GetObject<ME.Zhanghai.Android.Fastscroll.FastScroller.IViewHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return __this.ScrollOffset;
			}
#pragma warning restore 0169

			/// <summary>
			/// Zero means the ID has not been looked up yet. It is filled on the first read and
			/// kept for this wrapper's lifetime.
			/// </summary>
			IntPtr id_getScrollOffset;
			public int ScrollOffset {
				get {
					if (id_getScrollOffset == IntPtr.Zero)
						id_getScrollOffset = JNIEnv.GetMethodID (class_ref, "getScrollOffset", "()I");
					// Called on the wrapped object's own handle, so whichever Java class
					// implements the interface answers.
					return JNIEnv.CallIntMethod (((global::Java.Lang.Object) this).Handle, id_getScrollOffset);
				}
			}

			static Delegate? cb_getScrollRange;
#pragma warning disable 0169
			static Delegate GetGetScrollRangeHandler ()
			{
				if (cb_getScrollRange is null)
					cb_getScrollRange = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetScrollRange);
				return cb_getScrollRange;
			}

			/// <summary>
			/// Like the offset callback, but returns the managed ScrollRange.
			/// </summary>
			static int n_GetScrollRange (IntPtr jnienv, IntPtr native__this)
			{
				global::ME.Zhanghai.Android.Fastscroll.FastScroller.IViewHelper __this = global::Java.Lang.Object.GetObject<ME.Zhanghai.Android.Fastscroll.FastScroller.IViewHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return __this.ScrollRange;
			}
#pragma warning restore 0169

			IntPtr id_getScrollRange;
			public int ScrollRange {
				get {
					if (id_getScrollRange == IntPtr.Zero)
						id_getScrollRange = JNIEnv.GetMethodID (class_ref, "getScrollRange", "()I");
					// The int comes back unchanged; nothing here bounds it against ScrollOffset.
					return JNIEnv.CallIntMethod (((global::Java.Lang.Object) this).Handle, id_getScrollRange);
				}
			}

			static Delegate? cb_addOnPreDrawListener_Ljava_lang_Runnable_;
#pragma warning disable 0169
			static Delegate GetAddOnPreDrawListener_Ljava_lang_Runnable_Handler ()
			{
				if (cb_addOnPreDrawListener_Ljava_lang_Runnable_ is null)
					cb_addOnPreDrawListener_Ljava_lang_Runnable_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_AddOnPreDrawListener_Ljava_lang_Runnable_);
				return cb_addOnPreDrawListener_Ljava_lang_Runnable_;
			}

			/// <summary>
			/// The Runnable is resolved with DoNotTransfer and cast to IRunnable before it is
			/// handed to the managed implementation. If the handle already has a managed peer, that
			/// peer is reused.
			/// </summary>
			static void n_AddOnPreDrawListener_Ljava_lang_Runnable_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::ME.Zhanghai.Android.Fastscroll.FastScroller.IViewHelper __this = global::Java.Lang.Object.GetObject<ME.Zhanghai.Android.Fastscroll.FastScroller.IViewHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				global::Java.Lang.IRunnable p0 = (global::Java.Lang.IRunnable) global::Java.Lang.Object.GetObject<global::Java.Lang.IRunnable> (native_p0, JniHandleOwnership.DoNotTransfer)!;
				__this.AddOnPreDrawListener (p0);
			}
#pragma warning restore 0169

			IntPtr id_addOnPreDrawListener_Ljava_lang_Runnable_;
			/// <summary>
			/// One stack JValue slot holds the Runnable reference, matching the
			/// "(Ljava/lang/Runnable;)V" descriptor.
			/// </summary>
			public unsafe void AddOnPreDrawListener (global::Java.Lang.IRunnable p0)
			{
				if (id_addOnPreDrawListener_Ljava_lang_Runnable_ == IntPtr.Zero)
					id_addOnPreDrawListener_Ljava_lang_Runnable_ = JNIEnv.GetMethodID (class_ref, "addOnPreDrawListener", "(Ljava/lang/Runnable;)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_addOnPreDrawListener_Ljava_lang_Runnable_, __args);
			}

			static Delegate? cb_addOnScrollChangedListener_Ljava_lang_Runnable_;
#pragma warning disable 0169
			static Delegate GetAddOnScrollChangedListener_Ljava_lang_Runnable_Handler ()
			{
				if (cb_addOnScrollChangedListener_Ljava_lang_Runnable_ is null)
					cb_addOnScrollChangedListener_Ljava_lang_Runnable_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_AddOnScrollChangedListener_Ljava_lang_Runnable_);
				return cb_addOnScrollChangedListener_Ljava_lang_Runnable_;
			}

			/// <summary>
			/// Same unpacking as the pre-draw callback, forwarded to AddOnScrollChangedListener.
			/// </summary>
			static void n_AddOnScrollChangedListener_Ljava_lang_Runnable_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::ME.Zhanghai.Android.Fastscroll.FastScroller.IViewHelper __this = global::Java.Lang.Object.GetObject<ME.Zhanghai.Android.Fastscroll.FastScroller.IViewHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				global::Java.Lang.IRunnable p0 = (global::Java.Lang.IRunnable) global::Java.Lang.Object.GetObject<global::Java.Lang.IRunnable> (native_p0, JniHandleOwnership.DoNotTransfer)!;
				__this.AddOnScrollChangedListener (p0);
			}
#pragma warning restore 0169

			IntPtr id_addOnScrollChangedListener_Ljava_lang_Runnable_;
			/// <summary>
			/// Finds the method ID on the first call, then passes the Runnable in a single argument
			/// slot.
			/// </summary>
			public unsafe void AddOnScrollChangedListener (global::Java.Lang.IRunnable p0)
			{
				if (id_addOnScrollChangedListener_Ljava_lang_Runnable_ == IntPtr.Zero)
					id_addOnScrollChangedListener_Ljava_lang_Runnable_ = JNIEnv.GetMethodID (class_ref, "addOnScrollChangedListener", "(Ljava/lang/Runnable;)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_addOnScrollChangedListener_Ljava_lang_Runnable_, __args);
			}

			static Delegate? cb_addOnTouchEventListener_Lme_zhanghai_android_fastscroll_Predicate_;
#pragma warning disable 0169
			static Delegate GetAddOnTouchEventListener_Lme_zhanghai_android_fastscroll_Predicate_Handler ()
			{
				if (cb_addOnTouchEventListener_Lme_zhanghai_android_fastscroll_Predicate_ is null)
					cb_addOnTouchEventListener_Lme_zhanghai_android_fastscroll_Predicate_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_AddOnTouchEventListener_Lme_zhanghai_android_fastscroll_Predicate_);
				return cb_addOnTouchEventListener_Lme_zhanghai_android_fastscroll_Predicate_;
			}

			/// <summary>
			/// Here the argument is a Predicate from the fast-scroll package, so the descriptor
			/// uses that package's class name in place of java/lang/Runnable.
			/// </summary>
			static void n_AddOnTouchEventListener_Lme_zhanghai_android_fastscroll_Predicate_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::ME.Zhanghai.Android.Fastscroll.FastScroller.IViewHelper __this = global::Java.Lang.Object.GetObject<ME.Zhanghai.Android.Fastscroll.FastScroller.IViewHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				global::ME.Zhanghai.Android.Fastscroll.IPredicate p0 = (global::ME.Zhanghai.Android.Fastscroll.IPredicate) global::Java.Lang.Object.GetObject<global::ME.Zhanghai.Android.Fastscroll.IPredicate> (native_p0, JniHandleOwnership.DoNotTransfer)!;
				__this.AddOnTouchEventListener (p0);
			}
#pragma warning restore 0169

			IntPtr id_addOnTouchEventListener_Lme_zhanghai_android_fastscroll_Predicate_;
			/// <summary>
			/// The descriptor string has to name the same Predicate class as the Java interface
			/// declares, or GetMethodID finds no method.
			/// </summary>
			public unsafe void AddOnTouchEventListener (global::ME.Zhanghai.Android.Fastscroll.IPredicate p0)
			{
				if (id_addOnTouchEventListener_Lme_zhanghai_android_fastscroll_Predicate_ == IntPtr.Zero)
					id_addOnTouchEventListener_Lme_zhanghai_android_fastscroll_Predicate_ = JNIEnv.GetMethodID (class_ref, "addOnTouchEventListener", "(Lme/zhanghai/android/fastscroll/Predicate;)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_addOnTouchEventListener_Lme_zhanghai_android_fastscroll_Predicate_, __args);
			}

			static Delegate? cb_scrollTo_I;
#pragma warning disable 0169
			static Delegate GetScrollTo_IHandler ()
			{
				if (cb_scrollTo_I is null)
					cb_scrollTo_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_ScrollTo_I);
				return cb_scrollTo_I;
			}

			/// <summary>
			/// The int arrives as a plain value, so this callback has no handle to resolve except
			/// the target object's.
			/// </summary>
			static void n_ScrollTo_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				global::ME.Zhanghai.Android.Fastscroll.FastScroller.IViewHelper __this = global::Java.Lang.Object.GetObject<ME.Zhanghai.Android.Fastscroll.FastScroller.IViewHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				__this.ScrollTo (p0);
			}
#pragma warning restore 0169

			IntPtr id_scrollTo_I;
			/// <summary>
			/// "(I)V": one Java int, no result. The value is copied into a single JValue slot.
			/// </summary>
			public unsafe void ScrollTo (int p0)
			{
				if (id_scrollTo_I == IntPtr.Zero)
					id_scrollTo_I = JNIEnv.GetMethodID (class_ref, "scrollTo", "(I)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_scrollTo_I, __args);
			}

			/// <summary>
			/// Type metadata tied to the nested Java interface's JNI name. java_class_ref and
			/// JniPeerMembers both depend on it.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("me/zhanghai/android/fastscroll/FastScroller$ViewHelper", typeof (IViewHelperInvoker));
		}
    }
}
