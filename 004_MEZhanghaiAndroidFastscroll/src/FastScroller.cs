/*
 * Wraps an existing Java fast-scroller object so managed code can set its padding through JNI,
 * either as a Rect or as four edge values. Outgoing calls go through _members, which finds the
 * Java method by its "name.descriptor" key and invokes it on this object. The static n_ callbacks
 * handle the reverse direction: a Java call on an object backed by a managed subclass is routed to
 * the matching virtual SetPadding overload. The partial class also holds the nested animation and
 * view helper types.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace ME.Zhanghai.Android.Fastscroll {
    // Metadata.xml XPath class reference: path="/api/package[@name='me.zhanghai.android.fastscroll']/class[@name='FastScroller']"
    [global::Android.Runtime.Register("me/zhanghai/android/fastscroll/FastScroller", DoNotGenerateAcw=true)]
    public partial class FastScroller : global::Java.Lang.Object {
        /// <summary>
        /// Hides the base class_ref and returns the handle of this Java class as recorded in
        /// _members.
        /// </summary>
        internal static new nint class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        [global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0051:Remove unused private members", Justification = "Some targets don't support partial methods, which are otherwise unused.")]
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public override unsafe global::Java.Interop.JniPeerMembers JniPeerMembers {
            get {
                return _members;
            }
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
        protected override global::System.IntPtr ThresholdClass {
            get {
                // Unlike the helper invokers, this reports the declared class handle from _members
                // rather than the object's runtime class.
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
        protected override global::System.Type ThresholdType {
            get {
                return _members.ManagedPeerType;
            }
        }

        /// <summary>
        /// Used when wrapping a Java instance that already exists; transfer decides whether this
        /// wrapper owns the incoming reference.
        /// </summary>
        protected FastScroller (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

        static Delegate? cb_setPadding_Landroid_graphics_Rect_;
#pragma warning disable 0169
        static Delegate GetSetPadding_Landroid_graphics_Rect_Handler ()
        {
            if (cb_setPadding_Landroid_graphics_Rect_ is null)
                cb_setPadding_Landroid_graphics_Rect_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetPadding_Landroid_graphics_Rect_);
            return cb_setPadding_Landroid_graphics_Rect_;
        }

        /// <summary>
        /// padding is left nullable here, so a null Rect from Java reaches SetPadding as null.
        /// </summary>
        static void n_SetPadding_Landroid_graphics_Rect_ (IntPtr jnienv, IntPtr native__this, IntPtr native_padding)
        {
            var __this = global::Java.Lang.Object.GetObject<ME.Zhanghai.Android.Fastscroll.FastScroller> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var padding = global::Java.Lang.Object.GetObject<global::Android.Graphics.Rect> (native_padding, JniHandleOwnership.DoNotTransfer);
            __this.SetPadding (padding);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='me.zhanghai.android.fastscroll']/class[@name='FastScroller']/method[@name='setPadding' and count(parameter)=1 and parameter[1][@type='android.graphics.Rect']]"
        [Register ("setPadding", "(Landroid/graphics/Rect;)V", "GetSetPadding_Landroid_graphics_Rect_Handler")]
        public virtual unsafe void SetPadding (global::Android.Graphics.Rect? padding)
        {
            // The try/finally makes sure GC.KeepAlive runs even if the Java call throws.
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                // A null Rect is sent as IntPtr.Zero, which Java receives as null. Otherwise the
                // Rect's own handle is passed.
                __args [0] = new JniArgumentValue ((padding == null) ? IntPtr.Zero : ((global::Java.Lang.Object) padding).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod ("setPadding.(Landroid/graphics/Rect;)V", this, __args);
            } finally {
                // Keeps the managed Rect reachable until the Java call has returned, so its handle
                // stays valid while it is being used.
                GC.KeepAlive (padding);
            }
        }

        static Delegate? cb_setPadding_IIII;
#pragma warning disable 0169
        static Delegate GetSetPadding_IIIIHandler ()
        {
            if (cb_setPadding_IIII is null)
                cb_setPadding_IIII = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIIII_V) n_SetPadding_IIII);
            return cb_setPadding_IIII;
        }

        /// <summary>
        /// Forwards the four ints from Java to the managed overload unchanged, in left, top, right,
        /// bottom order.
        /// </summary>
        static void n_SetPadding_IIII (IntPtr jnienv, IntPtr native__this, int left, int top, int right, int bottom)
        {
            var __this = global::Java.Lang.Object.GetObject<ME.Zhanghai.Android.Fastscroll.FastScroller> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            __this.SetPadding (left, top, right, bottom);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='me.zhanghai.android.fastscroll']/class[@name='FastScroller']/method[@name='setPadding' and count(parameter)=4 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int']]"
        [Register ("setPadding", "(IIII)V", "GetSetPadding_IIIIHandler")]
        public virtual unsafe void SetPadding (int left, int top, int right, int bottom)
        {
            // Plain ints need no handle and no KeepAlive. The four slots follow the "(IIII)V"
            // order: left, top, right, bottom.
            JniArgumentValue* __args = stackalloc JniArgumentValue [4];
            __args [0] = new JniArgumentValue (left);
            __args [1] = new JniArgumentValue (top);
            __args [2] = new JniArgumentValue (right);
            __args [3] = new JniArgumentValue (bottom);
            _members.InstanceMethods.InvokeVirtualVoidMethod ("setPadding.(IIII)V", this, __args);
        }

        /// <summary>
        /// Keyed by the JNI name of FastScroller. Every InvokeVirtualVoidMethod lookup above, as
        /// well as class_ref and ThresholdClass, depends on it.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("me/zhanghai/android/fastscroll/FastScroller", typeof (FastScroller));
    }
}
