/*
 * Makes an abstract Java transition class usable from C#. C# code can call its Java methods, and
 * Java code can reach C# overrides. Calls made from C# go through the shared static _members
 * table, which finds each Java method or field by name and JNI signature and invokes it on the
 * wrapped Java object. Calls made from Java arrive at the static n_ methods, which the runtime
 * finds through the handler getters named in each Register attribute. Each n_ method turns the raw
 * handles into managed wrappers and forwards to the matching virtual or abstract member, so a
 * subclass must implement OnStart, OnPredrawOld, OnPredrawTarget, RevertPostDrawOld and
 * RevertPostDrawTarget. The MDuration and Interpolators properties read and write the Java
 * instance fields directly instead of going through methods.
 */
using System;
using Android.Graphics;
using Android.Runtime;
using Miratro.ImageLoaderLib.Transitions.Drawables;
using Android.Views.Animations;
using System.Collections;
using Java.Interop;
using Java.Lang;
using Object = Java.Lang.Object;

namespace Miratro.ImageLoaderLib.Transitions.Modules {
    /// <summary>
    /// DoNotGenerateAcw tells the build that the Java class already exists under the registered
    /// name, so no Java wrapper class is produced for this type itself; managed subclasses still
    /// get their own.
    /// </summary>
    [Register("com/miratro/imageloader/transitions/modules/TransitionModule", DoNotGenerateAcw = true)]
    public abstract class TransitionModule : Object
    {
        /// <summary>
        /// Returns the JNI handle of the Java class, taken from _members, for code that needs the
        /// class reference rather than an instance.
        /// </summary>
        internal static nint class_ref => _members.JniPeerType.PeerReference.Handle;

        /// <summary>
        /// Hands the base Java.Lang.Object this class's member table, so the inherited machinery
        /// resolves methods and fields against this Java class.
        /// </summary>
        public override JniPeerMembers JniPeerMembers => _members;

        /// <summary>
        /// The threshold class and type tell the runtime where this binding sits in the hierarchy.
        /// When a call comes from a managed subclass, the runtime can then call this class's Java
        /// method non-virtually, so a C# override that calls base reaches the Java code instead of
        /// calling itself again.
        /// </summary>
        protected override nint ThresholdClass => _members.JniPeerType.PeerReference.Handle;

        protected override System.Type ThresholdType => _members.ManagedPeerType;

        /// <summary>
        /// Used by the runtime when an existing Java object needs a managed peer; transfer states
        /// whether this wrapper takes over the given reference or only borrows it.
        /// </summary>
        protected TransitionModule(nint javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// Creates a new Java object through its constructor that takes one long. The base call
        /// starts with a zero handle, so the body decides whether a Java object must be made.
        /// </summary>
        [Register(".ctor", "(J)V", "")]
        public unsafe TransitionModule(long duration) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A nonzero handle means the Java side already built the object and is only attaching
            // this managed peer, so creating a second Java instance would orphan one of them.
            if (Handle != IntPtr.Zero)
                return;

            // Arguments are packed into a stack buffer of JniArgumentValue, one slot per Java
            // parameter; duration fills the single long slot.
            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(duration);
            // Passing GetType() lets a managed subclass get a Java object of its own Java type
            // rather than of this base class; the signature string must match the one used in
            // FinishCreateInstance.
            var __r = _members.InstanceMethods.StartCreateInstance("(J)V", GetType(), __args);
            // Takes ownership of the local reference returned by the allocation, so the wrapper
            // keeps the object alive after this frame returns.
            SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
            // Completes construction with the same signature and arguments, so the Java
            // constructor runs with the given duration.
            _members.InstanceMethods.FinishCreateInstance("(J)V", this, __args);
        }

        /// <summary>
        /// Cached delegate handed to JNI for Java calls to getDuration; it stays null until the
        /// handler getter first runs.
        /// </summary>
        static Delegate cb_getDuration;
        /// <summary>
        /// The runtime calls this getter, named in the Register attribute, when it binds the Java
        /// method to managed code. It builds the delegate once and returns the same one on later
        /// calls. JNINativeWrapper wraps the call so a managed exception goes to the runtime's
        /// handling instead of crossing the JNI boundary unchecked.
        /// </summary>
        static Delegate GetGetDurationHandler()
        {
            if (cb_getDuration == null)
                cb_getDuration = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_J(n_GetDuration));
            return cb_getDuration;
        }

