/*
 * Wraps the Java class me.zhanghai.android.fastscroll.FastScrollerBuilder so that C# code can
 * configure and create a FastScroller on an Android ViewGroup. Each Java method has a managed
 * virtual method that marshals its arguments into JniArgumentValue slots and calls through the
 * shared _members table using a "name.signature" key. Each also has a static n_ callback and a
 * lazily cached delegate, which let Java reach a managed override. Calls go in builder order:
 * construct with the ViewGroup, chain the setters, each of which returns a FastScrollerBuilder
 * wrapper except SetAnimationHelper and DisableScrollbarAutoHide, then call Build to get the
 * FastScroller.
 */
using System;
using Android.Runtime;
using Java.Interop;


namespace ME.Zhanghai.Android.Fastscroll
{
    // Metadata.xml XPath class reference: path="/api/package[@name='me.zhanghai.android.fastscroll']/class[@name='FastScrollerBuilder']"
    [global::Android.Runtime.Register("me/zhanghai/android/fastscroll/FastScrollerBuilder", DoNotGenerateAcw = true)]
    public class FastScrollerBuilder : global::Java.Lang.Object
    {
        /// <summary>
        /// Exposes the JNI class handle of the Java FastScrollerBuilder class, resolved once
        /// through _members. The `new` modifier hides the base class's own class_ref, so code in
        /// this type gets this class rather than java.lang.Object.
        /// </summary>
        internal static new IntPtr class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// Hands the Java.Interop runtime this type's peer-member table, so that base-class
        /// plumbing looks up methods on FastScrollerBuilder rather than on java.lang.Object. It is
        /// hidden from the debugger and from IntelliSense because callers never use it directly.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        /// <summary>
        /// Reports the JNI class that belongs to this binding type, taken from the same _members
        /// table as class_ref. The runtime uses it as the class boundary when it decides how a
        /// virtual call on a subclass instance is dispatched.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        /// <summary>
        /// Gives the managed type that _members was registered with, so that the runtime can tell
        /// whether the current instance is exactly this binding type or a managed subclass of it.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Wraps an existing Java object instead of creating a new one. The runtime uses it when a
        /// Java FastScrollerBuilder reaches managed code and needs a peer; transfer says whether
        /// the wrapper takes ownership of the incoming reference or only copies it.
        /// </summary>
        protected FastScrollerBuilder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        // Metadata.xml XPath constructor reference: path="/api/package[@name='me.zhanghai.android.fastscroll']/class[@name='FastScrollerBuilder']/constructor[@name='FastScrollerBuilder' and count(parameter)=1 and parameter[1][@type='android.view.ViewGroup']]"
        [global::Android.Runtime.Register (".ctor", "(Landroid/view/ViewGroup;)V", "")]
        public unsafe FastScrollerBuilder (global::Android.Views.ViewGroup view)
            : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // The base constructor call already ran with IntPtr.Zero. A non-zero Handle at this
            // point means the peer was bound to a Java instance during construction, for example
            // when Java itself is creating a managed subclass, so creating a second Java object
            // here would orphan the first.
            if (Handle != IntPtr.Zero)
                return;

            try {
                // One slot, matching the single ViewGroup parameter in the
                // "(Landroid/view/ViewGroup;)V" constructor signature. Stack allocation keeps the
                // argument block alive only for this call.
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                // A null view becomes IntPtr.Zero, which JNI passes to Java as null; whatever the
                // Java constructor does with a null ViewGroup is then up to it. The cast to
                // Java.Lang.Object reaches the JNI handle that the managed view wrapper holds.
                __args [0] = new JniArgumentValue ((global::Java.Lang.Object) view == null ? IntPtr.Zero : ((global::Java.Lang.Object) view).Handle);
                // Starts the Java construction for the runtime type of this. For a managed
                // subclass this creates an instance of the matching Java subclass, so that its
                // Java-side overrides route back into managed code.
                var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/view/ViewGroup;)V", ((object) this).GetType (), __args);
                // Binds this managed object to the new Java instance. TransferLocalRef makes the
                // wrapper take over the local reference returned by StartCreateInstance, so that
                // reference must not be freed again elsewhere.
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                // Runs the Java constructor with the same signature and arguments. It must follow
                // SetHandle, because the runtime needs the peer already bound when Java code calls
                // back into this object during construction.
                _members.InstanceMethods.FinishCreateInstance ("(Landroid/view/ViewGroup;)V", this, __args);
            } finally {
                // Keeps the managed view wrapper reachable until the JNI calls above finish.
                // Otherwise the collector could finalize it and release the Java reference whose
                // raw handle was copied into __args.
                GC.KeepAlive (view);
            }
        }
        static Delegate cb_build;
