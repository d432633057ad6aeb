/*
 * Exposes a Java drawable class and its nested stage enum to managed code by forwarding field
 * reads and writes, construction and method calls across JNI through a static peer-member table
 * keyed by "name.signature" strings. Calls from managed code go out through _members; calls from
 * Java come back through static n_* callbacks, whose delegates are built on first request by the
 * Get*Handler methods named in each Register attribute. That is what lets a managed subclass
 * override a virtual member and have Java land in the override. Object arguments are held alive
 * with GC.KeepAlive until Java returns, and returned local references are taken over with
 * TransferLocalRef. The protected field properties touch the Java fields directly, while the
 * matching virtual properties go through Java getters.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Runtime;
using Java.Interop;

namespace Miratro.ImageLoaderLib.Transitions.Drawables {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.miratro.imageloader.transitions.drawables']/class[@name='TransitionDrawable']"
	[global::Android.Runtime.Register ("com/miratro/imageloader/transitions/drawables/TransitionDrawable", DoNotGenerateAcw=true)]
	public partial class TransitionDrawable : global::Android.Graphics.Drawables.BitmapDrawable {
		/// <summary>
		/// Read from the shared peer table on each access rather than cached in this class; the
		/// handle belongs to that table, so callers must not delete it.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Handing the runtime this class's table means inherited BitmapDrawable members resolve
		/// against this Java class.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// The JNI class name must match the Java class exactly. Every "name.signature" string
		/// below is looked up against this table, so a mismatch only shows up when that member is
		/// first used.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/miratro/imageloader/transitions/drawables/TransitionDrawable", typeof (TransitionDrawable));

		[global::Android.Runtime.Register ("animationStart")]
		protected long AnimationStart {
			get {
				// Reads the Java long field directly (signature J), without calling any Java
				// accessor.
				return _members.InstanceFields.GetInt64Value ("animationStart.J", this);
			}
			set {
				// The write goes straight into the Java field; no Java method runs, so nothing on
				// the Java side is told of the change.
				_members.InstanceFields.SetValue ("animationStart.J", this, value);
			}
		}

		[global::Android.Runtime.Register ("baseCanvasMatrix")]
		protected global::Android.Graphics.Matrix MBaseCanvasMatrix {
			get {
				// The field read yields a local reference. Passing its Handle with
				// TransferLocalRef makes GetObject the owner, so no explicit delete is needed. A
				// null field gives a zero handle and a null result.
				return global::Java.Lang.Object.GetObject<global::Android.Graphics.Matrix> (_members.InstanceFields.GetObjectValue ("baseCanvasMatrix.Landroid/graphics/Matrix;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				// ToLocalJniHandle creates a local reference that SetValue only reads. The finally
				// block deletes it even if the write throws, so repeated sets don't pile up local
				// references.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("baseCanvasMatrix.Landroid/graphics/Matrix;", this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		[global::Android.Runtime.Register ("canvasMatrixOverride")]
		protected global::Android.Graphics.Matrix CanvasMatrixOverride {
			get {
				// Same read pattern as MBaseCanvasMatrix, but against the separate
				// canvasMatrixOverride field; the two properties never share storage.
				return global::Java.Lang.Object.GetObject<global::Android.Graphics.Matrix> (_members.InstanceFields.GetObjectValue ("canvasMatrixOverride.Landroid/graphics/Matrix;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					// Java stores a reference to the same Matrix, not a copy, so later changes to
					// the managed Matrix are visible through this field.
					_members.InstanceFields.SetValue ("canvasMatrixOverride.Landroid/graphics/Matrix;", this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		[global::Android.Runtime.Register ("modules")]
		protected global::System.Collections.IDictionary Modules {
			get {
				// JavaDictionary.FromJniHandle wraps the Java Map in an IDictionary and takes over
				// the local reference from the field read.
				return global::Android.Runtime.JavaDictionary.FromJniHandle (_members.InstanceFields.GetObjectValue ("modules.Ljava/util/Map;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				// The dictionary has to become a Java Map handle before it can be stored. The
				// local reference created here is released in the finally block once the field
				// holds its own reference.
				IntPtr native_value = global::Android.Runtime.JavaDictionary.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("modules.Ljava/util/Map;", this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		[global::Android.Runtime.Register ("oldDrawable")]
		protected global::Android.Graphics.Drawables.Drawable OldDrawable {
			get {
				// Reads the raw oldDrawable field; a null field yields null, not an exception.
				return global::Java.Lang.Object.GetObject<global::Android.Graphics.Drawables.Drawable> (_members.InstanceFields.GetObjectValue ("oldDrawable.Landroid/graphics/drawable/Drawable;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("oldDrawable.Landroid/graphics/drawable/Drawable;", this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		[global::Android.Runtime.Register ("overriddenMaxAlpha")]
		protected int MOverriddenMaxAlpha {
			get {
				// This is the raw int field. OverriddenMaxAlpha further down reads through the
				// virtual Java getter instead, which a subclass may change.
				return _members.InstanceFields.GetInt32Value ("overriddenMaxAlpha.I", this);
			}
			set {
				_members.InstanceFields.SetValue ("overriddenMaxAlpha.I", this, value);
			}
		}

		[global::Android.Runtime.Register ("targetDrawable")]
		protected global::Android.Graphics.Drawables.Drawable MTargetDrawable {
			get {
				// The raw field. TargetDrawable below calls the Java getter virtually, so the two
				// can differ when a subclass overrides that getter.
				return global::Java.Lang.Object.GetObject<global::Android.Graphics.Drawables.Drawable> (_members.InstanceFields.GetObjectValue ("targetDrawable.Landroid/graphics/drawable/Drawable;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("targetDrawable.Landroid/graphics/drawable/Drawable;", this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		[global::Android.Runtime.Register ("transitionStage")]
		protected global::Miratro.ImageLoaderLib.Transitions.Drawables.TransitionDrawable.TransitionStage MTransitionStage {
			get {
				// The enum field is mapped to a managed TransitionStage peer; an unset field gives
				// null.
				return global::Java.Lang.Object.GetObject<global::Miratro.ImageLoaderLib.Transitions.Drawables.TransitionDrawable.TransitionStage> (_members.InstanceFields.GetObjectValue ("transitionStage.Lcom/miratro/imageloader/transitions/drawables/TransitionDrawable$TransitionStage;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					// Any TransitionStage peer can be written here, including null through a zero
					// handle.
					_members.InstanceFields.SetValue ("transitionStage.Lcom/miratro/imageloader/transitions/drawables/TransitionDrawable$TransitionStage;", this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}
		// Metadata.xml XPath class reference: path="/api/package[@name='com.miratro.imageloader.transitions.drawables']/class[@name='TransitionDrawable$TransitionStage']"
		[global::Android.Runtime.Register ("com/miratro/imageloader/transitions/drawables/TransitionDrawable$TransitionStage", DoNotGenerateAcw=true)]
		protected internal sealed partial class TransitionStage : global::Java.Lang.Enum {

			// Metadata.xml XPath field reference: path="/api/package[@name='com.miratro.imageloader.transitions.drawables']/class[@name='TransitionDrawable$TransitionStage']/field[@name='AWAITING_START']"
			[Register ("AWAITING_START")]
			public static global::Miratro.ImageLoaderLib.Transitions.Drawables.TransitionDrawable.TransitionStage AwaitingStart {
				get {
					// Each access performs a fresh JNI static field read and peer lookup; nothing
					// is cached, so hold the result in a local variable inside frequently run
					// code.
					return global::Java.Lang.Object.GetObject<global::Miratro.ImageLoaderLib.Transitions.Drawables.TransitionDrawable.TransitionStage> (_members.StaticFields.GetObjectValue ("AWAITING_START.Lcom/miratro/imageloader/transitions/drawables/TransitionDrawable$TransitionStage;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.miratro.imageloader.transitions.drawables']/class[@name='TransitionDrawable$TransitionStage']/field[@name='FINISHED']"
			[Register ("FINISHED")]
			public static global::Miratro.ImageLoaderLib.Transitions.Drawables.TransitionDrawable.TransitionStage Finished {
				get {
					// Same uncached static read as AwaitingStart, for the FINISHED constant.
					return global::Java.Lang.Object.GetObject<global::Miratro.ImageLoaderLib.Transitions.Drawables.TransitionDrawable.TransitionStage> (_members.StaticFields.GetObjectValue ("FINISHED.Lcom/miratro/imageloader/transitions/drawables/TransitionDrawable$TransitionStage;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.miratro.imageloader.transitions.drawables']/class[@name='TransitionDrawable$TransitionStage']/field[@name='TRANSITIONING']"
			[Register ("TRANSITIONING")]
			public static global::Miratro.ImageLoaderLib.Transitions.Drawables.TransitionDrawable.TransitionStage Transitioning {
				get {
					// Same uncached static read, for the TRANSITIONING constant.
					return global::Java.Lang.Object.GetObject<global::Miratro.ImageLoaderLib.Transitions.Drawables.TransitionDrawable.TransitionStage> (_members.StaticFields.GetObjectValue ("TRANSITIONING.Lcom/miratro/imageloader/transitions/drawables/TransitionDrawable$TransitionStage;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			internal static IntPtr class_ref {
				get {
					// The nested enum keeps its own peer table, separate from the outer class's
					// _members.
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				// Points the Java.Lang.Enum base at the enum's own table, so inherited members
				// such as name and ordinal dispatch against this Java class.
				get { return _members; }
			}

			protected override IntPtr ThresholdClass {
				// Reports the enum's Java class handle to the Java.Lang.Object base.
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			protected override global::System.Type ThresholdType {
				// Reports the managed type that goes with that Java class.
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// The '$' in the JNI name marks a nested Java class and must stay in the string
			/// exactly.
			/// </summary>
			static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/miratro/imageloader/transitions/drawables/TransitionDrawable$TransitionStage", typeof (TransitionStage));

			/// <summary>
			/// Only an activation constructor exists, for wrapping an existing Java constant. Java
			/// enum constants cannot be created with new, so managed code gets them only through
			/// the static properties, ValueOf or Values.
			/// </summary>
			internal TransitionStage (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.miratro.imageloader.transitions.drawables']/class[@name='TransitionDrawable$TransitionStage']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("valueOf", "(Ljava/lang/String;)Lcom/miratro/imageloader/transitions/drawables/TransitionDrawable$TransitionStage;", "")]
			public static unsafe global::Java.Lang.Enum ValueOf (string name)
			{
				// The Java string is a local reference. The finally block deletes it whether
				// valueOf returns or throws.
				IntPtr native_name = JNIEnv.NewString (name);
				try {
					// A single-slot stack buffer holds the argument. The pointer is valid only
					// inside this method, which is as long as the call needs it.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_name);
					// A standard Java enum valueOf matches names exactly and case-sensitively. For
					// example, "FINISHED" returns the Finished constant, while "finished" or an
					// unknown name makes Java throw IllegalArgumentException, which surfaces as a
					// managed exception.
					var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/miratro/imageloader/transitions/drawables/TransitionDrawable$TransitionStage;", __args);
					// The declared return type is Java.Lang.Enum even though the JNI signature
					// returns TransitionStage, so callers must convert the result before using it
					// as a stage.
					return global::Java.Lang.Object.GetObject<global::Java.Lang.Enum> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_name);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.miratro.imageloader.transitions.drawables']/class[@name='TransitionDrawable$TransitionStage']/method[@name='values' and count(parameter)=0]"
			[Register ("values", "()[Lcom/miratro/imageloader/transitions/drawables/TransitionDrawable$TransitionStage;", "")]
			public static unsafe global::Miratro.ImageLoaderLib.Transitions.Drawables.TransitionDrawable.TransitionStage[] Values ()
			{
				// values() returns a new Java array on each call. GetArray copies its elements
				// into a managed TransitionStage[] in Java declaration order and takes over the
				// local array reference, so editing the managed array changes nothing in Java.
				return (global::Miratro.ImageLoaderLib.Transitions.Drawables.TransitionDrawable.TransitionStage[]) JNIEnv.GetArray (_members.StaticMethods.InvokeObjectMethod ("values.()[Lcom/miratro/imageloader/transitions/drawables/TransitionDrawable$TransitionStage;", null).Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Miratro.ImageLoaderLib.Transitions.Drawables.TransitionDrawable.TransitionStage));
			}

		}


		protected override IntPtr ThresholdClass {
			// Reports this class's Java handle to the BitmapDrawable and Java.Lang.Object base, as
			// the enum does for its own class.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			// The matching managed type for the class handle above.
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The runtime uses this constructor to wrap a Java TransitionDrawable that already exists,
		/// such as one returned from Java, without creating a second Java object. transfer says
		/// whether the new peer takes over javaReference. Managed subclasses need an equivalent
		/// constructor.
		/// </summary>
		protected TransitionDrawable (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.miratro.imageloader.transitions.drawables']/class[@name='TransitionDrawable']/constructor[@name='TransitionDrawable' and count(parameter)=4 and parameter[1][@type='android.content.Context'] and parameter[2][@type='android.graphics.drawable.Drawable'] and parameter[3][@type='android.graphics.drawable.Drawable'] and parameter[4][@type='android.graphics.Bitmap']]"
		[Register (".ctor", "(Landroid/content/Context;Landroid/graphics/drawable/Drawable;Landroid/graphics/drawable/Drawable;Landroid/graphics/Bitmap;)V", "")]
		public unsafe TransitionDrawable (global::Android.Content.Context context, global::Android.Graphics.Drawables.Drawable from, global::Android.Graphics.Drawables.Drawable to, global::Android.Graphics.Bitmap canvas) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The base call passes IntPtr.Zero, so Handle is normally zero here. A non-zero Handle
			// means the Java object already exists and is activating this managed peer, and
			// building another Java object would split the pair.
			if (Handle != IntPtr.Zero)
				return;

			// The JNI signature must list the Java constructor's parameters exactly: Context,
			// Drawable, Drawable, Bitmap, returning void.
			const string __id = "(Landroid/content/Context;Landroid/graphics/drawable/Drawable;Landroid/graphics/drawable/Drawable;Landroid/graphics/Bitmap;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [4];
			// A null managed argument becomes a Java null reference. Whether Java accepts null for
			// a given parameter is decided on the Java side, not here.
			__args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
			__args [1] = new JniArgumentValue (from == null ? IntPtr.Zero : ((global::Java.Lang.Object) from).Handle);
			__args [2] = new JniArgumentValue (to == null ? IntPtr.Zero : ((global::Java.Lang.Object) to).Handle);
			__args [3] = new JniArgumentValue (canvas == null ? IntPtr.Zero : ((global::Java.Lang.Object) canvas).Handle);
			// Creation is split in two so the new Java reference can be attached to this instance
			// between the steps. Passing GetType() makes the Java class follow the runtime managed
			// type, so a managed subclass is paired with its own Java counterpart rather than the
			// base class.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
			// TransferLocalRef makes this peer the owner of the reference that StartCreateInstance
			// produced.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			// Each KeepAlive keeps a managed wrapper reachable until after the Java constructor
			// returns, so no finalizer can release a handle that __args still passes to Java.
			GC.KeepAlive (context);
			GC.KeepAlive (from);
			GC.KeepAlive (to);
			GC.KeepAlive (canvas);
		}

		/// <summary>
		/// Caches the delegate for the Java-to-managed getBaseCanvasMatrix callback. It is static,
		/// so one delegate serves all instances and is created only on the first request.
		/// </summary>
		static Delegate cb_getBaseCanvasMatrix;
#pragma warning disable 0169
		/// <summary>
		/// This method is named as the third Register argument on BaseCanvasMatrix. The runtime
		/// asks it for the delegate when it binds the Java method to a managed override.
		/// </summary>
		static Delegate GetGetBaseCanvasMatrixHandler ()
		{
			if (cb_getBaseCanvasMatrix == null)
				cb_getBaseCanvasMatrix = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetBaseCanvasMatrix);
			return cb_getBaseCanvasMatrix;
		}

		/// <summary>
		/// Entry point for Java calls. DoNotTransfer is used because the JNI caller owns
		/// native__this; it is resolved to its managed peer before the virtual property is read, so
		/// a managed override supplies the value.
		/// </summary>
		static IntPtr n_GetBaseCanvasMatrix (IntPtr jnienv, IntPtr native__this)
		{
			global::Miratro.ImageLoaderLib.Transitions.Drawables.TransitionDrawable __this = global::Java.Lang.Object.GetObject<global::Miratro.ImageLoaderLib.Transitions.Drawables.TransitionDrawable> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The result goes back to Java as a new local reference; a null Matrix becomes a zero
			// handle, which Java sees as null.
			return JNIEnv.ToLocalJniHandle (__this.BaseCanvasMatrix);
		}
#pragma warning restore 0169

		public virtual unsafe global::Android.Graphics.Matrix BaseCanvasMatrix {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.miratro.imageloader.transitions.drawables']/class[@name='TransitionDrawable']/method[@name='getBaseCanvasMatrix' and count(parameter)=0]"
			[Register ("getBaseCanvasMatrix", "()Landroid/graphics/Matrix;", "GetGetBaseCanvasMatrixHandler")]
			get {
				const string __id = "getBaseCanvasMatrix.()Landroid/graphics/Matrix;";
				// Calls the Java getter virtually, so a Java subclass override applies. In a
				// managed override, calling base.BaseCanvasMatrix reaches the Java implementation
				// through this path.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Android.Graphics.Matrix> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getOverriddenMaxAlpha;
#pragma warning disable 0169
		/// <summary>
		/// Same lazy-delegate pattern as GetGetBaseCanvasMatrixHandler, but for an int getter.
		/// </summary>
		static Delegate GetGetOverriddenMaxAlphaHandler ()
		{
			if (cb_getOverriddenMaxAlpha == null)
				cb_getOverriddenMaxAlpha = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetOverriddenMaxAlpha);
			return cb_getOverriddenMaxAlpha;
		}

		static int n_GetOverriddenMaxAlpha (IntPtr jnienv, IntPtr native__this)
		{
			global::Miratro.ImageLoaderLib.Transitions.Drawables.TransitionDrawable __this = global::Java.Lang.Object.GetObject<global::Miratro.ImageLoaderLib.Transitions.Drawables.TransitionDrawable> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// An int crosses JNI by value, so no reference handling is needed on the way back.
			return __this.OverriddenMaxAlpha;
		}
#pragma warning restore 0169

		public virtual unsafe int OverriddenMaxAlpha {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.miratro.imageloader.transitions.drawables']/class[@name='TransitionDrawable']/method[@name='getOverriddenMaxAlpha' and count(parameter)=0]"
			[Register ("getOverriddenMaxAlpha", "()I", "GetGetOverriddenMaxAlphaHandler")]
			get {
				const string __id = "getOverriddenMaxAlpha.()I";
				// With no arguments, a null argument pointer is passed.
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			}
		}

		static Delegate cb_getTargetDrawable;
#pragma warning disable 0169
		static Delegate GetGetTargetDrawableHandler ()
		{
			if (cb_getTargetDrawable == null)
				cb_getTargetDrawable = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetTargetDrawable);
			return cb_getTargetDrawable;
		}

		static IntPtr n_GetTargetDrawable (IntPtr jnienv, IntPtr native__this)
		{
			global::Miratro.ImageLoaderLib.Transitions.Drawables.TransitionDrawable __this = global::Java.Lang.Object.GetObject<global::Miratro.ImageLoaderLib.Transitions.Drawables.TransitionDrawable> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// A null Drawable goes back to Java as a null reference.
			return JNIEnv.ToLocalJniHandle (__this.TargetDrawable);
		}
#pragma warning restore 0169

		public virtual unsafe global::Android.Graphics.Drawables.Drawable TargetDrawable {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.miratro.imageloader.transitions.drawables']/class[@name='TransitionDrawable']/method[@name='getTargetDrawable' and count(parameter)=0]"
			[Register ("getTargetDrawable", "()Landroid/graphics/drawable/Drawable;", "GetGetTargetDrawableHandler")]
			get {
				const string __id = "getTargetDrawable.()Landroid/graphics/drawable/Drawable;";
				// Calls the Java getter virtually. Unlike the MTargetDrawable field, the result
				// can come from an override.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Android.Graphics.Drawables.Drawable> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_calculateStubTranslation_Landroid_graphics_drawable_Drawable_;
#pragma warning disable 0169
		static Delegate GetCalculateStubTranslation_Landroid_graphics_drawable_Drawable_Handler ()
		{
			if (cb_calculateStubTranslation_Landroid_graphics_drawable_Drawable_ == null)
				cb_calculateStubTranslation_Landroid_graphics_drawable_Drawable_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_CalculateStubTranslation_Landroid_graphics_drawable_Drawable_);
			return cb_calculateStubTranslation_Landroid_graphics_drawable_Drawable_;
		}

		static IntPtr n_CalculateStubTranslation_Landroid_graphics_drawable_Drawable_ (IntPtr jnienv, IntPtr native__this, IntPtr native_drawable)
		{
			global::Miratro.ImageLoaderLib.Transitions.Drawables.TransitionDrawable __this = global::Java.Lang.Object.GetObject<global::Miratro.ImageLoaderLib.Transitions.Drawables.TransitionDrawable> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The drawable reference belongs to the JNI caller, so it is wrapped without
			// ownership; a null Java argument arrives as null.
			global::Android.Graphics.Drawables.Drawable drawable = global::Java.Lang.Object.GetObject<global::Android.Graphics.Drawables.Drawable> (native_drawable, JniHandleOwnership.DoNotTransfer);
			// The managed int[] is copied into a new Java int array, so later edits to the managed
			// array do not reach Java.
			return JNIEnv.NewArray (__this.CalculateStubTranslation (drawable));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.miratro.imageloader.transitions.drawables']/class[@name='TransitionDrawable']/method[@name='calculateStubTranslation' and count(parameter)=1 and parameter[1][@type='android.graphics.drawable.Drawable']]"
		[Register ("calculateStubTranslation", "(Landroid/graphics/drawable/Drawable;)[I", "GetCalculateStubTranslation_Landroid_graphics_drawable_Drawable_Handler")]
		protected virtual unsafe int[] CalculateStubTranslation (global::Android.Graphics.Drawables.Drawable drawable)
		{
			const string __id = "calculateStubTranslation.(Landroid/graphics/drawable/Drawable;)[I";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (drawable == null ? IntPtr.Zero : ((global::Java.Lang.Object) drawable).Handle);
			// The drawable is passed as a plain JNI reference; it is not copied.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			// GetArray copies the Java int[] into a managed array and releases the Java local
			// reference. The array's length and contents are set entirely by the Java method.
			var __ret = (int[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (int));
			// Keeps the drawable wrapper reachable until the Java call has finished with its
			// handle.
			GC.KeepAlive (drawable);
			return __ret;
		}

		static Delegate cb_drawOldDrawable_Landroid_graphics_Canvas_;
#pragma warning disable 0169
		static Delegate GetDrawOldDrawable_Landroid_graphics_Canvas_Handler ()
		{
			if (cb_drawOldDrawable_Landroid_graphics_Canvas_ == null)
				cb_drawOldDrawable_Landroid_graphics_Canvas_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_DrawOldDrawable_Landroid_graphics_Canvas_);
			return cb_drawOldDrawable_Landroid_graphics_Canvas_;
		}

		static void n_DrawOldDrawable_Landroid_graphics_Canvas_ (IntPtr jnienv, IntPtr native__this, IntPtr native_canvas)
		{
			// Resolves the existing managed peer for the Java object so that a managed override of
			// DrawOldDrawable receives the call.
			global::Miratro.ImageLoaderLib.Transitions.Drawables.TransitionDrawable __this = global::Java.Lang.Object.GetObject<global::Miratro.ImageLoaderLib.Transitions.Drawables.TransitionDrawable> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Canvas reference belongs to the JNI caller, so the managed wrapper does not own
			// it.
			global::Android.Graphics.Canvas canvas = global::Java.Lang.Object.GetObject<global::Android.Graphics.Canvas> (native_canvas, JniHandleOwnership.DoNotTransfer);
			__this.DrawOldDrawable (canvas);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.miratro.imageloader.transitions.drawables']/class[@name='TransitionDrawable']/method[@name='drawOldDrawable' and count(parameter)=1 and parameter[1][@type='android.graphics.Canvas']]"
		[Register ("drawOldDrawable", "(Landroid/graphics/Canvas;)V", "GetDrawOldDrawable_Landroid_graphics_Canvas_Handler")]
		protected virtual unsafe void DrawOldDrawable (global::Android.Graphics.Canvas canvas)
		{
			const string __id = "drawOldDrawable.(Landroid/graphics/Canvas;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (canvas == null ? IntPtr.Zero : ((global::Java.Lang.Object) canvas).Handle);
			// A Java exception thrown inside drawOldDrawable surfaces here as a managed exception,
			// and KeepAlive below is then skipped; the canvas is still referenced by the caller in
			// that case.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			GC.KeepAlive (canvas);
		}

		static Delegate cb_drawTarget_Landroid_graphics_Canvas_;
#pragma warning disable 0169
		static Delegate GetDrawTarget_Landroid_graphics_Canvas_Handler ()
		{
			if (cb_drawTarget_Landroid_graphics_Canvas_ == null)
				cb_drawTarget_Landroid_graphics_Canvas_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_DrawTarget_Landroid_graphics_Canvas_);
			return cb_drawTarget_Landroid_graphics_Canvas_;
		}

		static void n_DrawTarget_Landroid_graphics_Canvas_ (IntPtr jnienv, IntPtr native__this, IntPtr native_canvas)
		{
			global::Miratro.ImageLoaderLib.Transitions.Drawables.TransitionDrawable __this = global::Java.Lang.Object.GetObject<global::Miratro.ImageLoaderLib.Transitions.Drawables.TransitionDrawable> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Graphics.Canvas canvas = global::Java.Lang.Object.GetObject<global::Android.Graphics.Canvas> (native_canvas, JniHandleOwnership.DoNotTransfer);
			// Dispatches through the virtual method, so a subclass changes how the target is drawn
			// by overriding DrawTarget.
			__this.DrawTarget (canvas);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.miratro.imageloader.transitions.drawables']/class[@name='TransitionDrawable']/method[@name='drawTarget' and count(parameter)=1 and parameter[1][@type='android.graphics.Canvas']]"
		[Register ("drawTarget", "(Landroid/graphics/Canvas;)V", "GetDrawTarget_Landroid_graphics_Canvas_Handler")]
		protected virtual unsafe void DrawTarget (global::Android.Graphics.Canvas canvas)
		{
			const string __id = "drawTarget.(Landroid/graphics/Canvas;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (canvas == null ? IntPtr.Zero : ((global::Java.Lang.Object) canvas).Handle);
			// The call is virtual, so a Java subclass's drawTarget runs when one exists.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			GC.KeepAlive (canvas);
		}

		static Delegate cb_handlePostTransitionDrawing_Landroid_graphics_Canvas_;
#pragma warning disable 0169
		static Delegate GetHandlePostTransitionDrawing_Landroid_graphics_Canvas_Handler ()
		{
			if (cb_handlePostTransitionDrawing_Landroid_graphics_Canvas_ == null)
				cb_handlePostTransitionDrawing_Landroid_graphics_Canvas_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_HandlePostTransitionDrawing_Landroid_graphics_Canvas_);
			return cb_handlePostTransitionDrawing_Landroid_graphics_Canvas_;
		}

		static void n_HandlePostTransitionDrawing_Landroid_graphics_Canvas_ (IntPtr jnienv, IntPtr native__this, IntPtr native_canvas)
		{
			global::Miratro.ImageLoaderLib.Transitions.Drawables.TransitionDrawable __this = global::Java.Lang.Object.GetObject<global::Miratro.ImageLoaderLib.Transitions.Drawables.TransitionDrawable> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Graphics.Canvas canvas = global::Java.Lang.Object.GetObject<global::Android.Graphics.Canvas> (native_canvas, JniHandleOwnership.DoNotTransfer);
			// Routes Java's call to the managed virtual method, so a managed override replaces the
			// drawing done after the transition.
			__this.HandlePostTransitionDrawing (canvas);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.miratro.imageloader.transitions.drawables']/class[@name='TransitionDrawable']/method[@name='handlePostTransitionDrawing' and count(parameter)=1 and parameter[1][@type='android.graphics.Canvas']]"
		[Register ("handlePostTransitionDrawing", "(Landroid/graphics/Canvas;)V", "GetHandlePostTransitionDrawing_Landroid_graphics_Canvas_Handler")]
		protected virtual unsafe void HandlePostTransitionDrawing (global::Android.Graphics.Canvas canvas)
		{
			const string __id = "handlePostTransitionDrawing.(Landroid/graphics/Canvas;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (canvas == null ? IntPtr.Zero : ((global::Java.Lang.Object) canvas).Handle);
			// The canvas wrapper is kept alive until Java has finished drawing with it.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			GC.KeepAlive (canvas);
		}

		static Delegate cb_overrideCanvasMatrix_Landroid_graphics_Matrix_;
#pragma warning disable 0169
		static Delegate GetOverrideCanvasMatrix_Landroid_graphics_Matrix_Handler ()
		{
			if (cb_overrideCanvasMatrix_Landroid_graphics_Matrix_ == null)
				cb_overrideCanvasMatrix_Landroid_graphics_Matrix_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OverrideCanvasMatrix_Landroid_graphics_Matrix_);
			return cb_overrideCanvasMatrix_Landroid_graphics_Matrix_;
		}

		static void n_OverrideCanvasMatrix_Landroid_graphics_Matrix_ (IntPtr jnienv, IntPtr native__this, IntPtr native_canvasMatrixOverride)
		{
			global::Miratro.ImageLoaderLib.Transitions.Drawables.TransitionDrawable __this = global::Java.Lang.Object.GetObject<global::Miratro.ImageLoaderLib.Transitions.Drawables.TransitionDrawable> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Graphics.Matrix canvasMatrixOverride = global::Java.Lang.Object.GetObject<global::Android.Graphics.Matrix> (native_canvasMatrixOverride, JniHandleOwnership.DoNotTransfer);
			// The Matrix reference belongs to the JNI caller; the managed wrapper does not own it.
			__this.OverrideCanvasMatrix (canvasMatrixOverride);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.miratro.imageloader.transitions.drawables']/class[@name='TransitionDrawable']/method[@name='overrideCanvasMatrix' and count(parameter)=1 and parameter[1][@type='android.graphics.Matrix']]"
		[Register ("overrideCanvasMatrix", "(Landroid/graphics/Matrix;)V", "GetOverrideCanvasMatrix_Landroid_graphics_Matrix_Handler")]
		public virtual unsafe void OverrideCanvasMatrix (global::Android.Graphics.Matrix canvasMatrixOverride)
		{
			const string __id = "overrideCanvasMatrix.(Landroid/graphics/Matrix;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (canvasMatrixOverride == null ? IntPtr.Zero : ((global::Java.Lang.Object) canvasMatrixOverride).Handle);
			// Java receives a reference to the same Matrix object, not a copy. This method is
			// separate from the CanvasMatrixOverride field property, which bypasses any logic the
			// Java method has.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			GC.KeepAlive (canvasMatrixOverride);
		}

		static Delegate cb_overrideMaxAlphaOut_I;
#pragma warning disable 0169
		static Delegate GetOverrideMaxAlphaOut_IHandler ()
		{
			if (cb_overrideMaxAlphaOut_I == null)
				cb_overrideMaxAlphaOut_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_OverrideMaxAlphaOut_I);
			return cb_overrideMaxAlphaOut_I;
		}

		static void n_OverrideMaxAlphaOut_I (IntPtr jnienv, IntPtr native__this, int overriddenMaxAlpha)
		{
			global::Miratro.ImageLoaderLib.Transitions.Drawables.TransitionDrawable __this = global::Java.Lang.Object.GetObject<global::Miratro.ImageLoaderLib.Transitions.Drawables.TransitionDrawable> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The int argument crosses unchanged; no range check happens on either side of this
			// wrapper.
			__this.OverrideMaxAlphaOut (overriddenMaxAlpha);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.miratro.imageloader.transitions.drawables']/class[@name='TransitionDrawable']/method[@name='overrideMaxAlphaOut' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("overrideMaxAlphaOut", "(I)V", "GetOverrideMaxAlphaOut_IHandler")]
		public virtual unsafe void OverrideMaxAlphaOut (int overriddenMaxAlpha)
		{
			const string __id = "overrideMaxAlphaOut.(I)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (overriddenMaxAlpha);
			// No KeepAlive is needed because the only argument is an int and carries no reference.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		static Delegate cb_registerModule_Lcom_miratro_imageloader_transitions_modules_TransitionModule_;
#pragma warning disable 0169
		static Delegate GetRegisterModule_Lcom_miratro_imageloader_transitions_modules_TransitionModule_Handler ()
		{
			if (cb_registerModule_Lcom_miratro_imageloader_transitions_modules_TransitionModule_ == null)
				cb_registerModule_Lcom_miratro_imageloader_transitions_modules_TransitionModule_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_RegisterModule_Lcom_miratro_imageloader_transitions_modules_TransitionModule_);
			return cb_registerModule_Lcom_miratro_imageloader_transitions_modules_TransitionModule_;
		}

		static IntPtr n_RegisterModule_Lcom_miratro_imageloader_transitions_modules_TransitionModule_ (IntPtr jnienv, IntPtr native__this, IntPtr native_module)
		{
			global::Miratro.ImageLoaderLib.Transitions.Drawables.TransitionDrawable __this = global::Java.Lang.Object.GetObject<global::Miratro.ImageLoaderLib.Transitions.Drawables.TransitionDrawable> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Miratro.ImageLoaderLib.Transitions.Modules.TransitionModule module = global::Java.Lang.Object.GetObject<global::Miratro.ImageLoaderLib.Transitions.Modules.TransitionModule> (native_module, JniHandleOwnership.DoNotTransfer);
			// The managed result goes back to Java as a new local reference; a null result becomes
			// a Java null.
			return JNIEnv.ToLocalJniHandle (__this.RegisterModule (module));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.miratro.imageloader.transitions.drawables']/class[@name='TransitionDrawable']/method[@name='registerModule' and count(parameter)=1 and parameter[1][@type='com.miratro.imageloader.transitions.modules.TransitionModule']]"
		[Register ("registerModule", "(Lcom/miratro/imageloader/transitions/modules/TransitionModule;)Lcom/miratro/imageloader/transitions/drawables/TransitionDrawable;", "GetRegisterModule_Lcom_miratro_imageloader_transitions_modules_TransitionModule_Handler")]
		public virtual unsafe global::Miratro.ImageLoaderLib.Transitions.Drawables.TransitionDrawable RegisterModule (global::Miratro.ImageLoaderLib.Transitions.Modules.TransitionModule module)
		{
			const string __id = "registerModule.(Lcom/miratro/imageloader/transitions/modules/TransitionModule;)Lcom/miratro/imageloader/transitions/drawables/TransitionDrawable;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (module == null ? IntPtr.Zero : ((global::Java.Lang.Object) module).Handle);
			// The module is passed as a plain reference; its wrapper is kept alive until the call
			// returns.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			// If Java returns this same object, GetObject finds the existing managed peer. Chained
			// calls then keep working on the same managed instance, including a managed subclass.
			var __ret = global::Java.Lang.Object.GetObject<global::Miratro.ImageLoaderLib.Transitions.Drawables.TransitionDrawable> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			GC.KeepAlive (module);
			return __ret;
		}

		static Delegate cb_safelyRevertOldDrawables;
#pragma warning disable 0169
		static Delegate GetSafelyRevertOldDrawablesHandler ()
		{
			if (cb_safelyRevertOldDrawables == null)
				cb_safelyRevertOldDrawables = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_SafelyRevertOldDrawables);
			return cb_safelyRevertOldDrawables;
		}

		static void n_SafelyRevertOldDrawables (IntPtr jnienv, IntPtr native__this)
		{
			global::Miratro.ImageLoaderLib.Transitions.Drawables.TransitionDrawable __this = global::Java.Lang.Object.GetObject<global::Miratro.ImageLoaderLib.Transitions.Drawables.TransitionDrawable> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Takes no arguments, so the callback only has to resolve the peer before the virtual
			// call.
			__this.SafelyRevertOldDrawables ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.miratro.imageloader.transitions.drawables']/class[@name='TransitionDrawable']/method[@name='safelyRevertOldDrawables' and count(parameter)=0]"
		[Register ("safelyRevertOldDrawables", "()V", "GetSafelyRevertOldDrawablesHandler")]
		protected virtual unsafe void SafelyRevertOldDrawables ()
		{
			const string __id = "safelyRevertOldDrawables.()V";
			// Invoked virtually with a null argument pointer; any override, Java or managed, takes
			// precedence.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		static Delegate cb_safelyRevertTargetDrawables;
#pragma warning disable 0169
		static Delegate GetSafelyRevertTargetDrawablesHandler ()
		{
			if (cb_safelyRevertTargetDrawables == null)
				cb_safelyRevertTargetDrawables = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_SafelyRevertTargetDrawables);
			return cb_safelyRevertTargetDrawables;
		}

		static void n_SafelyRevertTargetDrawables (IntPtr jnienv, IntPtr native__this)
		{
			global::Miratro.ImageLoaderLib.Transitions.Drawables.TransitionDrawable __this = global::Java.Lang.Object.GetObject<global::Miratro.ImageLoaderLib.Transitions.Drawables.TransitionDrawable> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Same shape as n_SafelyRevertOldDrawables, for the target-drawable variant.
			__this.SafelyRevertTargetDrawables ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.miratro.imageloader.transitions.drawables']/class[@name='TransitionDrawable']/method[@name='safelyRevertTargetDrawables' and count(parameter)=0]"
		[Register ("safelyRevertTargetDrawables", "()V", "GetSafelyRevertTargetDrawablesHandler")]
		protected virtual unsafe void SafelyRevertTargetDrawables ()
		{
			const string __id = "safelyRevertTargetDrawables.()V";
			// Invoked virtually, like SafelyRevertOldDrawables; a managed override is reached
			// through the callback above.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		static Delegate cb_start_Landroid_content_Context_;
#pragma warning disable 0169
		static Delegate GetStart_Landroid_content_Context_Handler ()
		{
			if (cb_start_Landroid_content_Context_ == null)
				cb_start_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_Start_Landroid_content_Context_);
			return cb_start_Landroid_content_Context_;
		}

		static void n_Start_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, IntPtr native_context)
		{
			global::Miratro.ImageLoaderLib.Transitions.Drawables.TransitionDrawable __this = global::Java.Lang.Object.GetObject<global::Miratro.ImageLoaderLib.Transitions.Drawables.TransitionDrawable> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Content.Context context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer);
			// A managed override of Start receives the Context as a non-owning wrapper.
			__this.Start (context);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.miratro.imageloader.transitions.drawables']/class[@name='TransitionDrawable']/method[@name='start' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register ("start", "(Landroid/content/Context;)V", "GetStart_Landroid_content_Context_Handler")]
		public virtual unsafe void Start (global::Android.Content.Context context)
		{
			const string __id = "start.(Landroid/content/Context;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
			// The context handle is passed unchanged; a null Context becomes a Java null.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			GC.KeepAlive (context);
		}

		static Delegate cb_updateModulesAndDraw_Landroid_graphics_Canvas_J;
#pragma warning disable 0169
		static Delegate GetUpdateModulesAndDraw_Landroid_graphics_Canvas_JHandler ()
		{
			if (cb_updateModulesAndDraw_Landroid_graphics_Canvas_J == null)
				cb_updateModulesAndDraw_Landroid_graphics_Canvas_J = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, long>) n_UpdateModulesAndDraw_Landroid_graphics_Canvas_J);
			// Action<IntPtr, IntPtr, IntPtr, long> matches the (Canvas, long) Java signature; a
			// long maps to J.
			return cb_updateModulesAndDraw_Landroid_graphics_Canvas_J;
		}

		static void n_UpdateModulesAndDraw_Landroid_graphics_Canvas_J (IntPtr jnienv, IntPtr native__this, IntPtr native_canvas, long startTime)
		{
			global::Miratro.ImageLoaderLib.Transitions.Drawables.TransitionDrawable __this = global::Java.Lang.Object.GetObject<global::Miratro.ImageLoaderLib.Transitions.Drawables.TransitionDrawable> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Graphics.Canvas canvas = global::Java.Lang.Object.GetObject<global::Android.Graphics.Canvas> (native_canvas, JniHandleOwnership.DoNotTransfer);
			// startTime passes through unchanged as a 64-bit value; this wrapper applies no
			// conversion or units.
			__this.UpdateModulesAndDraw (canvas, startTime);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.miratro.imageloader.transitions.drawables']/class[@name='TransitionDrawable']/method[@name='updateModulesAndDraw' and count(parameter)=2 and parameter[1][@type='android.graphics.Canvas'] and parameter[2][@type='long']]"
		[Register ("updateModulesAndDraw", "(Landroid/graphics/Canvas;J)V", "GetUpdateModulesAndDraw_Landroid_graphics_Canvas_JHandler")]
		protected virtual unsafe void UpdateModulesAndDraw (global::Android.Graphics.Canvas canvas, long startTime)
		{
			const string __id = "updateModulesAndDraw.(Landroid/graphics/Canvas;J)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (canvas == null ? IntPtr.Zero : ((global::Java.Lang.Object) canvas).Handle);
			// The long goes into the second slot by value. Argument order must follow the
			// signature: canvas first, then the long.
			__args [1] = new JniArgumentValue (startTime);
			// A Java exception thrown by updateModulesAndDraw surfaces as a managed exception,
			// skipping the KeepAlive that follows.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			GC.KeepAlive (canvas);
		}

		static Delegate cb_updateOldAndDraw_Landroid_graphics_Canvas_J;
#pragma warning disable 0169
		static Delegate GetUpdateOldAndDraw_Landroid_graphics_Canvas_JHandler ()
		{
			if (cb_updateOldAndDraw_Landroid_graphics_Canvas_J == null)
				cb_updateOldAndDraw_Landroid_graphics_Canvas_J = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, long>) n_UpdateOldAndDraw_Landroid_graphics_Canvas_J);
			return cb_updateOldAndDraw_Landroid_graphics_Canvas_J;
		}

		static void n_UpdateOldAndDraw_Landroid_graphics_Canvas_J (IntPtr jnienv, IntPtr native__this, IntPtr native_canvas, long startTime)
		{
			global::Miratro.ImageLoaderLib.Transitions.Drawables.TransitionDrawable __this = global::Java.Lang.Object.GetObject<global::Miratro.ImageLoaderLib.Transitions.Drawables.TransitionDrawable> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Graphics.Canvas canvas = global::Java.Lang.Object.GetObject<global::Android.Graphics.Canvas> (native_canvas, JniHandleOwnership.DoNotTransfer);
			// Same routing as n_UpdateModulesAndDraw_Landroid_graphics_Canvas_J, for the
			// update-and-draw step of the old drawable.
			__this.UpdateOldAndDraw (canvas, startTime);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.miratro.imageloader.transitions.drawables']/class[@name='TransitionDrawable']/method[@name='updateOldAndDraw' and count(parameter)=2 and parameter[1][@type='android.graphics.Canvas'] and parameter[2][@type='long']]"
		[Register ("updateOldAndDraw", "(Landroid/graphics/Canvas;J)V", "GetUpdateOldAndDraw_Landroid_graphics_Canvas_JHandler")]
		protected virtual unsafe void UpdateOldAndDraw (global::Android.Graphics.Canvas canvas, long startTime)
		{
			const string __id = "updateOldAndDraw.(Landroid/graphics/Canvas;J)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (canvas == null ? IntPtr.Zero : ((global::Java.Lang.Object) canvas).Handle);
			__args [1] = new JniArgumentValue (startTime);
			// Dispatched virtually, so an override in a Java subclass or a managed subclass
			// replaces this call's behaviour.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			GC.KeepAlive (canvas);
		}

	}
}
