/*
 * Lets managed code call the abstract TransitionModule methods on a Java object whose concrete
 * class has no managed counterpart. Each override packs its arguments into a stack-allocated JNI
 * argument array, turning a managed wrapper into its Java handle and null into a null reference.
 * It then hands the array to the shared _members table, which looks up the Java method by name and
 * signature and calls it on the wrapped Java instance. Afterwards each wrapper argument is kept
 * reachable so its Java handle stays valid for the whole call. The class holds no state of its own
 * beyond the static member table.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Miratro.ImageLoaderLib.Transitions.Modules {
	/// <summary>
	/// DoNotGenerateAcw stops the build from emitting a Java class for this type, so it binds to
	/// the existing Java type named here.
	/// </summary>
	[global::Android.Runtime.Register ("com/miratro/imageloader/transitions/modules/TransitionModule", DoNotGenerateAcw=true)]
	internal class TransitionModuleInvoker : global::Miratro.ImageLoaderLib.Transitions.Modules.TransitionModule {

		/// <summary>
		/// Wraps an existing Java reference, and transfer tells the base how to treat the caller's
		/// reference, so callers must pass the value that matches how they obtained the handle.
		/// </summary>
		public TransitionModuleInvoker (System.IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (handle, transfer)
		{}

		/// <summary>
		/// Shared by every instance, it caches the class and the method IDs keyed by the __id
		/// strings below, so the Java type name here must match the one in the Register attribute.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/miratro/imageloader/transitions/modules/TransitionModule", typeof (TransitionModuleInvoker));

		/// <summary>
		/// The base class reads this to find the JNI type and the method table used for calls on
		/// this instance.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// The base compares the runtime type against this value when it chooses how bound calls
		/// are dispatched, and here it is the invoker type registered in _members.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.miratro.imageloader.transitions.modules']/class[@name='TransitionModule']/method[@name='onPredrawOld' and count(parameter)=4 and parameter[1][@type='com.miratro.imageloader.transitions.drawables.TransitionDrawable'] and parameter[2][@type='android.graphics.Canvas'] and parameter[3][@type='android.graphics.drawable.Drawable'] and parameter[4][@type='long']]"
		[global::Android.Runtime.Register ("onPredrawOld", "(Lcom/miratro/imageloader/transitions/drawables/TransitionDrawable;Landroid/graphics/Canvas;Landroid/graphics/drawable/Drawable;J)V", "GetOnPredrawOld_Lcom_miratro_imageloader_transitions_drawables_TransitionDrawable_Landroid_graphics_Canvas_Landroid_graphics_drawable_Drawable_JHandler")]
		public override unsafe void OnPredrawOld (global::Miratro.ImageLoaderLib.Transitions.Drawables.TransitionDrawable? transitionDrawable, global::Android.Graphics.Canvas? canvas, global::Android.Graphics.Drawables.Drawable? old, long startTime)
		{
			// The key is the Java method name, a dot, and its JNI signature. In the signature J is
			// a Java long, so startTime travels as a 64-bit value, and V means there is no return
			// value.
			const string __id = "onPredrawOld.(Lcom/miratro/imageloader/transitions/drawables/TransitionDrawable;Landroid/graphics/Canvas;Landroid/graphics/drawable/Drawable;J)V";
			// There are four slots, one per parameter in signature order, and the count and the
			// order must match the signature or the Java side reads the wrong values.
			JniArgumentValue* __jnienv = stackalloc JniArgumentValue [4];
			// A null wrapper becomes IntPtr.Zero, which Java sees as null, and the cast to
			// Java.Lang.Object exposes Handle on the bound type.
			__jnienv [0] = new JniArgumentValue ((transitionDrawable == null) ? IntPtr.Zero : ((global::Java.Lang.Object) transitionDrawable).Handle);
			__jnienv [1] = new JniArgumentValue ((canvas == null) ? IntPtr.Zero : ((global::Java.Lang.Object) canvas).Handle);
			__jnienv [2] = new JniArgumentValue ((old == null) ? IntPtr.Zero : ((global::Java.Lang.Object) old).Handle);
			// startTime is a primitive passed by value, so it needs no handle and no keep-alive
			// afterwards.
			__jnienv [3] = new JniArgumentValue (startTime);
			// The Java method is abstract in TransitionModule, so the call is dispatched virtually
			// and runs whichever override the Java object's actual class provides.
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __jnienv);
			// Without these calls, a wrapper that is no longer referenced after its Handle was
			// read could be collected and finalized during the native call, releasing the
			// reference the Java side is still using.
			GC.KeepAlive (transitionDrawable);
			GC.KeepAlive (canvas);
			GC.KeepAlive (old);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.miratro.imageloader.transitions.modules']/class[@name='TransitionModule']/method[@name='onPredrawTarget' and count(parameter)=4 and parameter[1][@type='com.miratro.imageloader.transitions.drawables.TransitionDrawable'] and parameter[2][@type='android.graphics.Canvas'] and parameter[3][@type='android.graphics.drawable.Drawable'] and parameter[4][@type='long']]"
		[global::Android.Runtime.Register ("onPredrawTarget", "(Lcom/miratro/imageloader/transitions/drawables/TransitionDrawable;Landroid/graphics/Canvas;Landroid/graphics/drawable/Drawable;J)V", "GetOnPredrawTarget_Lcom_miratro_imageloader_transitions_drawables_TransitionDrawable_Landroid_graphics_Canvas_Landroid_graphics_drawable_Drawable_JHandler")]
		public override unsafe void OnPredrawTarget (global::Miratro.ImageLoaderLib.Transitions.Drawables.TransitionDrawable? transitionDrawable, global::Android.Graphics.Canvas? canvas, global::Android.Graphics.Drawables.Drawable? target, long startTime)
		{
			// The layout is the same as in OnPredrawOld, but slot 2 carries the target drawable
			// instead of the old one.
			const string __id = "onPredrawTarget.(Lcom/miratro/imageloader/transitions/drawables/TransitionDrawable;Landroid/graphics/Canvas;Landroid/graphics/drawable/Drawable;J)V";
			JniArgumentValue* __jnienv = stackalloc JniArgumentValue [4];
			__jnienv [0] = new JniArgumentValue ((transitionDrawable == null) ? IntPtr.Zero : ((global::Java.Lang.Object) transitionDrawable).Handle);
			__jnienv [1] = new JniArgumentValue ((canvas == null) ? IntPtr.Zero : ((global::Java.Lang.Object) canvas).Handle);
			__jnienv [2] = new JniArgumentValue ((target == null) ? IntPtr.Zero : ((global::Java.Lang.Object) target).Handle);
			__jnienv [3] = new JniArgumentValue (startTime);
			// Dispatches to the Java override of onPredrawTarget with the four packed arguments.
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __jnienv);
			// Keeps the three object arguments alive past the native call, and startTime again
			// needs no keep-alive.
			GC.KeepAlive (transitionDrawable);
			GC.KeepAlive (canvas);
			GC.KeepAlive (target);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.miratro.imageloader.transitions.modules']/class[@name='TransitionModule']/method[@name='onStart' and count(parameter)=2 and parameter[1][@type='android.graphics.drawable.Drawable'] and parameter[2][@type='android.graphics.drawable.Drawable']]"
		[global::Android.Runtime.Register ("onStart", "(Landroid/graphics/drawable/Drawable;Landroid/graphics/drawable/Drawable;)V", "GetOnStart_Landroid_graphics_drawable_Drawable_Landroid_graphics_drawable_Drawable_Handler")]
		public override unsafe void OnStart (global::Android.Graphics.Drawables.Drawable? old, global::Android.Graphics.Drawables.Drawable? target)
		{
			// The method takes two object arguments and no primitives, so the signature lists two
			// Drawable types followed by V.
			const string __id = "onStart.(Landroid/graphics/drawable/Drawable;Landroid/graphics/drawable/Drawable;)V";
			// The array is sized to two to match the parameters, with old in slot 0 and target in
			// slot 1, the order the Java method declares.
			JniArgumentValue* __jnienv = stackalloc JniArgumentValue [2];
			__jnienv [0] = new JniArgumentValue ((old == null) ? IntPtr.Zero : ((global::Java.Lang.Object) old).Handle);
			__jnienv [1] = new JniArgumentValue ((target == null) ? IntPtr.Zero : ((global::Java.Lang.Object) target).Handle);
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __jnienv);
			// Both drawables stay reachable until the Java call has returned.
			GC.KeepAlive (old);
			GC.KeepAlive (target);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.miratro.imageloader.transitions.modules']/class[@name='TransitionModule']/method[@name='revertPostDrawOld' and count(parameter)=2 and parameter[1][@type='com.miratro.imageloader.transitions.drawables.TransitionDrawable'] and parameter[2][@type='android.graphics.drawable.Drawable']]"
		[global::Android.Runtime.Register ("revertPostDrawOld", "(Lcom/miratro/imageloader/transitions/drawables/TransitionDrawable;Landroid/graphics/drawable/Drawable;)V", "GetRevertPostDrawOld_Lcom_miratro_imageloader_transitions_drawables_TransitionDrawable_Landroid_graphics_drawable_Drawable_Handler")]
		public override unsafe void RevertPostDrawOld (global::Miratro.ImageLoaderLib.Transitions.Drawables.TransitionDrawable? transitionDrawable, global::Android.Graphics.Drawables.Drawable? old)
		{
			// The key has the same name-dot-signature form and takes the TransitionDrawable first
			// and the old drawable second.
			const string __id = "revertPostDrawOld.(Lcom/miratro/imageloader/transitions/drawables/TransitionDrawable;Landroid/graphics/drawable/Drawable;)V";
			JniArgumentValue* __jnienv = stackalloc JniArgumentValue [2];
			__jnienv [0] = new JniArgumentValue ((transitionDrawable == null) ? IntPtr.Zero : ((global::Java.Lang.Object) transitionDrawable).Handle);
			__jnienv [1] = new JniArgumentValue ((old == null) ? IntPtr.Zero : ((global::Java.Lang.Object) old).Handle);
			// Dispatches virtually to the Java override of revertPostDrawOld.
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __jnienv);
			GC.KeepAlive (transitionDrawable);
			GC.KeepAlive (old);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.miratro.imageloader.transitions.modules']/class[@name='TransitionModule']/method[@name='revertPostDrawTarget' and count(parameter)=2 and parameter[1][@type='com.miratro.imageloader.transitions.drawables.TransitionDrawable'] and parameter[2][@type='android.graphics.drawable.Drawable']]"
		[global::Android.Runtime.Register ("revertPostDrawTarget", "(Lcom/miratro/imageloader/transitions/drawables/TransitionDrawable;Landroid/graphics/drawable/Drawable;)V", "GetRevertPostDrawTarget_Lcom_miratro_imageloader_transitions_drawables_TransitionDrawable_Landroid_graphics_drawable_Drawable_Handler")]
		public override unsafe void RevertPostDrawTarget (global::Miratro.ImageLoaderLib.Transitions.Drawables.TransitionDrawable? transitionDrawable, global::Android.Graphics.Drawables.Drawable? target)
		{
			// Mirrors RevertPostDrawOld, but the second argument is the target drawable.
			const string __id = "revertPostDrawTarget.(Lcom/miratro/imageloader/transitions/drawables/TransitionDrawable;Landroid/graphics/drawable/Drawable;)V";
			JniArgumentValue* __jnienv = stackalloc JniArgumentValue [2];
			__jnienv [0] = new JniArgumentValue ((transitionDrawable == null) ? IntPtr.Zero : ((global::Java.Lang.Object) transitionDrawable).Handle);
			__jnienv [1] = new JniArgumentValue ((target == null) ? IntPtr.Zero : ((global::Java.Lang.Object) target).Handle);
			// The call runs the Java override of revertPostDrawTarget on the wrapped instance.
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __jnienv);
			GC.KeepAlive (transitionDrawable);
			// target is kept alive last, after transitionDrawable, and both are held until the
			// call has completed.
			GC.KeepAlive (target);
		}

	}
}