#pragma warning disable 0169
        /// <summary>
        /// Named by the third argument of Build's Register attribute. The runtime calls it when it
        /// registers natives for a managed subclass. A concurrent first call may create two equal
        /// delegates, and the last one stored wins.
        /// </summary>
        static Delegate GetBuildHandler ()
        {
            if (cb_build == null)
                cb_build = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_Build);
            return cb_build;
        }

        /// <summary>
        /// Entry point for Java calling build() on an object whose managed class overrides Build.
        /// It receives the JNI environment and the Java this reference, and it must return a JNI
        /// handle that Java can consume.
        /// </summary>
        static IntPtr n_Build (IntPtr jnienv, IntPtr native__this)
        {
            // Finds or creates the managed peer for the Java this. DoNotTransfer leaves the
            // incoming reference owned by the JNI caller, so the wrapper does not free it.
            var __this = global::Java.Lang.Object.GetObject<global::ME.Zhanghai.Android.Fastscroll.FastScrollerBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Calls the virtual Build so that a managed override takes effect. ToLocalJniHandle
            // turns the returned FastScroller into a new local reference for Java, and a null
            // result becomes a zero handle.
            return JNIEnv.ToLocalJniHandle (__this.Build ());
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='me.zhanghai.android.fastscroll']/class[@name='FastScrollerBuilder']/method[@name='build' and count(parameter)=0]"
        [global::Android.Runtime.Register ("build", "()Lme/zhanghai/android/fastscroll/FastScroller;", "GetBuildHandler")]
        public virtual unsafe global::ME.Zhanghai.Android.Fastscroll.FastScroller Build ()
        {
            try {
                // Calls Java build() with no arguments, so null is passed for the argument
                // pointer. The "build.()L…;" key names both method and signature, and _members
                // resolves and caches the method ID on first use.
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("build.()Lme/zhanghai/android/fastscroll/FastScroller;", this, null);
                // Wraps the returned reference as a FastScroller. TransferLocalRef means the
                // wrapper now owns the local reference in __rm; a zero handle yields null.
                return global::Java.Lang.Object.GetObject<global::ME.Zhanghai.Android.Fastscroll.FastScroller> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
            }
        }

        /// <summary>
        /// Lazily cached callback delegate for disableScrollbarAutoHide, used only when a managed
        /// subclass overrides DisableScrollbarAutoHide.
        /// </summary>
        static Delegate cb_disableScrollbarAutoHide;
#pragma warning disable 0169
        /// <summary>
        /// The delegate shape (_JniMarshal_PP_V) takes just the environment and the this pointer
        /// and returns nothing, matching the "()V" Java signature.
        /// </summary>
        static Delegate GetDisableScrollbarAutoHideHandler ()
        {
            if (cb_disableScrollbarAutoHide == null)
                cb_disableScrollbarAutoHide = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_DisableScrollbarAutoHide);
            return cb_disableScrollbarAutoHide;
        }

        /// <summary>
        /// Java-to-managed entry for disableScrollbarAutoHide(). The return type is void, so unlike
        /// the fluent setters nothing is converted back into a JNI handle.
        /// </summary>
        static void n_DisableScrollbarAutoHide (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::ME.Zhanghai.Android.Fastscroll.FastScrollerBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.DisableScrollbarAutoHide ();
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='me.zhanghai.android.fastscroll']/class[@name='FastScrollerBuilder']/method[@name='disableScrollbarAutoHide' and count(parameter)=0]"
        [global::Android.Runtime.Register ("disableScrollbarAutoHide", "()V", "GetDisableScrollbarAutoHideHandler")]
        public virtual unsafe void DisableScrollbarAutoHide ()
        {
            try {
                // Calls the Java method with no arguments. This binding returns void, so the call
                // cannot be chained; callers go on with the same builder reference.
                _members.InstanceMethods.InvokeVirtualVoidMethod ("disableScrollbarAutoHide.()V", this, null);
            } finally {
            }
        }

        /// <summary>
        /// Callback delegate cache for setAnimationHelper. Its name carries the JNI-mangled
        /// parameter type so that it stays distinct from the other setters' caches.
        /// </summary>
        static Delegate cb_setAnimationHelper_Lme_zhanghai_android_fastscroll_FastScroller_AnimationHelper_;
