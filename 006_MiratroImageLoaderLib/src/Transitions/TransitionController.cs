/*
 * Exposes the Java TransitionController class to managed code and lets managed subclasses override
 * its hooks. Each Java method is split into three pieces. A virtual wrapper packs the arguments
 * and invokes the Java method by name and signature through the shared peer members. A static n_
 * callback is what Java reaches for a managed override. A Get…Handler method, named in the
 * Register attribute, lazily builds that callback's delegate. The modules map and the request
 * reference are Java fields read and written directly through JNI. A new managed instance gets its
 * Java object from the ImageRequest constructor, while wrapping an existing Java object goes
 * through the protected handle constructor.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.Views;
using Android.Views.Animations;
using Miratro.ImageLoaderLib.Transitions.Drawables;
using Miratro.ImageLoaderLib.Transitions.Modules;
using Java.Interop;
using Java.Lang;

namespace Miratro.ImageLoaderLib.Transitions
{

	[global::Android.Runtime.Register ("com/miratro/imageloader/transitions/TransitionController", DoNotGenerateAcw=true)]
	public class TransitionController : global::Java.Lang.Object {
		/// <summary>
		/// One peer-member table is shared by every instance, and all method and field access below
		/// resolves its names through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/miratro/imageloader/transitions/TransitionController", typeof (TransitionController));

		/// <summary>
		/// Returns the Java class declared for this type, not the runtime class of a subclass
		/// instance. The new modifier hides the inherited member of the same name.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers	JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used when an existing Java object is wrapped: the handle is adopted according to
		/// transfer, and no Java constructor runs.
		/// </summary>
		protected TransitionController (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			static Delegate? cb_getCurrentTargetDrawable_Landroid_graphics_Bitmap_;
#pragma warning disable 0169
			/// <summary>
			/// The Register attribute on GetCurrentTargetDrawable names this method. The delegate
			/// is created once and cached in the static field for all instances.
			/// </summary>
			static Delegate GetGetCurrentTargetDrawable_Landroid_graphics_Bitmap_Handler ()
			{
				if (cb_getCurrentTargetDrawable_Landroid_graphics_Bitmap_ == null)
					cb_getCurrentTargetDrawable_Landroid_graphics_Bitmap_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetCurrentTargetDrawable_Landroid_graphics_Bitmap_);
				return cb_getCurrentTargetDrawable_Landroid_graphics_Bitmap_;
			}

			/// <summary>
			/// Java-to-managed path for an override. The this and bitmap handles are borrowed, so
			/// the managed wrappers do not own them. The managed result is returned to Java as a
			/// new local reference.
			/// </summary>
			static IntPtr n_GetCurrentTargetDrawable_Landroid_graphics_Bitmap_ (IntPtr jnienv, IntPtr native__this, IntPtr native_targetBitmap)
			{
				global::Miratro.ImageLoaderLib.Transitions.TransitionController __this = global::Java.Lang.Object.GetObject<global::Miratro.ImageLoaderLib.Transitions.TransitionController> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
				global::Android.Graphics.Bitmap? targetBitmap = global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (native_targetBitmap, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.GetCurrentTargetDrawable (targetBitmap));
			}
#pragma warning restore 0169

			[global::Android.Runtime.Register ("getCurrentTargetDrawable", "(Landroid/graphics/Bitmap;)Landroid/graphics/drawable/Drawable;", "GetGetCurrentTargetDrawable_Landroid_graphics_Bitmap_Handler")]
			protected virtual unsafe global::Android.Graphics.Drawables.Drawable? GetCurrentTargetDrawable (global::Android.Graphics.Bitmap? targetBitmap)
			{
				// The id joins the Java method name and its JNI signature with a dot. The peer
				// members use this string to find and cache the method.
				const string __id = "getCurrentTargetDrawable.(Landroid/graphics/Bitmap;)Landroid/graphics/drawable/Drawable;";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (targetBitmap);
					// The Drawable comes back as a local reference that GetObject takes ownership
					// of on the next line, so it is not deleted here.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Android.Graphics.Drawables.Drawable> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Keeps the managed Bitmap reachable until the Java call has returned, because
					// only its raw handle went into the argument array.
					global::System.GC.KeepAlive (targetBitmap);
				}
			}

			static Delegate? cb_getTargetBitmap_Landroid_graphics_drawable_Drawable_Landroid_view_View_;
#pragma warning disable 0169
			/// <summary>
			/// Same lazy, cached delegate creation as the other handlers, using the
			/// two-object-argument marshal type that getTargetBitmap needs.
			/// </summary>
			static Delegate GetGetTargetBitmap_Landroid_graphics_drawable_Drawable_Landroid_view_View_Handler ()
			{
				if (cb_getTargetBitmap_Landroid_graphics_drawable_Drawable_Landroid_view_View_ == null)
					cb_getTargetBitmap_Landroid_graphics_drawable_Drawable_Landroid_view_View_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_GetTargetBitmap_Landroid_graphics_drawable_Drawable_Landroid_view_View_);
				return cb_getTargetBitmap_Landroid_graphics_drawable_Drawable_Landroid_view_View_;
			}

			/// <summary>
			/// Receives two borrowed object handles in the order of the Java signature and forwards
			/// them in that order to the managed GetTargetBitmap.
			/// </summary>
			static IntPtr n_GetTargetBitmap_Landroid_graphics_drawable_Drawable_Landroid_view_View_ (IntPtr jnienv, IntPtr native__this, IntPtr native_drawable, IntPtr native_targetView)
			{
				global::Miratro.ImageLoaderLib.Transitions.TransitionController __this = global::Java.Lang.Object.GetObject<global::Miratro.ImageLoaderLib.Transitions.TransitionController> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
				global::Android.Graphics.Drawables.Drawable? drawable = global::Java.Lang.Object.GetObject<global::Android.Graphics.Drawables.Drawable> (native_drawable, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
				global::Android.Views.View? targetView = global::Java.Lang.Object.GetObject<global::Android.Views.View> (native_targetView, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.GetTargetBitmap (drawable, targetView));
			}
#pragma warning restore 0169

			[global::Android.Runtime.Register ("getTargetBitmap", "(Landroid/graphics/drawable/Drawable;Landroid/view/View;)Landroid/graphics/Bitmap;", "GetGetTargetBitmap_Landroid_graphics_drawable_Drawable_Landroid_view_View_Handler")]
			protected virtual unsafe global::Android.Graphics.Bitmap? GetTargetBitmap (global::Android.Graphics.Drawables.Drawable? drawable, global::Android.Views.View? targetView)
			{
				const string __id = "getTargetBitmap.(Landroid/graphics/drawable/Drawable;Landroid/view/View;)Landroid/graphics/Bitmap;";
				try {
					// Slot order must match the signature string, with drawable first and
					// targetView second. Swapping them would hand Java a View where it expects a
					// Drawable.
					JniArgumentValue* __args = stackalloc JniArgumentValue [2];
					__args [0] = new JniArgumentValue (drawable);
					__args [1] = new JniArgumentValue (targetView);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					// The returned Bitmap's local reference is taken over by its managed wrapper,
					// in the same way as in GetCurrentTargetDrawable.
					return global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Both managed arguments are kept alive until the call completes, because the
					// argument array holds only their handles.
					global::System.GC.KeepAlive (drawable);
					global::System.GC.KeepAlive (targetView);
				}
			}

			static Delegate? cb_registerModule_Lcom_miratro_imageloader_transitions_modules_TransitionModule_;
#pragma warning disable 0169
			/// <summary>
			/// Builds and caches the void-returning delegate that Java uses to reach a managed
			/// RegisterModule override.
			/// </summary>
			static Delegate GetRegisterModule_Lcom_miratro_imageloader_transitions_modules_TransitionModule_Handler ()
			{
				if (cb_registerModule_Lcom_miratro_imageloader_transitions_modules_TransitionModule_ == null)
					cb_registerModule_Lcom_miratro_imageloader_transitions_modules_TransitionModule_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_RegisterModule_Lcom_miratro_imageloader_transitions_modules_TransitionModule_);
				return cb_registerModule_Lcom_miratro_imageloader_transitions_modules_TransitionModule_;
			}

			/// <summary>
			/// Void callback: it resolves the borrowed module handle, forwards it to
			/// RegisterModule, and returns nothing to Java.
			/// </summary>
			static void n_RegisterModule_Lcom_miratro_imageloader_transitions_modules_TransitionModule_ (IntPtr jnienv, IntPtr native__this, IntPtr native_module)
			{
				global::Miratro.ImageLoaderLib.Transitions.TransitionController __this = global::Java.Lang.Object.GetObject<global::Miratro.ImageLoaderLib.Transitions.TransitionController> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
				global::Miratro.ImageLoaderLib.Transitions.Modules.TransitionModule? module = global::Java.Lang.Object.GetObject<global::Miratro.ImageLoaderLib.Transitions.Modules.TransitionModule> (native_module, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
				__this.RegisterModule (module!);
			}
#pragma warning restore 0169

			/// <summary>
			/// Public, so callers can add a module directly. It passes the module to the Java
			/// registerModule method.
			/// </summary>
			[global::Android.Runtime.Register ("registerModule", "(Lcom/miratro/imageloader/transitions/modules/TransitionModule;)V", "GetRegisterModule_Lcom_miratro_imageloader_transitions_modules_TransitionModule_Handler")]
			public virtual unsafe void RegisterModule (global::Miratro.ImageLoaderLib.Transitions.Modules.TransitionModule module)
			{
				const string __id = "registerModule.(Lcom/miratro/imageloader/transitions/modules/TransitionModule;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (module);
					// Void methods go through InvokeVirtualVoidMethod. If this call throws, the
					// finally block still keeps the module alive up to that point.
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					global::System.GC.KeepAlive (module);
				}
			}

			/// <summary>
			/// The marshal type carries two object handles and an int, matching the class, id and
			/// interpolator parameters.
			/// </summary>
			static Delegate? cb_registerModuleInterpolator_Ljava_lang_Class_ILandroid_view_animation_Interpolator_;
#pragma warning disable 0169
			static Delegate GetRegisterModuleInterpolator_Ljava_lang_Class_ILandroid_view_animation_Interpolator_Handler ()
			{
				if (cb_registerModuleInterpolator_Ljava_lang_Class_ILandroid_view_animation_Interpolator_ == null)
					cb_registerModuleInterpolator_Ljava_lang_Class_ILandroid_view_animation_Interpolator_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLIL_V) n_RegisterModuleInterpolator_Ljava_lang_Class_ILandroid_view_animation_Interpolator_);
				return cb_registerModuleInterpolator_Ljava_lang_Class_ILandroid_view_animation_Interpolator_;
			}

			static void n_RegisterModuleInterpolator_Ljava_lang_Class_ILandroid_view_animation_Interpolator_ (IntPtr jnienv, IntPtr native__this, IntPtr native_c, int interpolatorId, IntPtr native_interpolator)
			{
				global::Miratro.ImageLoaderLib.Transitions.TransitionController __this = global::Java.Lang.Object.GetObject<global::Miratro.ImageLoaderLib.Transitions.TransitionController> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
				global::Java.Lang.Class? c = global::Java.Lang.Object.GetObject<global::Java.Lang.Class> (native_c, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
				global::Android.Views.Animations.IInterpolator? interpolator = global::Java.Lang.Object.GetObject<global::Android.Views.Animations.IInterpolator> (native_interpolator, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
				__this.RegisterModuleInterpolator (c, interpolatorId, interpolator!);
			}
#pragma warning restore 0169

			[global::Android.Runtime.Register ("registerModuleInterpolator", "(Ljava/lang/Class;ILandroid/view/animation/Interpolator;)V", "GetRegisterModuleInterpolator_Ljava_lang_Class_ILandroid_view_animation_Interpolator_Handler")]
			public virtual unsafe void RegisterModuleInterpolator (global::Java.Lang.Class? c, int interpolatorId, global::Android.Views.Animations.IInterpolator? interpolator)
			{
				const string __id = "registerModuleInterpolator.(Ljava/lang/Class;ILandroid/view/animation/Interpolator;)V";
				try {
					// Three slots are filled in signature order: class, int id, interpolator. Only
					// the two object arguments need KeepAlive afterwards, because the int is
					// copied into its slot by value.
					JniArgumentValue* __args = stackalloc JniArgumentValue [3];
					__args [0] = new JniArgumentValue (c);
					__args [1] = new JniArgumentValue (interpolatorId);
					__args [2] = new JniArgumentValue (interpolator);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					global::System.GC.KeepAlive (c);
					global::System.GC.KeepAlive (interpolator);
				}
			}

			static Delegate? cb_setBackgroundDrawable_Landroid_graphics_drawable_Drawable_;
#pragma warning disable 0169
			/// <summary>
			/// Lazily creates and caches the delegate that Java uses to reach a managed
			/// SetBackgroundDrawable override.
			/// </summary>
			static Delegate GetSetBackgroundDrawable_Landroid_graphics_drawable_Drawable_Handler ()
			{
				if (cb_setBackgroundDrawable_Landroid_graphics_drawable_Drawable_ == null)
					cb_setBackgroundDrawable_Landroid_graphics_drawable_Drawable_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetBackgroundDrawable_Landroid_graphics_drawable_Drawable_);
				return cb_setBackgroundDrawable_Landroid_graphics_drawable_Drawable_;
			}

			/// <summary>
			/// Resolves the borrowed drawable handle and forwards it to the managed
			/// SetBackgroundDrawable.
			/// </summary>
			static void n_SetBackgroundDrawable_Landroid_graphics_drawable_Drawable_ (IntPtr jnienv, IntPtr native__this, IntPtr native_drawable)
			{
				global::Miratro.ImageLoaderLib.Transitions.TransitionController __this = global::Java.Lang.Object.GetObject<global::Miratro.ImageLoaderLib.Transitions.TransitionController> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
				global::Android.Graphics.Drawables.Drawable? drawable = global::Java.Lang.Object.GetObject<global::Android.Graphics.Drawables.Drawable> (native_drawable, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
				__this.SetBackgroundDrawable (drawable!);
			}
#pragma warning restore 0169

			[global::Android.Runtime.Register ("setBackgroundDrawable", "(Landroid/graphics/drawable/Drawable;)V", "GetSetBackgroundDrawable_Landroid_graphics_drawable_Drawable_Handler")]
			protected virtual unsafe void SetBackgroundDrawable (global::Android.Graphics.Drawables.Drawable? drawable)
			{
				const string __id = "setBackgroundDrawable.(Landroid/graphics/drawable/Drawable;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (drawable);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					global::System.GC.KeepAlive (drawable);
				}
			}

			static Delegate? cb_setTargetViewDrawable_Landroid_graphics_drawable_Drawable_;
#pragma warning disable 0169
			/// <summary>
			/// Same cached-delegate pattern, serving the setTargetViewDrawable callback.
			/// </summary>
			static Delegate GetSetTargetViewDrawable_Landroid_graphics_drawable_Drawable_Handler ()
			{
				if (cb_setTargetViewDrawable_Landroid_graphics_drawable_Drawable_ == null)
					cb_setTargetViewDrawable_Landroid_graphics_drawable_Drawable_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetTargetViewDrawable_Landroid_graphics_drawable_Drawable_);
				return cb_setTargetViewDrawable_Landroid_graphics_drawable_Drawable_;
			}

			/// <summary>
			/// Resolves the borrowed drawable handle and forwards it to the managed
			/// SetTargetViewDrawable.
			/// </summary>
			static void n_SetTargetViewDrawable_Landroid_graphics_drawable_Drawable_ (IntPtr jnienv, IntPtr native__this, IntPtr native_drawable)
			{
				global::Miratro.ImageLoaderLib.Transitions.TransitionController __this = global::Java.Lang.Object.GetObject<global::Miratro.ImageLoaderLib.Transitions.TransitionController> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
				global::Android.Graphics.Drawables.Drawable? drawable = global::Java.Lang.Object.GetObject<global::Android.Graphics.Drawables.Drawable> (native_drawable, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
				__this.SetTargetViewDrawable (drawable!);
			}
#pragma warning restore 0169

			[global::Android.Runtime.Register ("setTargetViewDrawable", "(Landroid/graphics/drawable/Drawable;)V", "GetSetTargetViewDrawable_Landroid_graphics_drawable_Drawable_Handler")]
			protected virtual unsafe void SetTargetViewDrawable (global::Android.Graphics.Drawables.Drawable? drawable)
			{
				const string __id = "setTargetViewDrawable.(Landroid/graphics/drawable/Drawable;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (drawable);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					global::System.GC.KeepAlive (drawable);
				}
			}

			static Delegate? cb_setTransitionDrawable_Lcom_miratro_imageloader_transitions_drawables_TransitionDrawable_;
#pragma warning disable 0169
			/// <summary>
			/// Creates and caches the delegate for setTransitionDrawable, whose argument is the
			/// library's TransitionDrawable rather than a general Drawable.
			/// </summary>
			static Delegate GetSetTransitionDrawable_Lcom_miratro_imageloader_transitions_drawables_TransitionDrawable_Handler ()
			{
				if (cb_setTransitionDrawable_Lcom_miratro_imageloader_transitions_drawables_TransitionDrawable_ == null)
					cb_setTransitionDrawable_Lcom_miratro_imageloader_transitions_drawables_TransitionDrawable_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetTransitionDrawable_Lcom_miratro_imageloader_transitions_drawables_TransitionDrawable_);
				return cb_setTransitionDrawable_Lcom_miratro_imageloader_transitions_drawables_TransitionDrawable_;
			}

			static void n_SetTransitionDrawable_Lcom_miratro_imageloader_transitions_drawables_TransitionDrawable_ (IntPtr jnienv, IntPtr native__this, IntPtr native_drawable)
			{
				global::Miratro.ImageLoaderLib.Transitions.TransitionController __this = global::Java.Lang.Object.GetObject<global::Miratro.ImageLoaderLib.Transitions.TransitionController> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
				// The handle is resolved as TransitionDrawable, the library's own drawable type,
				// rather than the general Drawable used by the other setters.
				global::Miratro.ImageLoaderLib.Transitions.Drawables.TransitionDrawable? drawable = global::Java.Lang.Object.GetObject<global::Miratro.ImageLoaderLib.Transitions.Drawables.TransitionDrawable> (native_drawable, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
				__this.SetTransitionDrawable (drawable!);
			}
#pragma warning restore 0169

			[global::Android.Runtime.Register ("setTransitionDrawable", "(Lcom/miratro/imageloader/transitions/drawables/TransitionDrawable;)V", "GetSetTransitionDrawable_Lcom_miratro_imageloader_transitions_drawables_TransitionDrawable_Handler")]
			protected virtual unsafe void SetTransitionDrawable (global::Miratro.ImageLoaderLib.Transitions.Drawables.TransitionDrawable? drawable)
			{
				const string __id = "setTransitionDrawable.(Lcom/miratro/imageloader/transitions/drawables/TransitionDrawable;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (drawable);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					global::System.GC.KeepAlive (drawable);
				}
			}

			static Delegate? cb_transitionTo_Landroid_graphics_drawable_Drawable_;
#pragma warning disable 0169
			/// <summary>
			/// Creates and caches the delegate for transitionTo, the public entry point Java can
			/// route to a managed override.
			/// </summary>
			static Delegate GetTransitionTo_Landroid_graphics_drawable_Drawable_Handler ()
			{
				if (cb_transitionTo_Landroid_graphics_drawable_Drawable_ == null)
					cb_transitionTo_Landroid_graphics_drawable_Drawable_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_TransitionTo_Landroid_graphics_drawable_Drawable_);
				return cb_transitionTo_Landroid_graphics_drawable_Drawable_;
			}

			/// <summary>
			/// Resolves the borrowed target drawable and forwards it to the managed TransitionTo.
			/// </summary>
			static void n_TransitionTo_Landroid_graphics_drawable_Drawable_ (IntPtr jnienv, IntPtr native__this, IntPtr native_to)
			{
				global::Miratro.ImageLoaderLib.Transitions.TransitionController __this = global::Java.Lang.Object.GetObject<global::Miratro.ImageLoaderLib.Transitions.TransitionController> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
				global::Android.Graphics.Drawables.Drawable? to = global::Java.Lang.Object.GetObject<global::Android.Graphics.Drawables.Drawable> (native_to, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
				__this.TransitionTo (to!);
			}
#pragma warning restore 0169

			[global::Android.Runtime.Register ("transitionTo", "(Landroid/graphics/drawable/Drawable;)V", "GetTransitionTo_Landroid_graphics_drawable_Drawable_Handler")]
			public virtual unsafe void TransitionTo (global::Android.Graphics.Drawables.Drawable? to)
			{
				const string __id = "transitionTo.(Landroid/graphics/drawable/Drawable;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (to);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					global::System.GC.KeepAlive (to);
				}
			}

			[Android.Runtime.Register ("modules")]
			protected IDictionary? Modules {
				get {
					const string __id = "modules.Ljava/util/Map;";

					// Each read fetches the field again and wraps the returned local reference,
					// which the wrapper takes ownership of, so the result reflects the current
					// Java value.
					return global::Android.Runtime.JavaDictionary.FromJniHandle (_members.InstanceFields.GetObjectValue (__id, this).Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				}
				set {
					const string __id = "modules.Ljava/util/Map;";
					// The managed dictionary is converted to a local handle and stored in the
					// field. The local reference is then freed in finally, while the field keeps
					// its own reference to the object.
					IntPtr native_value = global::Android.Runtime.JavaDictionary.ToLocalJniHandle (value);
					try {
						_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
					} finally {
						JNIEnv.DeleteLocalRef (native_value);
					}
				}
			}

			[Android.Runtime.Register ("request")]
			protected ImageRequest? Request {
				get {
					const string __id = "request.Lcom/miratro/imageloader/ImageRequest;";

					// The field value arrives as a local reference that the ImageRequest wrapper
					// takes over.
					return global::Java.Lang.Object.GetObject<global::Miratro.ImageLoaderLib.ImageRequest> (_members.InstanceFields.GetObjectValue (__id, this).Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				}
				set {
					const string __id = "request.Lcom/miratro/imageloader/ImageRequest;";
					// ToLocalJniHandle yields a fresh local reference, which the finally block
					// releases after the field is set, whether or not SetValue throws.
					IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
					try {
						_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
					} finally {
						JNIEnv.DeleteLocalRef (native_value);
					}
				}
			}

			[Android.Runtime.Register (".ctor", "(Lcom/miratro/imageloader/ImageRequest;)V", "")]
			public unsafe TransitionController (global::Miratro.ImageLoaderLib.ImageRequest? request) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// A non-zero handle means the Java object already exists when this constructor
				// runs, so no second Java object is created.
				if (Handle != global::System.IntPtr.Zero)
					return;

				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (request);
					// Passing this.GetType() lets a managed subclass get an instance of its own
					// Java class. For a subclass, the handle is attached before
					// FinishCreateInstance runs the Java constructor, so virtual calls made during
					// that constructor can find this peer.
					var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/miratro/imageloader/ImageRequest;)V", this.GetType (), __args);
					SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance ("(Lcom/miratro/imageloader/ImageRequest;)V", this, __args);
				} finally {
					// Keeps the request reachable across both creation steps, because only its
					// handle was placed in the argument array.
					global::System.GC.KeepAlive (request);
				}
			}

		static Delegate? cb_unregisterModules;
#pragma warning disable 0169
		/// <summary>
		/// Same lazy, statically cached delegate as the other handlers, serving the no-argument
		/// unregisterModules.
		/// </summary>
		static Delegate GetUnregisterModulesHandler ()
		{
			if (cb_unregisterModules == null)
				cb_unregisterModules = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_UnregisterModules);
			return cb_unregisterModules;
		}

		/// <summary>
		/// Takes only the environment and this handle, because unregisterModules has no parameters.
		/// </summary>
		static void n_UnregisterModules (IntPtr jnienv, IntPtr native__this)
		{
			global::Miratro.ImageLoaderLib.Transitions.TransitionController __this = global::Java.Lang.Object.GetObject<global::Miratro.ImageLoaderLib.Transitions.TransitionController> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			__this.UnregisterModules ();
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("unregisterModules", "()V", "GetUnregisterModulesHandler")]
		public virtual unsafe void UnregisterModules ()
		{
			const string __id = "unregisterModules.()V";
			try {
				// A null argument pointer stands for the empty argument list. There is nothing to
				// keep alive, so the finally block has no work.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}
	}
}