        /// <summary>
        /// Entry point for Java calls to getDuration. It finds the managed peer for native__this
        /// without taking ownership, because Java still owns that reference, and returns its
        /// Duration, which is a subclass override when one exists.
        /// </summary>
        static long n_GetDuration(nint jnienv, nint native__this)
        {
            var __this = Object.GetObject<TransitionModule>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.Duration;
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.miratro.imageloader.transitions.modules']/class[@name='TransitionModule']/method[@name='getDuration' and count(parameter)=0]"
        public virtual unsafe long Duration
        {
            // Ties the Java getter getDuration with signature ()J to GetGetDurationHandler, so
            // Java calls route into n_GetDuration.
            [Register("getDuration", "()J", "GetGetDurationHandler")]
            get
            {
                // The lookup key is the Java name, a dot, then the JNI signature; ()J means no
                // parameters and a long result.
                const string __id = "getDuration.()J";

                try
                {
                    // No arguments are needed, so null is passed for the argument buffer.
                    var __rm = _members.InstanceMethods.InvokeVirtualInt64Method(__id, this, null);
                    return __rm;
                }
                finally
                {
                }
            }
        }

        /// <summary>
        /// Cached delegate for Java calls to calculatePercentCompleted(long); it is built on first
        /// request and reused after that.
        /// </summary>
        static Delegate cb_calculatePercentCompleted_J;
        static Delegate GetCalculatePercentCompleted_JHandler()
        {
            if (cb_calculatePercentCompleted_J == null)
                cb_calculatePercentCompleted_J = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPJ_F(n_CalculatePercentCompleted_J));
            return cb_calculatePercentCompleted_J;
        }

        /// <summary>
        /// Entry point from Java. It resolves the peer without taking ownership and forwards
        /// startTimeMs to the managed CalculatePercentCompleted, so a C# override supplies the
        /// float that Java receives.
        /// </summary>
        static float n_CalculatePercentCompleted_J(nint jnienv, nint native__this, long startTimeMs)
        {
            var __this = Object.GetObject<TransitionModule>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.CalculatePercentCompleted(startTimeMs);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.miratro.imageloader.transitions.modules']/class[@name='TransitionModule']/method[@name='calculatePercentCompleted' and count(parameter)=1 and parameter[1][@type='long']]"
        [Register("calculatePercentCompleted", "(J)F", "GetCalculatePercentCompleted_JHandler")]
        protected virtual unsafe float CalculatePercentCompleted(long startTimeMs)
        {
            // The signature (J)F takes one long and returns a float, matching the startTimeMs
            // parameter and the float result.
            const string __id = "calculatePercentCompleted.(J)F";

            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(startTimeMs);
            // Invokes the Java implementation and returns its float result unchanged; this C#
            // method does no arithmetic of its own.
            var __rm = _members.InstanceMethods.InvokeVirtualSingleMethod(__id, this, __args);
            return __rm;

        }

        /// <summary>
        /// Cached delegate for Java calls to getInterpolator(int); it is built lazily by the getter
        /// below.
        /// </summary>
        static Delegate cb_getInterpolator_I;
        static Delegate GetGetInterpolator_IHandler()
        {
            if (cb_getInterpolator_I == null)
                cb_getInterpolator_I = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPI_L(n_GetInterpolator_I));
            return cb_getInterpolator_I;
        }