#pragma warning disable 0169
        /// <summary>
        /// Creates the PPL_V delegate on first request: environment, this and one object reference
        /// in, nothing out.
        /// </summary>
        static Delegate GetSetAnimationHelper_Lme_zhanghai_android_fastscroll_FastScroller_AnimationHelper_Handler ()
        {
            if (cb_setAnimationHelper_Lme_zhanghai_android_fastscroll_FastScroller_AnimationHelper_ == null)
                cb_setAnimationHelper_Lme_zhanghai_android_fastscroll_FastScroller_AnimationHelper_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetAnimationHelper_Lme_zhanghai_android_fastscroll_FastScroller_AnimationHelper_);
            return cb_setAnimationHelper_Lme_zhanghai_android_fastscroll_FastScroller_AnimationHelper_;
        }

        /// <summary>
        /// Java-to-managed entry for setAnimationHelper. Java passes its AnimationHelper as a raw
        /// reference that must be wrapped before the managed override can use it.
        /// </summary>
        static void n_SetAnimationHelper_Lme_zhanghai_android_fastscroll_FastScroller_AnimationHelper_ (IntPtr jnienv, IntPtr native__this, IntPtr native_animationHelper)
        {
            var __this = global::Java.Lang.Object.GetObject<global::ME.Zhanghai.Android.Fastscroll.FastScrollerBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Wraps the Java argument as the IAnimationHelper interface without taking ownership.
            // A null Java argument arrives as a zero handle and the wrapper is null.
            var animationHelper = global::Java.Lang.Object.GetObject<global::ME.Zhanghai.Android.Fastscroll.FastScroller.IAnimationHelper> (native_animationHelper, JniHandleOwnership.DoNotTransfer);
            __this.SetAnimationHelper (animationHelper);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='me.zhanghai.android.fastscroll']/class[@name='FastScrollerBuilder']/method[@name='setAnimationHelper' and count(parameter)=1 and parameter[1][@type='me.zhanghai.android.fastscroll.FastScroller.AnimationHelper']]"
        [global::Android.Runtime.Register ("setAnimationHelper", "(Lme/zhanghai/android/fastscroll/FastScroller$AnimationHelper;)V", "GetSetAnimationHelper_Lme_zhanghai_android_fastscroll_FastScroller_AnimationHelper_Handler")]
        public virtual unsafe void SetAnimationHelper (global::ME.Zhanghai.Android.Fastscroll.FastScroller.IAnimationHelper animationHelper)
        {
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                // The helper must be null or an object deriving from Java.Lang.Object. A managed
                // class that implements IAnimationHelper without that base makes this cast throw
                // InvalidCastException before any Java call is made.
                __args [0] = new JniArgumentValue (animationHelper == null ? IntPtr.Zero : ((global::Java.Lang.Object) animationHelper).Handle);
                // Calls through the void-returning "(…FastScroller$AnimationHelper;)V" signature;
                // the `$` marks AnimationHelper as a nested Java type of FastScroller.
                _members.InstanceMethods.InvokeVirtualVoidMethod ("setAnimationHelper.(Lme/zhanghai/android/fastscroll/FastScroller$AnimationHelper;)V", this, __args);
            } finally {
                // Keeps the helper wrapper reachable until after the Java call, so that its handle
                // in __args stays valid for the whole invocation.
                GC.KeepAlive (animationHelper);
            }
        }

        /// <summary>
        /// Callback cache for the Rect overload of setPadding. The separate IIII overload below
        /// keeps its own cache because the two have different JNI signatures.
        /// </summary>
        static Delegate cb_setPadding_Landroid_graphics_Rect_;
