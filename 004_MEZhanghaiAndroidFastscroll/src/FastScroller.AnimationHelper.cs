/*
 * Bridges the fast-scroll animation hooks between managed code and Java through JNI, in both
 * directions. The interface ties each member to a Java method name and type descriptor. When Java
 * hands over an object implementing it, the invoker wraps that handle: it checks the type on
 * construction, holds the object's runtime class as a global reference, and forwards each member
 * call through a method ID it looks up on first use. The static n_ callbacks run the other way:
 * Java calls in, the callback finds the managed object and View arguments behind the raw handles,
 * then invokes the matching interface member. Disposing the invoker releases the held class
 * reference.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace ME.Zhanghai.Android.Fastscroll {
    public partial class FastScroller {

		// Metadata.xml XPath interface reference: path="/api/package[@name='me.zhanghai.android.fastscroll']/class[@name='FastScroller']/interface[@name='FastScroller.AnimationHelper']"
		[Register ("me/zhanghai/android/fastscroll/FastScroller$AnimationHelper", "", "ME.Zhanghai.Android.Fastscroll.FastScroller/IAnimationHelperInvoker")]
		public partial interface IAnimationHelper : IJavaObject, IDisposable, IJavaPeerable
		{
			/// <summary>
			/// The descriptor "()Z" means no arguments and a Java boolean result. The third
			/// Register argument names the handler factory in the invoker, which the runtime
			/// resolves when Java calls this member on a managed implementation.
			/// </summary>
			bool IsScrollbarAutoHideEnabled {
				// Metadata.xml XPath method reference: path="/api/package[@name='me.zhanghai.android.fastscroll']/class[@name='FastScroller']/interface[@name='FastScroller.AnimationHelper']/method[@name='isScrollbarAutoHideEnabled' and count(parameter)=0]"
				[Register ("isScrollbarAutoHideEnabled", "()Z", "GetIsScrollbarAutoHideEnabledHandler:ME.Zhanghai.Android.Fastscroll.FastScroller/IAnimationHelperInvoker, ScrollPopup")] get;
			}

			/// <summary>
			/// "()I" means no arguments and a Java int result. The C# property reads as the getter
			/// the Java method name describes.
			/// </summary>
			int ScrollbarAutoHideDelayMillis {
				// Metadata.xml XPath method reference: path="/api/package[@name='me.zhanghai.android.fastscroll']/class[@name='FastScroller']/interface[@name='FastScroller.AnimationHelper']/method[@name='getScrollbarAutoHideDelayMillis' and count(parameter)=0]"
				[Register ("getScrollbarAutoHideDelayMillis", "()I", "GetGetScrollbarAutoHideDelayMillisHandler:ME.Zhanghai.Android.Fastscroll.FastScroller/IAnimationHelperInvoker, ScrollPopup")] get;
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='me.zhanghai.android.fastscroll']/class[@name='FastScroller']/interface[@name='FastScroller.AnimationHelper']/method[@name='hidePopup' and count(parameter)=1 and parameter[1][@type='android.view.View']]"
			[Register ("hidePopup", "(Landroid/view/View;)V", "GetHidePopup_Landroid_view_View_Handler:ME.Zhanghai.Android.Fastscroll.FastScroller/IAnimationHelperInvoker, ScrollPopup")]
			void HidePopup (global::Android.Views.View p0);

			// Metadata.xml XPath method reference: path="/api/package[@name='me.zhanghai.android.fastscroll']/class[@name='FastScroller']/interface[@name='FastScroller.AnimationHelper']/method[@name='hideScrollbar' and count(parameter)=2 and parameter[1][@type='android.view.View'] and parameter[2][@type='android.view.View']]"
			[Register ("hideScrollbar", "(Landroid/view/View;Landroid/view/View;)V", "GetHideScrollbar_Landroid_view_View_Landroid_view_View_Handler:ME.Zhanghai.Android.Fastscroll.FastScroller/IAnimationHelperInvoker, ScrollPopup")]
			void HideScrollbar (global::Android.Views.View p0, global::Android.Views.View p1);

			// Metadata.xml XPath method reference: path="/api/package[@name='me.zhanghai.android.fastscroll']/class[@name='FastScroller']/interface[@name='FastScroller.AnimationHelper']/method[@name='showPopup' and count(parameter)=1 and parameter[1][@type='android.view.View']]"
			[Register ("showPopup", "(Landroid/view/View;)V", "GetShowPopup_Landroid_view_View_Handler:ME.Zhanghai.Android.Fastscroll.FastScroller/IAnimationHelperInvoker, ScrollPopup")]
			void ShowPopup (global::Android.Views.View p0);

			// Metadata.xml XPath method reference: path="/api/package[@name='me.zhanghai.android.fastscroll']/class[@name='FastScroller']/interface[@name='FastScroller.AnimationHelper']/method[@name='showScrollbar' and count(parameter)=2 and parameter[1][@type='android.view.View'] and parameter[2][@type='android.view.View']]"
			[Register ("showScrollbar", "(Landroid/view/View;Landroid/view/View;)V", "GetShowScrollbar_Landroid_view_View_Landroid_view_View_Handler:ME.Zhanghai.Android.Fastscroll.FastScroller/IAnimationHelperInvoker, ScrollPopup")]
			void ShowScrollbar (global::Android.Views.View p0, global::Android.Views.View p1);
			
		}

		/// <summary>
		/// DoNotGenerateAcw keeps the runtime from producing a Java class for this managed wrapper,
		/// because it only wraps objects that already exist on the Java side.
		/// </summary>
		[global::Android.Runtime.Register ("me/zhanghai/android/fastscroll/FastScroller$AnimationHelper", DoNotGenerateAcw=true)]
		internal class IAnimationHelperInvoker : global::Java.Lang.Object, IAnimationHelper {
			/// <summary>
			/// Global reference to the runtime class of the wrapped Java object. It is created in
			/// the constructor and deleted in Dispose, and every method-ID lookup below runs
			/// against it.
			/// </summary>
			IntPtr class_ref;

			/// <summary>
			/// Handle of the Java interface type itself, taken from _members. Validate uses it to
			/// test objects before any wrapper is built.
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
				// This returns the object's concrete runtime class, not the interface class, so
				// the base Java.Lang.Object sees the actual class behind the handle.
				get { return class_ref; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Resolves a raw handle to an IAnimationHelper wrapper. The transfer flag decides
			/// whether the wrapper takes over the JNI reference or leaves it with the caller.
			/// </summary>
			public static IAnimationHelper? GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<IAnimationHelper> (handle, transfer);
			}

			/// <summary>
			/// Runs as the argument to the base constructor, so it is checked before any wrapper
			/// state exists. A handle whose object does not implement the Java interface raises
			/// InvalidCastException, and the message gives the object's actual Java class name.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
								JNIEnv.GetClassNameFromInstance (handle), "me.zhanghai.android.fastscroll.FastScroller.AnimationHelper"));
				return handle;
			}

			/// <summary>
			/// The global class reference is freed before base.Dispose. Zeroing the field
			/// afterwards means a second Dispose call skips DeleteGlobalRef instead of freeing the
			/// same reference twice.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			/// <summary>
			/// By the time this body runs, Validate has accepted the handle and the base class
			/// holds it according to transfer.
			/// </summary>
			public IAnimationHelperInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				// GetObjectClass returns a local reference, which is valid only in the current JNI
				// frame. It is promoted to a global reference so the class stays usable across
				// later calls, and the local one is deleted at once so local references do not
				// build up.
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			/// <summary>
			/// Cached delegate for Java-to-managed calls. It is built once per process on first
			/// request and then reused for every object.
			/// </summary>
			static Delegate? cb_isScrollbarAutoHideEnabled;
#pragma warning disable 0169
			/// <summary>
			/// The handler factory named in the interface's Register string. It wraps
			/// n_IsScrollbarAutoHideEnabled with JNINativeWrapper.CreateDelegate, so the delegate
			/// Java calls goes through the runtime's wrapper rather than the bare static method.
			/// </summary>
			static Delegate GetIsScrollbarAutoHideEnabledHandler ()
			{
				if (cb_isScrollbarAutoHideEnabled is null)
					cb_isScrollbarAutoHideEnabled = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsScrollbarAutoHideEnabled);
				return cb_isScrollbarAutoHideEnabled;
			}

			/// <summary>
			/// Entry point when Java calls isScrollbarAutoHideEnabled on an object backed by a
			/// managed implementation. native__this is looked up with DoNotTransfer, so the JNI
			/// reference stays owned by the calling frame, and the boolean from the managed
			/// property goes back to Java.
			/// </summary>
			static bool n_IsScrollbarAutoHideEnabled (IntPtr jnienv, IntPtr native__this)
			{
				global::ME.Zhanghai.Android.Fastscroll.FastScroller.IAnimationHelper __this = global::Java.Lang.Object.GetObject<ME.Zhanghai.Android.Fastscroll.FastScroller.IAnimationHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return __this.IsScrollbarAutoHideEnabled;
			}
#pragma warning restore 0169

			/// <summary>
			/// Method ID cache for this instance. It stays IntPtr.Zero until the first read of the
			/// property, so each new invoker looks the ID up again once.
			/// </summary>
			IntPtr id_isScrollbarAutoHideEnabled;
			public bool IsScrollbarAutoHideEnabled {
				get {
					if (id_isScrollbarAutoHideEnabled == IntPtr.Zero)
						id_isScrollbarAutoHideEnabled = JNIEnv.GetMethodID (class_ref, "isScrollbarAutoHideEnabled", "()Z");
					// The ID is called against the wrapped object's handle, so Java's normal
					// virtual dispatch chooses the implementation.
					return JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_isScrollbarAutoHideEnabled);
				}
			}

			static Delegate? cb_getScrollbarAutoHideDelayMillis;
#pragma warning disable 0169
			static Delegate GetGetScrollbarAutoHideDelayMillisHandler ()
			{
				if (cb_getScrollbarAutoHideDelayMillis is null)
					cb_getScrollbarAutoHideDelayMillis = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetScrollbarAutoHideDelayMillis);
				return cb_getScrollbarAutoHideDelayMillis;
			}

			/// <summary>
			/// Same path as the boolean callback above, except that the managed int is returned to
			/// Java as a jint.
			/// </summary>
			static int n_GetScrollbarAutoHideDelayMillis (IntPtr jnienv, IntPtr native__this)
			{
				global::ME.Zhanghai.Android.Fastscroll.FastScroller.IAnimationHelper __this = global::Java.Lang.Object.GetObject<ME.Zhanghai.Android.Fastscroll.FastScroller.IAnimationHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return __this.ScrollbarAutoHideDelayMillis;
			}
#pragma warning restore 0169

			IntPtr id_getScrollbarAutoHideDelayMillis;
			public int ScrollbarAutoHideDelayMillis {
				get {
					if (id_getScrollbarAutoHideDelayMillis == IntPtr.Zero)
						id_getScrollbarAutoHideDelayMillis = JNIEnv.GetMethodID (class_ref, "getScrollbarAutoHideDelayMillis", "()I");
					// Returns whatever int the Java implementation gives; no range check is
					// applied here.
					return JNIEnv.CallIntMethod (((global::Java.Lang.Object) this).Handle, id_getScrollbarAutoHideDelayMillis);
				}
			}

			static Delegate? cb_hidePopup_Landroid_view_View_;
#pragma warning disable 0169
			static Delegate GetHidePopup_Landroid_view_View_Handler ()
			{
				if (cb_hidePopup_Landroid_view_View_ is null)
					cb_hidePopup_Landroid_view_View_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_HidePopup_Landroid_view_View_);
				return cb_hidePopup_Landroid_view_View_;
			}

			/// <summary>
			/// Both the helper and the View argument are resolved without taking ownership of their
			/// JNI references. A View handle that already has a managed peer comes back as that
			/// same peer.
			/// </summary>
			static void n_HidePopup_Landroid_view_View_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::ME.Zhanghai.Android.Fastscroll.FastScroller.IAnimationHelper __this = global::Java.Lang.Object.GetObject<ME.Zhanghai.Android.Fastscroll.FastScroller.IAnimationHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				global::Android.Views.View p0 = global::Java.Lang.Object.GetObject<global::Android.Views.View> (native_p0, JniHandleOwnership.DoNotTransfer)!;
				__this.HidePopup (p0);
			}
#pragma warning restore 0169

			IntPtr id_hidePopup_Landroid_view_View_;
			/// <summary>
			/// Marshals the single View into a one-slot JValue array on the stack. The slot count
			/// and order have to match the "(Landroid/view/View;)V" descriptor, or the JNI call
			/// would read the wrong arguments.
			/// </summary>
			public unsafe void HidePopup (global::Android.Views.View p0)
			{
				if (id_hidePopup_Landroid_view_View_ == IntPtr.Zero)
					id_hidePopup_Landroid_view_View_ = JNIEnv.GetMethodID (class_ref, "hidePopup", "(Landroid/view/View;)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_hidePopup_Landroid_view_View_, __args);
			}

			/// <summary>
			/// Two-View variant. It is cached and wrapped the same way as the single-View handlers,
			/// using the PPLL marshal shape for two object arguments.
			/// </summary>
			static Delegate? cb_hideScrollbar_Landroid_view_View_Landroid_view_View_;
#pragma warning disable 0169
			static Delegate GetHideScrollbar_Landroid_view_View_Landroid_view_View_Handler ()
			{
				if (cb_hideScrollbar_Landroid_view_View_Landroid_view_View_ is null)
					cb_hideScrollbar_Landroid_view_View_Landroid_view_View_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_HideScrollbar_Landroid_view_View_Landroid_view_View_);
				return cb_hideScrollbar_Landroid_view_View_Landroid_view_View_;
			}

			/// <summary>
			/// p0 and p1 keep the order Java passed them in, matching the first and second View in
			/// the descriptor. Swapping them here would silently swap the views given to the
			/// managed implementation.
			/// </summary>
			static void n_HideScrollbar_Landroid_view_View_Landroid_view_View_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
			{
				global::ME.Zhanghai.Android.Fastscroll.FastScroller.IAnimationHelper __this = global::Java.Lang.Object.GetObject<ME.Zhanghai.Android.Fastscroll.FastScroller.IAnimationHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				global::Android.Views.View p0 = global::Java.Lang.Object.GetObject<global::Android.Views.View> (native_p0, JniHandleOwnership.DoNotTransfer)!;
				global::Android.Views.View p1 = global::Java.Lang.Object.GetObject<global::Android.Views.View> (native_p1, JniHandleOwnership.DoNotTransfer)!;
				__this.HideScrollbar (p0, p1);
			}
#pragma warning restore 0169

			IntPtr id_hideScrollbar_Landroid_view_View_Landroid_view_View_;
			public unsafe void HideScrollbar (global::Android.Views.View p0, global::Android.Views.View p1)
			{
				if (id_hideScrollbar_Landroid_view_View_Landroid_view_View_ == IntPtr.Zero)
					id_hideScrollbar_Landroid_view_View_Landroid_view_View_ = JNIEnv.GetMethodID (class_ref, "hideScrollbar", "(Landroid/view/View;Landroid/view/View;)V");
				// Two stack slots, filled in descriptor order: the first View goes in slot 0 and
				// the second in slot 1.
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_hideScrollbar_Landroid_view_View_Landroid_view_View_, __args);
			}

			static Delegate? cb_showPopup_Landroid_view_View_;
#pragma warning disable 0169
			static Delegate GetShowPopup_Landroid_view_View_Handler ()
			{
				if (cb_showPopup_Landroid_view_View_ is null)
					cb_showPopup_Landroid_view_View_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_ShowPopup_Landroid_view_View_);
				return cb_showPopup_Landroid_view_View_;
			}

			/// <summary>
			/// Mirrors the hide-popup callback, but forwards to ShowPopup.
			/// </summary>
			static void n_ShowPopup_Landroid_view_View_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::ME.Zhanghai.Android.Fastscroll.FastScroller.IAnimationHelper __this = global::Java.Lang.Object.GetObject<ME.Zhanghai.Android.Fastscroll.FastScroller.IAnimationHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				global::Android.Views.View p0 = global::Java.Lang.Object.GetObject<global::Android.Views.View> (native_p0, JniHandleOwnership.DoNotTransfer)!;
				__this.ShowPopup (p0);
			}
#pragma warning restore 0169

			IntPtr id_showPopup_Landroid_view_View_;
			/// <summary>
			/// Looks up the showPopup ID on the first call only, then passes the single View by
			/// reference in one JValue slot.
			/// </summary>
			public unsafe void ShowPopup (global::Android.Views.View p0)
			{
				if (id_showPopup_Landroid_view_View_ == IntPtr.Zero)
					id_showPopup_Landroid_view_View_ = JNIEnv.GetMethodID (class_ref, "showPopup", "(Landroid/view/View;)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_showPopup_Landroid_view_View_, __args);
			}

			static Delegate? cb_showScrollbar_Landroid_view_View_Landroid_view_View_;
#pragma warning disable 0169
			static Delegate GetShowScrollbar_Landroid_view_View_Landroid_view_View_Handler ()
			{
				if (cb_showScrollbar_Landroid_view_View_Landroid_view_View_ is null)
					cb_showScrollbar_Landroid_view_View_Landroid_view_View_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_ShowScrollbar_Landroid_view_View_Landroid_view_View_);
				return cb_showScrollbar_Landroid_view_View_Landroid_view_View_;
			}

			/// <summary>
			/// The same two-argument unpacking as in the hide-scrollbar callback, forwarded to
			/// ShowScrollbar.
			/// </summary>
			static void n_ShowScrollbar_Landroid_view_View_Landroid_view_View_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
			{
				global::ME.Zhanghai.Android.Fastscroll.FastScroller.IAnimationHelper __this = global::Java.Lang.Object.GetObject<ME.Zhanghai.Android.Fastscroll.FastScroller.IAnimationHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				global::Android.Views.View p0 = global::Java.Lang.Object.GetObject<global::Android.Views.View> (native_p0, JniHandleOwnership.DoNotTransfer)!;
				global::Android.Views.View p1 = global::Java.Lang.Object.GetObject<global::Android.Views.View> (native_p1, JniHandleOwnership.DoNotTransfer)!;
				__this.ShowScrollbar (p0, p1);
			}
#pragma warning restore 0169

			IntPtr id_showScrollbar_Landroid_view_View_Landroid_view_View_;
			/// <summary>
			/// Same layout as HideScrollbar: two View references in descriptor order, with the
			/// method ID found on the first call and cached per instance.
			/// </summary>
			public unsafe void ShowScrollbar (global::Android.Views.View p0, global::Android.Views.View p1)
			{
				if (id_showScrollbar_Landroid_view_View_Landroid_view_View_ == IntPtr.Zero)
					id_showScrollbar_Landroid_view_View_Landroid_view_View_ = JNIEnv.GetMethodID (class_ref, "showScrollbar", "(Landroid/view/View;Landroid/view/View;)V");
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_showScrollbar_Landroid_view_View_Landroid_view_View_, __args);
			}

			/// <summary>
			/// Peer metadata keyed by the JNI name of the nested Java interface. Both
			/// java_class_ref and JniPeerMembers read it, so it has to be initialized before
			/// Validate runs; static field initialization takes care of that.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("me/zhanghai/android/fastscroll/FastScroller$AnimationHelper", typeof (IAnimationHelperInvoker));
		}
    }
}