        /// <summary>
        /// Entry point from Java. It calls the managed GetInterpolator and turns the returned
        /// interpolator into a local JNI handle, because JNI expects a raw reference as the return
        /// value.
        /// </summary>
        static nint n_GetInterpolator_I(nint jnienv, nint native__this, int id)
        {
            var __this = Object.GetObject<TransitionModule>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle(__this.GetInterpolator(id));
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.miratro.imageloader.transitions.modules']/class[@name='TransitionModule']/method[@name='getInterpolator' and count(parameter)=1 and parameter[1][@type='int']]"
        [Register("getInterpolator", "(I)Landroid/view/animation/Interpolator;", "GetGetInterpolator_IHandler")]
        public virtual unsafe IInterpolator GetInterpolator(int id)
        {
            // The signature takes an int id and returns an android.view.animation.Interpolator
            // object.
            const string __id = "getInterpolator.(I)Landroid/view/animation/Interpolator;";

            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(id);
            // Invokes the Java getInterpolator with the id and gets back an object reference.
            var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, __args);
            // Wraps the returned local reference as an IInterpolator and takes ownership of it, so
            // no separate release step is needed here.
            return Object.GetObject<IInterpolator>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// Cached delegate for the interpolate overload that takes an int and a float.
        /// </summary>
        static Delegate cb_interpolate_IF;
        static Delegate GetInterpolate_IFHandler()
        {
            if (cb_interpolate_IF == null)
                cb_interpolate_IF = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPIF_F(n_Interpolate_IF));
            return cb_interpolate_IF;
        }

        /// <summary>
        /// Entry point from Java for interpolate(int, float). Because percentCompleted is a float,
        /// C# overload resolution picks the float overload of Interpolate, not the long one.
        /// </summary>
        static float n_Interpolate_IF(nint jnienv, nint native__this, int id, float percentCompleted)
        {
            var __this = Object.GetObject<TransitionModule>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.Interpolate(id, percentCompleted);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.miratro.imageloader.transitions.modules']/class[@name='TransitionModule']/method[@name='interpolate' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='float']]"
        [Register("interpolate", "(IF)F", "GetInterpolate_IFHandler")]
        protected virtual unsafe float Interpolate(int id, float percentCompleted)
        {
            // Two Java overloads share the name interpolate; only the signature, (IF)F here and
            // (IJ)F below, tells their lookup keys apart.
            const string __id = "interpolate.(IF)F";

            // Two slots are needed: the int id first, then the float, in the Java parameter order.
            JniArgumentValue* __args = stackalloc JniArgumentValue[2];
            __args[0] = new JniArgumentValue(id);
            __args[1] = new JniArgumentValue(percentCompleted);
            var __rm = _members.InstanceMethods.InvokeVirtualSingleMethod(__id, this, __args);
            return __rm;

        }

        /// <summary>
        /// Cached delegate for the interpolate overload that takes an int and a long.
        /// </summary>
        static Delegate cb_interpolate_IJ;
        static Delegate GetInterpolate_IJHandler()
        {
            if (cb_interpolate_IJ == null)
                cb_interpolate_IJ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPIJ_F(n_Interpolate_IJ));
            return cb_interpolate_IJ;
        }

        /// <summary>
        /// Entry point from Java for interpolate(int, long). Because startTimeMs is a long, the
        /// call binds to the long overload, keeping the two Java overloads mapped to separate C#
        /// methods.
        /// </summary>
        static float n_Interpolate_IJ(nint jnienv, nint native__this, int id, long startTimeMs)
        {
            var __this = Object.GetObject<TransitionModule>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.Interpolate(id, startTimeMs);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.miratro.imageloader.transitions.modules']/class[@name='TransitionModule']/method[@name='interpolate' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='long']]"
        [Register("interpolate", "(IJ)F", "GetInterpolate_IJHandler")]
        protected virtual unsafe float Interpolate(int id, long startTimeMs)
        {
            // This signature differs from the float overload only in its second parameter, J for
            // long.
            const string __id = "interpolate.(IJ)F";

            JniArgumentValue* __args = stackalloc JniArgumentValue[2];
            __args[0] = new JniArgumentValue(id);
            __args[1] = new JniArgumentValue(startTimeMs);
            var __rm = _members.InstanceMethods.InvokeVirtualSingleMethod(__id, this, __args);
            return __rm;

        }

        /// <summary>
        /// Cached delegate for Java calls to onPredrawOld; the long name encodes the Java parameter
        /// types.
        /// </summary>
        static Delegate cb_onPredrawOld_Lcom_miratro_imageloader_transitions_drawables_TransitionDrawable_Landroid_graphics_Canvas_Landroid_graphics_drawable_Drawable_J;
        static Delegate GetOnPredrawOld_Lcom_miratro_imageloader_transitions_drawables_TransitionDrawable_Landroid_graphics_Canvas_Landroid_graphics_drawable_Drawable_JHandler()
        {
            if (cb_onPredrawOld_Lcom_miratro_imageloader_transitions_drawables_TransitionDrawable_Landroid_graphics_Canvas_Landroid_graphics_drawable_Drawable_J == null)
                cb_onPredrawOld_Lcom_miratro_imageloader_transitions_drawables_TransitionDrawable_Landroid_graphics_Canvas_Landroid_graphics_drawable_Drawable_J = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPLLLJ_V(n_OnPredrawOld_Lcom_miratro_imageloader_transitions_drawables_TransitionDrawable_Landroid_graphics_Canvas_Landroid_graphics_drawable_Drawable_J));
            return cb_onPredrawOld_Lcom_miratro_imageloader_transitions_drawables_TransitionDrawable_Landroid_graphics_Canvas_Landroid_graphics_drawable_Drawable_J;
        }