#pragma warning disable 0169
        static Delegate GetSetPadding_Landroid_graphics_Rect_Handler ()
        {
            if (cb_setPadding_Landroid_graphics_Rect_ == null)
                cb_setPadding_Landroid_graphics_Rect_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetPadding_Landroid_graphics_Rect_);
            return cb_setPadding_Landroid_graphics_Rect_;
        }

        /// <summary>
        /// Java-to-managed entry for setPadding(Rect). It wraps both the builder and the Rect,
        /// calls the managed override, and returns the resulting builder as a local JNI reference.
        /// </summary>
        static IntPtr n_SetPadding_Landroid_graphics_Rect_ (IntPtr jnienv, IntPtr native__this, IntPtr native_padding)
        {
            var __this = global::Java.Lang.Object.GetObject<global::ME.Zhanghai.Android.Fastscroll.FastScrollerBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var padding = global::Java.Lang.Object.GetObject<global::Android.Graphics.Rect> (native_padding, JniHandleOwnership.DoNotTransfer);
            IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.SetPadding (padding));
            return __ret;
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='me.zhanghai.android.fastscroll']/class[@name='FastScrollerBuilder']/method[@name='setPadding' and count(parameter)=1 and parameter[1][@type='android.graphics.Rect']]"
        [global::Android.Runtime.Register ("setPadding", "(Landroid/graphics/Rect;)Lme/zhanghai/android/fastscroll/FastScrollerBuilder;", "GetSetPadding_Landroid_graphics_Rect_Handler")]
        public virtual unsafe global::ME.Zhanghai.Android.Fastscroll.FastScrollerBuilder SetPadding (global::Android.Graphics.Rect padding)
        {
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                // A null Rect is sent to Java as null. Otherwise the Rect wrapper's handle is
                // passed, so Java sees the same Rect object the caller holds.
                __args [0] = new JniArgumentValue ((global::Java.Lang.Object) padding == null ? IntPtr.Zero : ((global::Java.Lang.Object) padding).Handle);
                // Uses an object-returning call because the Java setter returns a
                // FastScrollerBuilder, which lets callers chain further setters onto the result.
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("setPadding.(Landroid/graphics/Rect;)Lme/zhanghai/android/fastscroll/FastScrollerBuilder;", this, __args);
                // Wraps the returned builder reference with ownership transferred. The chained
                // result is whatever object Java returns, not necessarily this managed instance.
                return global::Java.Lang.Object.GetObject<global::ME.Zhanghai.Android.Fastscroll.FastScrollerBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                // Holds the Rect wrapper alive until Java has finished reading it through the
                // handle.
                GC.KeepAlive (padding);
            }
        }

        /// <summary>
        /// Callback cache for the four-int setPadding overload.
        /// </summary>
        static Delegate cb_setPadding_IIII;
#pragma warning disable 0169
        static Delegate GetSetPadding_IIIIHandler ()
        {
            if (cb_setPadding_IIII == null)
                cb_setPadding_IIII = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIIII_L) n_SetPadding_IIII);
            return cb_setPadding_IIII;
        }

        /// <summary>
        /// Java-to-managed entry for setPadding(int, int, int, int). The ints arrive by value, so
        /// no wrapping is needed before the managed override is called.
        /// </summary>
        static IntPtr n_SetPadding_IIII (IntPtr jnienv, IntPtr native__this, int left, int top, int right, int bottom)
        {
            var __this = global::Java.Lang.Object.GetObject<global::ME.Zhanghai.Android.Fastscroll.FastScrollerBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle (__this.SetPadding (left, top, right, bottom));
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='me.zhanghai.android.fastscroll']/class[@name='FastScrollerBuilder']/method[@name='setPadding' and count(parameter)=4 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int']]"
        [global::Android.Runtime.Register ("setPadding", "(IIII)Lme/zhanghai/android/fastscroll/FastScrollerBuilder;", "GetSetPadding_IIIIHandler")]
        public virtual unsafe global::ME.Zhanghai.Android.Fastscroll.FastScrollerBuilder SetPadding (int left, int top, int right, int bottom)
        {
            try {
                // Four slots, filled in the order the "(IIII)" signature expects: left, top,
                // right, bottom. For SetPadding(16, 0, 16, 8), slot 0 holds 16, slot 1 holds 0,
                // slot 2 holds 16 and slot 3 holds 8; swapping any two assignments would silently
                // move padding to the wrong edge.
                JniArgumentValue* __args = stackalloc JniArgumentValue [4];
                __args [0] = new JniArgumentValue (left);
                __args [1] = new JniArgumentValue (top);
                __args [2] = new JniArgumentValue (right);
                __args [3] = new JniArgumentValue (bottom);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("setPadding.(IIII)Lme/zhanghai/android/fastscroll/FastScrollerBuilder;", this, __args);
                // Same ownership rule as the Rect overload: the wrapper takes over the returned
                // local reference.
                return global::Java.Lang.Object.GetObject<global::ME.Zhanghai.Android.Fastscroll.FastScrollerBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
            }
        }

        /// <summary>
        /// Callback cache for setPopupOnlyThumbTouch; the "_Z" suffix is the JNI code for boolean.
        /// </summary>
        static Delegate cb_setPopupOnlyThumbTouch_Z;
#pragma warning disable 0169
        static Delegate GetSetPopupOnlyThumbTouch_ZHandler ()
        {
            if (cb_setPopupOnlyThumbTouch_Z == null)
                cb_setPopupOnlyThumbTouch_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_L) n_SetPopupOnlyThumbTouch_Z);
            return cb_setPopupOnlyThumbTouch_Z;
        }

        /// <summary>
        /// Java-to-managed entry. The boolean arrives already converted from the JNI jboolean, and
        /// the result goes back as a new local reference.
        /// </summary>
        static IntPtr n_SetPopupOnlyThumbTouch_Z (IntPtr jnienv, IntPtr native__this, bool withOnlyThumb)
        {
            var __this = global::Java.Lang.Object.GetObject<global::ME.Zhanghai.Android.Fastscroll.FastScrollerBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle (__this.SetPopupOnlyThumbTouch (withOnlyThumb));
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='me.zhanghai.android.fastscroll']/class[@name='FastScrollerBuilder']/method[@name='setPopupOnlyThumbTouch' and count(parameter)=1 and parameter[1][@type='boolean']]"
        [global::Android.Runtime.Register ("setPopupOnlyThumbTouch", "(Z)Lme/zhanghai/android/fastscroll/FastScrollerBuilder;", "GetSetPopupOnlyThumbTouch_ZHandler")]
        public virtual unsafe global::ME.Zhanghai.Android.Fastscroll.FastScrollerBuilder SetPopupOnlyThumbTouch (bool withOnlyThumb)
        {
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                // A single boolean slot for the "(Z)" signature. true and false map directly to
                // the JNI jboolean values 1 and 0.
                __args [0] = new JniArgumentValue (withOnlyThumb);
                // An object-returning call, because the Java setter hands back a builder for
                // chaining.
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("setPopupOnlyThumbTouch.(Z)Lme/zhanghai/android/fastscroll/FastScrollerBuilder;", this, __args);
                return global::Java.Lang.Object.GetObject<global::ME.Zhanghai.Android.Fastscroll.FastScrollerBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
            }
        }

        /// <summary>
        /// Callback cache for setPopupTextProvider.
        /// </summary>
        static Delegate cb_setPopupTextProvider_Lme_zhanghai_android_fastscroll_PopupTextProvider_;
#pragma warning disable 0169
        static Delegate GetSetPopupTextProvider_Lme_zhanghai_android_fastscroll_PopupTextProvider_Handler ()
        {
            if (cb_setPopupTextProvider_Lme_zhanghai_android_fastscroll_PopupTextProvider_ == null)
                cb_setPopupTextProvider_Lme_zhanghai_android_fastscroll_PopupTextProvider_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetPopupTextProvider_Lme_zhanghai_android_fastscroll_PopupTextProvider_);
            return cb_setPopupTextProvider_Lme_zhanghai_android_fastscroll_PopupTextProvider_;
        }

        /// <summary>
        /// Java-to-managed entry for setPopupTextProvider. It wraps the provider reference as
        /// IPopupTextProvider without taking ownership and returns the override's builder as a
        /// local reference.
        /// </summary>
        static IntPtr n_SetPopupTextProvider_Lme_zhanghai_android_fastscroll_PopupTextProvider_ (IntPtr jnienv, IntPtr native__this, IntPtr native_popupTextProvider)
        {
            var __this = global::Java.Lang.Object.GetObject<global::ME.Zhanghai.Android.Fastscroll.FastScrollerBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var popupTextProvider = global::Java.Lang.Object.GetObject<global::ME.Zhanghai.Android.Fastscroll.IPopupTextProvider> (native_popupTextProvider, JniHandleOwnership.DoNotTransfer);
            IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.SetPopupTextProvider (popupTextProvider));
            return __ret;
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='me.zhanghai.android.fastscroll']/class[@name='FastScrollerBuilder']/method[@name='setPopupTextProvider' and count(parameter)=1 and parameter[1][@type='me.zhanghai.android.fastscroll.PopupTextProvider']]"
        [global::Android.Runtime.Register ("setPopupTextProvider", "(Lme/zhanghai/android/fastscroll/PopupTextProvider;)Lme/zhanghai/android/fastscroll/FastScrollerBuilder;", "GetSetPopupTextProvider_Lme_zhanghai_android_fastscroll_PopupTextProvider_Handler")]
        public virtual unsafe global::ME.Zhanghai.Android.Fastscroll.FastScrollerBuilder SetPopupTextProvider (global::ME.Zhanghai.Android.Fastscroll.IPopupTextProvider popupTextProvider)
        {
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                // As with the other interface-typed parameters, a non-null provider must derive
                // from Java.Lang.Object, or the cast throws InvalidCastException. Null goes to
                // Java as null.
                __args [0] = new JniArgumentValue (popupTextProvider == null ? IntPtr.Zero : ((global::Java.Lang.Object) popupTextProvider).Handle);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("setPopupTextProvider.(Lme/zhanghai/android/fastscroll/PopupTextProvider;)Lme/zhanghai/android/fastscroll/FastScrollerBuilder;", this, __args);
                return global::Java.Lang.Object.GetObject<global::ME.Zhanghai.Android.Fastscroll.FastScrollerBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                // Keeps the provider wrapper reachable while Java may still be reading its handle
                // during the call.
                GC.KeepAlive (popupTextProvider);
            }
        }

        /// <summary>
        /// Callback cache for setThumbDrawable.
        /// </summary>
        static Delegate cb_setThumbDrawable_Landroid_graphics_drawable_Drawable_;