        /// <summary>
        /// Entry point from Java for onPredrawOld. It wraps the transition drawable, canvas and old
        /// drawable handles without taking ownership, because Java keeps those references, then
        /// calls the subclass's OnPredrawOld with startTime passed through unchanged.
        /// </summary>
        static void n_OnPredrawOld_Lcom_miratro_imageloader_transitions_drawables_TransitionDrawable_Landroid_graphics_Canvas_Landroid_graphics_drawable_Drawable_J(nint jnienv, nint native__this, nint native_transitionDrawable, nint native_canvas, nint native_old, long startTime)
        {
            var __this = Object.GetObject<TransitionModule>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var transitionDrawable = Object.GetObject<Miratro.ImageLoaderLib.Transitions.Drawables.TransitionDrawable>(native_transitionDrawable, JniHandleOwnership.DoNotTransfer);
            var canvas = Object.GetObject<Android.Graphics.Canvas>(native_canvas, JniHandleOwnership.DoNotTransfer);
            var old = Object.GetObject<Android.Graphics.Drawables.Drawable>(native_old, JniHandleOwnership.DoNotTransfer);
            __this.OnPredrawOld(transitionDrawable, canvas, old, startTime);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.miratro.imageloader.transitions.modules']/class[@name='TransitionModule']/method[@name='onPredrawOld' and count(parameter)=4 and parameter[1][@type='com.miratro.imageloader.transitions.drawables.TransitionDrawable'] and parameter[2][@type='android.graphics.Canvas'] and parameter[3][@type='android.graphics.drawable.Drawable'] and parameter[4][@type='long']]"
        [Register("onPredrawOld", "(Lcom/miratro/imageloader/transitions/drawables/TransitionDrawable;Landroid/graphics/Canvas;Landroid/graphics/drawable/Drawable;J)V", "GetOnPredrawOld_Lcom_miratro_imageloader_transitions_drawables_TransitionDrawable_Landroid_graphics_Canvas_Landroid_graphics_drawable_Drawable_JHandler")]
        public abstract void OnPredrawOld(Miratro.ImageLoaderLib.Transitions.Drawables.TransitionDrawable transitionDrawable, Android.Graphics.Canvas canvas, Android.Graphics.Drawables.Drawable old, long startTime);

        /// <summary>
        /// Cached delegate for Java calls to onPredrawTarget.
        /// </summary>
        static Delegate cb_onPredrawTarget_Lcom_miratro_imageloader_transitions_drawables_TransitionDrawable_Landroid_graphics_Canvas_Landroid_graphics_drawable_Drawable_J;
        static Delegate GetOnPredrawTarget_Lcom_miratro_imageloader_transitions_drawables_TransitionDrawable_Landroid_graphics_Canvas_Landroid_graphics_drawable_Drawable_JHandler()
        {
            if (cb_onPredrawTarget_Lcom_miratro_imageloader_transitions_drawables_TransitionDrawable_Landroid_graphics_Canvas_Landroid_graphics_drawable_Drawable_J == null)
                cb_onPredrawTarget_Lcom_miratro_imageloader_transitions_drawables_TransitionDrawable_Landroid_graphics_Canvas_Landroid_graphics_drawable_Drawable_J = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPLLLJ_V(n_OnPredrawTarget_Lcom_miratro_imageloader_transitions_drawables_TransitionDrawable_Landroid_graphics_Canvas_Landroid_graphics_drawable_Drawable_J));
            return cb_onPredrawTarget_Lcom_miratro_imageloader_transitions_drawables_TransitionDrawable_Landroid_graphics_Canvas_Landroid_graphics_drawable_Drawable_J;
        }