#pragma warning disable 0169
        static Delegate GetSetThumbDrawable_Landroid_graphics_drawable_Drawable_Handler ()
        {
            if (cb_setThumbDrawable_Landroid_graphics_drawable_Drawable_ == null)
                cb_setThumbDrawable_Landroid_graphics_drawable_Drawable_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetThumbDrawable_Landroid_graphics_drawable_Drawable_);
            return cb_setThumbDrawable_Landroid_graphics_drawable_Drawable_;
        }

        /// <summary>
        /// Java-to-managed entry for setThumbDrawable. It wraps the incoming Drawable reference
        /// without ownership and returns the chained builder.
        /// </summary>
        static IntPtr n_SetThumbDrawable_Landroid_graphics_drawable_Drawable_ (IntPtr jnienv, IntPtr native__this, IntPtr native_thumbDrawable)
        {
            var __this = global::Java.Lang.Object.GetObject<global::ME.Zhanghai.Android.Fastscroll.FastScrollerBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var thumbDrawable = global::Java.Lang.Object.GetObject<global::Android.Graphics.Drawables.Drawable> (native_thumbDrawable, JniHandleOwnership.DoNotTransfer);
            IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.SetThumbDrawable (thumbDrawable));
            return __ret;
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='me.zhanghai.android.fastscroll']/class[@name='FastScrollerBuilder']/method[@name='setThumbDrawable' and count(parameter)=1 and parameter[1][@type='android.graphics.drawable.Drawable']]"
        [global::Android.Runtime.Register ("setThumbDrawable", "(Landroid/graphics/drawable/Drawable;)Lme/zhanghai/android/fastscroll/FastScrollerBuilder;", "GetSetThumbDrawable_Landroid_graphics_drawable_Drawable_Handler")]
        public virtual unsafe global::ME.Zhanghai.Android.Fastscroll.FastScrollerBuilder SetThumbDrawable (global::Android.Graphics.Drawables.Drawable thumbDrawable)
        {
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                // Passes the Drawable's handle, or zero for null. Since Drawable is already a
                // Java.Lang.Object subclass, the cast here always succeeds.
                __args [0] = new JniArgumentValue ((global::Java.Lang.Object) thumbDrawable == null ? IntPtr.Zero : ((global::Java.Lang.Object) thumbDrawable).Handle);
                // An object-returning call with the Drawable signature, distinct from
                // setTrackDrawable only by the method name in the key.
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("setThumbDrawable.(Landroid/graphics/drawable/Drawable;)Lme/zhanghai/android/fastscroll/FastScrollerBuilder;", this, __args);
                return global::Java.Lang.Object.GetObject<global::ME.Zhanghai.Android.Fastscroll.FastScrollerBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                // Prevents the Drawable wrapper from being collected before Java has received its
                // reference.
                GC.KeepAlive (thumbDrawable);
            }
        }

        /// <summary>
        /// Callback cache for setTrackDrawable.
        /// </summary>
        static Delegate cb_setTrackDrawable_Landroid_graphics_drawable_Drawable_;
#pragma warning disable 0169
        static Delegate GetSetTrackDrawable_Landroid_graphics_drawable_Drawable_Handler ()
        {
            if (cb_setTrackDrawable_Landroid_graphics_drawable_Drawable_ == null)
                cb_setTrackDrawable_Landroid_graphics_drawable_Drawable_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetTrackDrawable_Landroid_graphics_drawable_Drawable_);
            return cb_setTrackDrawable_Landroid_graphics_drawable_Drawable_;
        }

        /// <summary>
        /// Java-to-managed entry for setTrackDrawable. The flow mirrors the thumb-drawable callback
        /// but dispatches to SetTrackDrawable.
        /// </summary>
        static IntPtr n_SetTrackDrawable_Landroid_graphics_drawable_Drawable_ (IntPtr jnienv, IntPtr native__this, IntPtr native_trackDrawable)
        {
            var __this = global::Java.Lang.Object.GetObject<global::ME.Zhanghai.Android.Fastscroll.FastScrollerBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var trackDrawable = global::Java.Lang.Object.GetObject<global::Android.Graphics.Drawables.Drawable> (native_trackDrawable, JniHandleOwnership.DoNotTransfer);
            IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.SetTrackDrawable (trackDrawable));
            return __ret;
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='me.zhanghai.android.fastscroll']/class[@name='FastScrollerBuilder']/method[@name='setTrackDrawable' and count(parameter)=1 and parameter[1][@type='android.graphics.drawable.Drawable']]"
        [global::Android.Runtime.Register ("setTrackDrawable", "(Landroid/graphics/drawable/Drawable;)Lme/zhanghai/android/fastscroll/FastScrollerBuilder;", "GetSetTrackDrawable_Landroid_graphics_drawable_Drawable_Handler")]
        public virtual unsafe global::ME.Zhanghai.Android.Fastscroll.FastScrollerBuilder SetTrackDrawable (global::Android.Graphics.Drawables.Drawable trackDrawable)
        {
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                // Null maps to a zero handle; otherwise the Drawable wrapper's handle is forwarded
                // unchanged.
                __args [0] = new JniArgumentValue ((global::Java.Lang.Object) trackDrawable == null ? IntPtr.Zero : ((global::Java.Lang.Object) trackDrawable).Handle);
                // Calls the Java setter and receives the builder it returns for chaining.
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("setTrackDrawable.(Landroid/graphics/drawable/Drawable;)Lme/zhanghai/android/fastscroll/FastScrollerBuilder;", this, __args);
                return global::Java.Lang.Object.GetObject<global::ME.Zhanghai.Android.Fastscroll.FastScrollerBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                // Holds the track Drawable wrapper alive across the JNI call.
                GC.KeepAlive (trackDrawable);
            }
        }

        /// <summary>
        /// Callback cache for setViewHelper. Its parameter type is the nested
        /// FastScroller$ViewHelper interface.
        /// </summary>
        static Delegate cb_setViewHelper_Lme_zhanghai_android_fastscroll_FastScroller_ViewHelper_;
#pragma warning disable 0169
        static Delegate GetSetViewHelper_Lme_zhanghai_android_fastscroll_FastScroller_ViewHelper_Handler ()
        {
            if (cb_setViewHelper_Lme_zhanghai_android_fastscroll_FastScroller_ViewHelper_ == null)
                cb_setViewHelper_Lme_zhanghai_android_fastscroll_FastScroller_ViewHelper_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetViewHelper_Lme_zhanghai_android_fastscroll_FastScroller_ViewHelper_);
            return cb_setViewHelper_Lme_zhanghai_android_fastscroll_FastScroller_ViewHelper_;
        }

        /// <summary>
        /// Java-to-managed entry for setViewHelper. It wraps the argument as IViewHelper with
        /// DoNotTransfer and returns the override's builder as a local reference.
        /// </summary>
        static IntPtr n_SetViewHelper_Lme_zhanghai_android_fastscroll_FastScroller_ViewHelper_ (IntPtr jnienv, IntPtr native__this, IntPtr native_viewHelper)
        {
            var __this = global::Java.Lang.Object.GetObject<global::ME.Zhanghai.Android.Fastscroll.FastScrollerBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var viewHelper = global::Java.Lang.Object.GetObject<global::ME.Zhanghai.Android.Fastscroll.FastScroller.IViewHelper> (native_viewHelper, JniHandleOwnership.DoNotTransfer);
            IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.SetViewHelper (viewHelper));
            return __ret;
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='me.zhanghai.android.fastscroll']/class[@name='FastScrollerBuilder']/method[@name='setViewHelper' and count(parameter)=1 and parameter[1][@type='me.zhanghai.android.fastscroll.FastScroller.ViewHelper']]"
        [global::Android.Runtime.Register ("setViewHelper", "(Lme/zhanghai/android/fastscroll/FastScroller$ViewHelper;)Lme/zhanghai/android/fastscroll/FastScrollerBuilder;", "GetSetViewHelper_Lme_zhanghai_android_fastscroll_FastScroller_ViewHelper_Handler")]
        public virtual unsafe global::ME.Zhanghai.Android.Fastscroll.FastScrollerBuilder SetViewHelper (global::ME.Zhanghai.Android.Fastscroll.FastScroller.IViewHelper viewHelper)
        {
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                // The helper must be null or a Java.Lang.Object subclass. Any other IViewHelper
                // implementation makes this cast throw before Java is reached.
                __args [0] = new JniArgumentValue (viewHelper == null ? IntPtr.Zero : ((global::Java.Lang.Object) viewHelper).Handle);
                // Calls the Java setter. Unlike setAnimationHelper, this one returns a builder, so
                // it can be chained.
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("setViewHelper.(Lme/zhanghai/android/fastscroll/FastScroller$ViewHelper;)Lme/zhanghai/android/fastscroll/FastScrollerBuilder;", this, __args);
                return global::Java.Lang.Object.GetObject<global::ME.Zhanghai.Android.Fastscroll.FastScrollerBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                // Keeps the view-helper wrapper reachable until the Java call has returned.
                GC.KeepAlive (viewHelper);
            }
        }

        /// <summary>
        /// Callback cache for useDefaultStyle; "_III" records its three int parameters.
        /// </summary>
        static Delegate cb_useDefaultStyle_III;