        /// <summary>
        /// Entry point from Java for onPredrawTarget. It works like the onPredrawOld entry but
        /// wraps the target drawable and forwards to the subclass's OnPredrawTarget.
        /// </summary>
        static void n_OnPredrawTarget_Lcom_miratro_imageloader_transitions_drawables_TransitionDrawable_Landroid_graphics_Canvas_Landroid_graphics_drawable_Drawable_J(nint jnienv, nint native__this, nint native_transitionDrawable, nint native_canvas, nint native_target, long startTime)
        {
            var __this = Object.GetObject<TransitionModule>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var transitionDrawable = Object.GetObject<Miratro.ImageLoaderLib.Transitions.Drawables.TransitionDrawable>(native_transitionDrawable, JniHandleOwnership.DoNotTransfer);
            var canvas = Object.GetObject<Android.Graphics.Canvas>(native_canvas, JniHandleOwnership.DoNotTransfer);
            var target = Object.GetObject<Android.Graphics.Drawables.Drawable>(native_target, JniHandleOwnership.DoNotTransfer);
            __this.OnPredrawTarget(transitionDrawable, canvas, target, startTime);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.miratro.imageloader.transitions.modules']/class[@name='TransitionModule']/method[@name='onPredrawTarget' and count(parameter)=4 and parameter[1][@type='com.miratro.imageloader.transitions.drawables.TransitionDrawable'] and parameter[2][@type='android.graphics.Canvas'] and parameter[3][@type='android.graphics.drawable.Drawable'] and parameter[4][@type='long']]"
        [Register("onPredrawTarget", "(Lcom/miratro/imageloader/transitions/drawables/TransitionDrawable;Landroid/graphics/Canvas;Landroid/graphics/drawable/Drawable;J)V", "GetOnPredrawTarget_Lcom_miratro_imageloader_transitions_drawables_TransitionDrawable_Landroid_graphics_Canvas_Landroid_graphics_drawable_Drawable_JHandler")]
        public abstract void OnPredrawTarget(Miratro.ImageLoaderLib.Transitions.Drawables.TransitionDrawable transitionDrawable, Android.Graphics.Canvas canvas, Android.Graphics.Drawables.Drawable target, long startTime);

        /// <summary>
        /// Cached delegate for Java calls to onStart with the old and target drawables.
        /// </summary>
        static Delegate cb_onStart_Landroid_graphics_drawable_Drawable_Landroid_graphics_drawable_Drawable_;
        static Delegate GetOnStart_Landroid_graphics_drawable_Drawable_Landroid_graphics_drawable_Drawable_Handler()
        {
            if (cb_onStart_Landroid_graphics_drawable_Drawable_Landroid_graphics_drawable_Drawable_ == null)
                cb_onStart_Landroid_graphics_drawable_Drawable_Landroid_graphics_drawable_Drawable_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPLL_V(n_OnStart_Landroid_graphics_drawable_Drawable_Landroid_graphics_drawable_Drawable_));
            return cb_onStart_Landroid_graphics_drawable_Drawable_Landroid_graphics_drawable_Drawable_;
        }