#pragma warning disable 0169
        static Delegate GetUseDefaultStyle_IIIHandler ()
        {
            if (cb_useDefaultStyle_III == null)
                cb_useDefaultStyle_III = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIII_L) n_UseDefaultStyle_III);
            return cb_useDefaultStyle_III;
        }

        /// <summary>
        /// Java-to-managed entry for useDefaultStyle. The three ints come through by value in the
        /// same order as the Java parameters.
        /// </summary>
        static IntPtr n_UseDefaultStyle_III (IntPtr jnienv, IntPtr native__this, int colorThumb, int colorTrack, int colorPopup)
        {
            var __this = global::Java.Lang.Object.GetObject<global::ME.Zhanghai.Android.Fastscroll.FastScrollerBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle (__this.UseDefaultStyle (colorThumb, colorTrack, colorPopup));
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='me.zhanghai.android.fastscroll']/class[@name='FastScrollerBuilder']/method[@name='useDefaultStyle' and count(parameter)=3 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='int']]"
        [global::Android.Runtime.Register ("useDefaultStyle", "(III)Lme/zhanghai/android/fastscroll/FastScrollerBuilder;", "GetUseDefaultStyle_IIIHandler")]
        public virtual unsafe global::ME.Zhanghai.Android.Fastscroll.FastScrollerBuilder UseDefaultStyle (int colorThumb, int colorTrack, int colorPopup)
        {
            try {
                // Three slots in signature order: thumb, track, popup. Each int is passed to Java
                // bit for bit, so a color whose high bit is set, which is negative as a C# int,
                // reaches Java unchanged.
                JniArgumentValue* __args = stackalloc JniArgumentValue [3];
                __args [0] = new JniArgumentValue (colorThumb);
                __args [1] = new JniArgumentValue (colorTrack);
                __args [2] = new JniArgumentValue (colorPopup);
                // Calls the "(III)" overload and receives the builder for chaining.
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("useDefaultStyle.(III)Lme/zhanghai/android/fastscroll/FastScrollerBuilder;", this, __args);
                return global::Java.Lang.Object.GetObject<global::ME.Zhanghai.Android.Fastscroll.FastScrollerBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
            }
        }

        /// <summary>
        /// Callback cache for useMd2Style.
        /// </summary>
        static Delegate cb_useMd2Style;
#pragma warning disable 0169
        static Delegate GetUseMd2StyleHandler ()
        {
            if (cb_useMd2Style == null)
                cb_useMd2Style = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_UseMd2Style);
            return cb_useMd2Style;
        }

        /// <summary>
        /// Java-to-managed entry for useMd2Style. It takes no arguments beyond this and returns the
        /// override's builder as a local reference.
        /// </summary>
        static IntPtr n_UseMd2Style (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::ME.Zhanghai.Android.Fastscroll.FastScrollerBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle (__this.UseMd2Style ());
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='me.zhanghai.android.fastscroll']/class[@name='FastScrollerBuilder']/method[@name='useMd2Style' and count(parameter)=0]"
        [global::Android.Runtime.Register ("useMd2Style", "()Lme/zhanghai/android/fastscroll/FastScrollerBuilder;", "GetUseMd2StyleHandler")]
        public virtual unsafe global::ME.Zhanghai.Android.Fastscroll.FastScrollerBuilder UseMd2Style ()
        {
            try {
                // Calls the no-argument Java method, so null is passed for the argument block.
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("useMd2Style.()Lme/zhanghai/android/fastscroll/FastScrollerBuilder;", this, null);
                // Takes ownership of the returned local reference while wrapping it as a
                // FastScrollerBuilder.
                return global::Java.Lang.Object.GetObject<global::ME.Zhanghai.Android.Fastscroll.FastScrollerBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
            }
        }

        /// <summary>
        /// One table shared by all instances. It binds the JNI class name to this managed type and
        /// caches the class handle and method IDs that every call above looks up by
        /// "name.signature". As a static readonly field it is set up once, when the type is
        /// initialized.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("me/zhanghai/android/fastscroll/FastScrollerBuilder", typeof (global::ME.Zhanghai.Android.Fastscroll.FastScrollerBuilder));
    }
}