        /// <summary>
        /// Entry point from Java for onStart. Both drawable handles are borrowed, not owned, before
        /// the abstract OnStart implemented by the subclass runs.
        /// </summary>
        static void n_OnStart_Landroid_graphics_drawable_Drawable_Landroid_graphics_drawable_Drawable_(nint jnienv, nint native__this, nint native_old, nint native_target)
        {
            var __this = Object.GetObject<TransitionModule>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var old = Object.GetObject<Android.Graphics.Drawables.Drawable>(native_old, JniHandleOwnership.DoNotTransfer);
            var target = Object.GetObject<Android.Graphics.Drawables.Drawable>(native_target, JniHandleOwnership.DoNotTransfer);
            __this.OnStart(old, target);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.miratro.imageloader.transitions.modules']/class[@name='TransitionModule']/method[@name='onStart' and count(parameter)=2 and parameter[1][@type='android.graphics.drawable.Drawable'] and parameter[2][@type='android.graphics.drawable.Drawable']]"
        [Register("onStart", "(Landroid/graphics/drawable/Drawable;Landroid/graphics/drawable/Drawable;)V", "GetOnStart_Landroid_graphics_drawable_Drawable_Landroid_graphics_drawable_Drawable_Handler")]
        public abstract void OnStart(Android.Graphics.Drawables.Drawable old, Android.Graphics.Drawables.Drawable target);

        /// <summary>
        /// Cached delegate for Java calls to registerInterpolator.
        /// </summary>
        static Delegate cb_registerInterpolator_ILandroid_view_animation_Interpolator_;
        static Delegate GetRegisterInterpolator_ILandroid_view_animation_Interpolator_Handler()
        {
            if (cb_registerInterpolator_ILandroid_view_animation_Interpolator_ == null)
                cb_registerInterpolator_ILandroid_view_animation_Interpolator_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPIL_L(n_RegisterInterpolator_ILandroid_view_animation_Interpolator_));
            return cb_registerInterpolator_ILandroid_view_animation_Interpolator_;
        }

        /// <summary>
        /// Entry point from Java. It wraps the incoming interpolator without taking ownership,
        /// calls the managed RegisterInterpolator, and returns the resulting module as a local JNI
        /// handle.
        /// </summary>
        static nint n_RegisterInterpolator_ILandroid_view_animation_Interpolator_(nint jnienv, nint native__this, int id, nint native_interpolator)
        {
            var __this = Object.GetObject<TransitionModule>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var interpolator = Object.GetObject<IInterpolator>(native_interpolator, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle(__this.RegisterInterpolator(id, interpolator));
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.miratro.imageloader.transitions.modules']/class[@name='TransitionModule']/method[@name='registerInterpolator' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='android.view.animation.Interpolator']]"
        [Register("registerInterpolator", "(ILandroid/view/animation/Interpolator;)Lcom/miratro/imageloader/transitions/modules/TransitionModule;", "GetRegisterInterpolator_ILandroid_view_animation_Interpolator_Handler")]
        public virtual unsafe TransitionModule RegisterInterpolator(int id, IInterpolator interpolator)
        {
            // The signature takes an int and an Interpolator and returns this module type.
            const string __id = "registerInterpolator.(ILandroid/view/animation/Interpolator;)Lcom/miratro/imageloader/transitions/modules/TransitionModule;";

            JniArgumentValue* __args = stackalloc JniArgumentValue[2];
            __args[0] = new JniArgumentValue(id);
            // A null interpolator is sent to Java as a zero handle, that is Java null. Any other
            // value is cast to Java.Lang.Object to read its handle, so the interpolator must be a
            // Java-backed object or the cast throws.
            __args[1] = new JniArgumentValue(interpolator == null ? IntPtr.Zero : ((Object)interpolator).Handle);
            var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, __args);
            // Wraps the returned module reference and takes ownership of its local reference.
            return Object.GetObject<TransitionModule>(__rm.Handle, JniHandleOwnership.TransferLocalRef);

        }

        /// <summary>
        /// Cached delegate for Java calls to revertPostDrawOld.
        /// </summary>
        static Delegate cb_revertPostDrawOld_Lcom_miratro_imageloader_transitions_drawables_TransitionDrawable_Landroid_graphics_drawable_Drawable_;
        static Delegate GetRevertPostDrawOld_Lcom_miratro_imageloader_transitions_drawables_TransitionDrawable_Landroid_graphics_drawable_Drawable_Handler()
        {
            if (cb_revertPostDrawOld_Lcom_miratro_imageloader_transitions_drawables_TransitionDrawable_Landroid_graphics_drawable_Drawable_ == null)
                cb_revertPostDrawOld_Lcom_miratro_imageloader_transitions_drawables_TransitionDrawable_Landroid_graphics_drawable_Drawable_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPLL_V(n_RevertPostDrawOld_Lcom_miratro_imageloader_transitions_drawables_TransitionDrawable_Landroid_graphics_drawable_Drawable_));
            return cb_revertPostDrawOld_Lcom_miratro_imageloader_transitions_drawables_TransitionDrawable_Landroid_graphics_drawable_Drawable_;
        }

        /// <summary>
        /// Entry point from Java for revertPostDrawOld. It borrows the transition drawable and old
        /// drawable handles and forwards them to the subclass implementation.
        /// </summary>
        static void n_RevertPostDrawOld_Lcom_miratro_imageloader_transitions_drawables_TransitionDrawable_Landroid_graphics_drawable_Drawable_(nint jnienv, nint native__this, nint native_transitionDrawable, nint native_old)
        {
            var __this = Object.GetObject<TransitionModule>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var transitionDrawable = Object.GetObject<Miratro.ImageLoaderLib.Transitions.Drawables.TransitionDrawable>(native_transitionDrawable, JniHandleOwnership.DoNotTransfer);
            var old = Object.GetObject<Android.Graphics.Drawables.Drawable>(native_old, JniHandleOwnership.DoNotTransfer);
            __this.RevertPostDrawOld(transitionDrawable, old);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.miratro.imageloader.transitions.modules']/class[@name='TransitionModule']/method[@name='revertPostDrawOld' and count(parameter)=2 and parameter[1][@type='com.miratro.imageloader.transitions.drawables.TransitionDrawable'] and parameter[2][@type='android.graphics.drawable.Drawable']]"
        [Register("revertPostDrawOld", "(Lcom/miratro/imageloader/transitions/drawables/TransitionDrawable;Landroid/graphics/drawable/Drawable;)V", "GetRevertPostDrawOld_Lcom_miratro_imageloader_transitions_drawables_TransitionDrawable_Landroid_graphics_drawable_Drawable_Handler")]
        public abstract void RevertPostDrawOld(Miratro.ImageLoaderLib.Transitions.Drawables.TransitionDrawable transitionDrawable, Android.Graphics.Drawables.Drawable old);

        /// <summary>
        /// Cached delegate for Java calls to revertPostDrawTarget.
        /// </summary>
        static Delegate cb_revertPostDrawTarget_Lcom_miratro_imageloader_transitions_drawables_TransitionDrawable_Landroid_graphics_drawable_Drawable_;
        static Delegate GetRevertPostDrawTarget_Lcom_miratro_imageloader_transitions_drawables_TransitionDrawable_Landroid_graphics_drawable_Drawable_Handler()
        {
            if (cb_revertPostDrawTarget_Lcom_miratro_imageloader_transitions_drawables_TransitionDrawable_Landroid_graphics_drawable_Drawable_ == null)
                cb_revertPostDrawTarget_Lcom_miratro_imageloader_transitions_drawables_TransitionDrawable_Landroid_graphics_drawable_Drawable_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPLL_V(n_RevertPostDrawTarget_Lcom_miratro_imageloader_transitions_drawables_TransitionDrawable_Landroid_graphics_drawable_Drawable_));
            return cb_revertPostDrawTarget_Lcom_miratro_imageloader_transitions_drawables_TransitionDrawable_Landroid_graphics_drawable_Drawable_;
        }

        /// <summary>
        /// Entry point from Java for revertPostDrawTarget. It borrows both handles and forwards
        /// them to the subclass implementation.
        /// </summary>
        static void n_RevertPostDrawTarget_Lcom_miratro_imageloader_transitions_drawables_TransitionDrawable_Landroid_graphics_drawable_Drawable_(nint jnienv, nint native__this, nint native_transitionDrawable, nint native_target)
        {
            var __this = Object.GetObject<TransitionModule>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var transitionDrawable = Object.GetObject<Miratro.ImageLoaderLib.Transitions.Drawables.TransitionDrawable>(native_transitionDrawable, JniHandleOwnership.DoNotTransfer);
            var target = Object.GetObject<Android.Graphics.Drawables.Drawable>(native_target, JniHandleOwnership.DoNotTransfer);
            __this.RevertPostDrawTarget(transitionDrawable, target);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.miratro.imageloader.transitions.modules']/class[@name='TransitionModule']/method[@name='revertPostDrawTarget' and count(parameter)=2 and parameter[1][@type='com.miratro.imageloader.transitions.drawables.TransitionDrawable'] and parameter[2][@type='android.graphics.drawable.Drawable']]"
        [Register("revertPostDrawTarget", "(Lcom/miratro/imageloader/transitions/drawables/TransitionDrawable;Landroid/graphics/drawable/Drawable;)V", "GetRevertPostDrawTarget_Lcom_miratro_imageloader_transitions_drawables_TransitionDrawable_Landroid_graphics_drawable_Drawable_Handler")]
        public abstract void RevertPostDrawTarget(Miratro.ImageLoaderLib.Transitions.Drawables.TransitionDrawable transitionDrawable, Android.Graphics.Drawables.Drawable target);

        // Metadata.xml XPath field reference: path="/api/package[@name='com.miratro.imageloader.transitions.modules']/class[@name='TransitionModule']/field[@name='duration']"
        [Register("duration")]
        protected long MDuration
        {
            // Reads the Java field duration directly, so the value can differ from Duration when a
            // subclass overrides getDuration.
            get
            {
                // The field key is the field name, a dot, then its JNI type; J is long.
                const string __id = "duration.J";
                var __v = _members.InstanceFields.GetInt64Value(__id, this);
                return __v;
            }
            set
            {
                const string __id = "duration.J";
                try
                {
                    // Writes the long straight into the Java field; no Java setter or Duration
                    // override runs.
                    _members.InstanceFields.SetValue(__id, this, value);
                }
                finally
                {
                }
            }
        }

        // Metadata.xml XPath field reference: path="/api/package[@name='com.miratro.imageloader.transitions.modules']/class[@name='TransitionModule']/field[@name='interpolators']"
        [Register("interpolators")]
        protected System.Collections.IDictionary Interpolators
        {
            // Reads the Java field interpolators, declared as a java.util.Map.
            get
            {
                const string __id = "interpolators.Ljava/util/Map;";
                // GetObjectValue returns a local reference to the map object held in the field.
                var __v = _members.InstanceFields.GetObjectValue(__id, this);
                // Wraps the map reference as a JavaDictionary and takes ownership of the local
                // reference. A new wrapper is requested on each read, so callers should keep the
                // result rather than read the property repeatedly in a loop.
                return Android.Runtime.JavaDictionary.FromJniHandle(__v.Handle, JniHandleOwnership.TransferLocalRef);
            }
            set
            {
                const string __id = "interpolators.Ljava/util/Map;";
                // Converts the managed dictionary into a local JNI reference that can be stored in
                // a Java field.
                IntPtr native_value = Android.Runtime.JavaDictionary.ToLocalJniHandle(value);
                try
                {
                    // Stores the reference in the field; the Java object then holds the map
                    // through its own field, independent of this local reference.
                    _members.InstanceFields.SetValue(__id, this, new JniObjectReference(native_value));
                }
				finally {
                    // The local reference is deleted in finally so it is released even if SetValue
                    // throws; local references left undeleted would pile up in the current JNI
                    // frame.
                    Android.Runtime.JNIEnv.DeleteLocalRef(native_value);
                }
            }
        }
        /// <summary>
        /// Binds this managed type to its Java class name. Every method, field and constructor
        /// lookup above goes through this one table, so the class name here must match the Register
        /// attribute on the type.
        /// </summary>
        static readonly JniPeerMembers _members =  new XAPeerMembers ("com/miratro/imageloader/transitions/modules/TransitionModule", typeof (TransitionModule));
    }
}
