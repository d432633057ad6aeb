/*
 * Lets C# code drive the Java class com/miratro/imageloader/ImageRequest through JNI. Each Java
 * field is mirrored by a protected property that reads or writes that field directly. Each Java
 * method is mirrored by a managed virtual member that finds its target by name and JNI signature
 * in the shared _members table, turns its arguments into JNI values, calls Java and wraps the
 * returned handle. Calls also run the other way: when a managed subclass overrides a member, Java
 * reaches the override through a static n_ entry point, whose delegate the matching handler method
 * builds once and caches. Most configuration members return an ImageRequest, so their results can
 * be chained. Three nested callback interfaces, each paired with an invoker class, let managed
 * code call Java objects that implement them.
 */
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.Views;
using Java.Interop;
using Java.IO;
using Java.Lang;
using Java.Util;
using Miratro.ImageLoaderLib.Filters;
using Miratro.ImageLoaderLib.Processors;
using Miratro.ImageLoaderLib.Stubs.Builders;
using Miratro.ImageLoaderLib.Transitions;
using Miratro.ImageLoaderLib.Transitions.Modules;
using IInterpolator = Android.Views.Animations.IInterpolator;

namespace Miratro.ImageLoaderLib
{
	/// <summary>
	/// Binds this type to the existing Java class of the same path. DoNotGenerateAcw stops the
	/// build from emitting a Java wrapper, because the Java class already exists.
	/// JavaTypeParameters records that the Java class is generic in a view type V bounded by
	/// android.view.View. C# cannot carry that parameter here, so parameters and results of type V
	/// appear as Java.Lang.Object. The class also implements Java's Runnable, so an instance can be
	/// handed to anything that accepts one.
	/// </summary>
	[global::Android.Runtime.Register("com/miratro/imageloader/ImageRequest", DoNotGenerateAcw=true)]
	[global::Java.Interop.JavaTypeParameters (new string [] {"V extends android.view.View"})]
	public class ImageRequest
		: global::Java.Lang.Object
		, global::Java.Lang.IRunnable
	{
		// Reads and writes the Java field bitmapImageFilters directly and skips any Java getter or
		// setter, so logic in those methods does not run. The getter passes the local reference it
		// receives to the JavaList wrapper with TransferLocalRef, which makes the wrapper
		// responsible for releasing it.
		[Register ("bitmapImageFilters")]
		protected global::System.Collections.IList BitmapImageFilters {
			get {
				// The id is the Java field name and its JNI type descriptor joined by a dot.
				// Ljava/util/List; says the field is declared as java.util.List. Both parts must
				// match the Java class exactly, or the field lookup fails at run time instead of
				// at compile time.
				const string __id = "bitmapImageFilters.Ljava/util/List;";
				
				// Each read asks Java for the field's current value and returns a new local
				// reference. Nothing is cached on the managed side, so a change made by Java code
				// between two reads shows up on the next read.
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				return JavaList.FromJniHandle (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			
			set {
				const string __id = "bitmapImageFilters.Ljava/util/List;";
				
				// The managed list is turned into a local JNI reference and stored into the field.
				// The local reference is then deleted in finally, even when SetValue throws. The
				// Java field holds its own reference to the stored list, so the list stays
				// reachable after the delete.
				var native_value = JavaList.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}
		
		// Gives direct access to the Java field context. The public Context property instead calls
		// the Java getContext method, so an override of that method can return something other
		// than this field holds.
		[Register ("context")]
		protected global::Android.Content.Context MContext {
			get {
				const string __id = "context.Landroid/content/Context;";
				
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				// GetObject returns the managed peer already bound to this Java object when one
				// exists, and otherwise creates one. A field that holds null yields a zero handle,
				// which comes back as null.
				return global::Java.Lang.Object.GetObject<global::Android.Content.Context> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			
			set {
				const string __id = "context.Landroid/content/Context;";
				
				// ToLocalJniHandle makes a fresh local reference for the peer, or zero when value
				// is null, so a null Context clears the Java field. The finally block deletes that
				// reference once the field has been written.
				var native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}
		
		// Boolean fields use the JNI descriptor Z and move by value through GetBooleanValue and
		// SetValue. No references are created, so these accessors need no try/finally cleanup.
		[Register ("disableExecutionStubIfDownloaded")]
		protected bool DisableExecutionStubIfDownloaded {
			get {
				const string __id = "disableExecutionStubIfDownloaded.Z";
				
				return _members.InstanceFields.GetBooleanValue (__id, this);
			}
			
			set {
				const string __id = "disableExecutionStubIfDownloaded.Z";
				
				_members.InstanceFields.SetValue (__id, this, value);
			}
		}
		
		// Holds the Java field errorCallback. Reading it yields an IImageErrorCallback. When the
		// stored Java object has no managed peer yet, the runtime wraps it in
		// IImageErrorCallbackInvoker, the invoker type named on the interface's Register
		// attribute.
		[Register ("errorCallback")]
		protected global::Miratro.ImageLoaderLib.ImageRequest.IImageErrorCallback ErrorCallback {
			get {
				// The $ in the descriptor marks ImageErrorCallback as a type nested inside the
				// Java ImageRequest class. The nested interfaces further down use the same Java
				// names.
				const string __id = "errorCallback.Lcom/miratro/imageloader/ImageRequest$ImageErrorCallback;";
				
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				return global::Java.Lang.Object.GetObject<global::Miratro.ImageLoaderLib.ImageRequest.IImageErrorCallback> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			
			set {
				const string __id = "errorCallback.Lcom/miratro/imageloader/ImageRequest$ImageErrorCallback;";
				
				var native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}
		
		// Direct field counterpart of the protected ErrorStubBuilder property, which calls
		// getErrorStubBuilder instead. Assigning null here writes a null reference into the Java
		// field, without going through SetErrorStub.
		[Register ("errorStubBuilder")]
		protected global::Miratro.ImageLoaderLib.Stubs.Builders.IStubBuilder MErrorStubBuilder {
			get {
				const string __id = "errorStubBuilder.Lcom/miratro/imageloader/stubs/builders/StubBuilder;";
				
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				return global::Java.Lang.Object.GetObject<global::Miratro.ImageLoaderLib.Stubs.Builders.IStubBuilder> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			
			set {
				const string __id = "errorStubBuilder.Lcom/miratro/imageloader/stubs/builders/StubBuilder;";
				
				var native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}
		
		// Reads the field exitTransitionsEnabled (plural), while IsExitTransitionEnabled calls the
		// Java method isExitTransitionEnabled (singular). These two members are separate and can
		// disagree if the Java method computes its answer.
		[Register ("exitTransitionsEnabled")]
		protected bool ExitTransitionsEnabled {
			get {
				const string __id = "exitTransitionsEnabled.Z";
				
				return _members.InstanceFields.GetBooleanValue (__id, this);
			}
			
			set {
				const string __id = "exitTransitionsEnabled.Z";
				
				_members.InstanceFields.SetValue (__id, this, value);
			}
		}
		
		// Non-generic view of the Java Map held in httpRequestParams. HttpRequestParams shows the
		// same data through the Java getter as IDictionary<string, string>. Assigning here
		// replaces the whole map reference the field holds.
		[Register ("httpRequestParams")]
		protected global::System.Collections.IDictionary MHttpRequestParams {
			get {
				const string __id = "httpRequestParams.Ljava/util/Map;";
				
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				// JavaDictionary.FromJniHandle takes over the local reference, as TransferLocalRef
				// requests, and exposes the Java map through the non-generic IDictionary
				// interface.
				return global::Android.Runtime.JavaDictionary.FromJniHandle (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			
			set {
				const string __id = "httpRequestParams.Ljava/util/Map;";
				
				var native_value = global::Android.Runtime.JavaDictionary.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}
		
		// Writes the processor field directly. OverrideImageProcessor reaches the same field
		// through the Java method, which is the route that runs whatever else that method does.
		[Register ("imageProcessor")]
		protected global::Miratro.ImageLoaderLib.Processors.ImageProcessor ImageProcessor {
			get {
				const string __id = "imageProcessor.Lcom/miratro/imageloader/processors/ImageProcessor;";
				
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				return global::Java.Lang.Object.GetObject<global::Miratro.ImageLoaderLib.Processors.ImageProcessor> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			
			set {
				const string __id = "imageProcessor.Lcom/miratro/imageloader/processors/ImageProcessor;";
				
				var native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}
		
		// Direct field counterpart of the protected LoadingStubBuilder property. The field
		// descriptor names the Java StubBuilder type, which the managed side sees as the
		// IStubBuilder interface.
		[Register ("loadingStubBuilder")]
		protected global::Miratro.ImageLoaderLib.Stubs.Builders.IStubBuilder MLoadingStubBuilder {
			get {
				const string __id = "loadingStubBuilder.Lcom/miratro/imageloader/stubs/builders/StubBuilder;";
				
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				return global::Java.Lang.Object.GetObject<global::Miratro.ImageLoaderLib.Stubs.Builders.IStubBuilder> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			
			set {
				const string __id = "loadingStubBuilder.Lcom/miratro/imageloader/stubs/builders/StubBuilder;";
				
				var native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}
		
		// Plain boolean field with no managed method counterpart in this class. It is reachable
		// from managed code only through this protected property, that is, from subclasses.
		[Register ("loadingTargetLocally")]
		protected bool LoadingTargetLocally {
			get {
				const string __id = "loadingTargetLocally.Z";
				
				return _members.InstanceFields.GetBooleanValue (__id, this);
			}
			
			set {
				const string __id = "loadingTargetLocally.Z";
				
				_members.InstanceFields.SetValue (__id, this, value);
			}
		}
		
		// J is the JNI descriptor for a 64-bit long, which matches C# long exactly. A value such
		// as one day in milliseconds, 86,400,000, or anything up to long.MaxValue, passes through
		// without conversion or truncation.
		[Register ("maxCacheDurationMs")]
		protected long MMaxCacheDurationMs {
			get {
				const string __id = "maxCacheDurationMs.J";
				
				return _members.InstanceFields.GetInt64Value (__id, this);
			}
			
			set {
				const string __id = "maxCacheDurationMs.J";
				
				_members.InstanceFields.SetValue (__id, this, value);
			}
		}
		
		// Field holding the started callback. Reading it wraps a Java-side implementation in
		// IRequestStartedCallbackInvoker when no managed peer exists for it.
		[Register ("requestStartedCallback")]
		protected global::Miratro.ImageLoaderLib.ImageRequest.IRequestStartedCallback RequestStartedCallback {
			get {
				const string __id = "requestStartedCallback.Lcom/miratro/imageloader/ImageRequest$RequestStartedCallback;";
				
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				return global::Java.Lang.Object.GetObject<global::Miratro.ImageLoaderLib.ImageRequest.IRequestStartedCallback> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			
			set {
				const string __id = "requestStartedCallback.Lcom/miratro/imageloader/ImageRequest$RequestStartedCallback;";
				
				var native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}
		
		[Register ("requiredImageWidth")]
		protected int MRequiredImageWidth {
			get {
				const string __id = "requiredImageWidth.I";
				
				return _members.InstanceFields.GetInt32Value (__id, this);
			}
			
			set {
				const string __id = "requiredImageWidth.I";
				
				_members.InstanceFields.SetValue (__id, this, value);
			}
		}
		
		// Field behind the background flag. It is separate from IsSetImageAsBackgroundForced and
		// IsRequestForBackgroundImage, which call Java methods and may compute their answers from
		// more than this field.
		[Register ("setImageAsBackground")]
		protected bool MSetImageAsBackground {
			get {
				const string __id = "setImageAsBackground.Z";
				
				return _members.InstanceFields.GetBooleanValue (__id, this);
			}
			
			set {
				const string __id = "setImageAsBackground.Z";
				
				_members.InstanceFields.SetValue (__id, this, value);
			}
		}
		
		// Field read directly. SetShowStubOnError writes the same setting through the Java setter.
		[Register ("showStubOnError")]
		protected bool ShowStubOnError {
			get {
				const string __id = "showStubOnError.Z";
				
				return _members.InstanceFields.GetBooleanValue (__id, this);
			}
			
			set {
				const string __id = "showStubOnError.Z";
				
				_members.InstanceFields.SetValue (__id, this, value);
			}
		}
		
		// Field read directly. SetShowStubOnExecute is the Java-method route to the same setting.
		[Register ("showStubOnExecute")]
		protected bool ShowStubOnExecute {
			get {
				const string __id = "showStubOnExecute.Z";
				
				return _members.InstanceFields.GetBooleanValue (__id, this);
			}
			
			set {
				const string __id = "showStubOnExecute.Z";
				
				_members.InstanceFields.SetValue (__id, this, value);
			}
		}
		
		// Long field read with GetInt64Value. The public StartedAtMs property calls getStartedAtMs
		// instead, so an override of that method can change what callers see.
		[Register ("startedAtMs")]
		protected long MStartedAtMs {
			get {
				const string __id = "startedAtMs.J";
				
				return _members.InstanceFields.GetInt64Value (__id, this);
			}
			
			set {
				const string __id = "startedAtMs.J";
				
				_members.InstanceFields.SetValue (__id, this, value);
			}
		}
		
		// Field for the success callback. Objects implemented in Java are wrapped in
		// IImageSuccessCallbackInvoker on read.
		[Register ("successCallback")]
		protected global::Miratro.ImageLoaderLib.ImageRequest.IImageSuccessCallback SuccessCallback {
			get {
				const string __id = "successCallback.Lcom/miratro/imageloader/ImageRequest$ImageSuccessCallback;";
				
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				return global::Java.Lang.Object.GetObject<global::Miratro.ImageLoaderLib.ImageRequest.IImageSuccessCallback> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			
			set {
				const string __id = "successCallback.Lcom/miratro/imageloader/ImageRequest$ImageSuccessCallback;";
				
				var native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}
		
		// Boolean field, also set through SetTagRequestPreventionEnabled, which goes through the
		// Java setter.
		[Register ("tagRequestPreventionEnabled")]
		protected bool TagRequestPreventionEnabled {
			get {
				const string __id = "tagRequestPreventionEnabled.Z";
				
				return _members.InstanceFields.GetBooleanValue (__id, this);
			}
			
			set {
				const string __id = "tagRequestPreventionEnabled.Z";
				
				_members.InstanceFields.SetValue (__id, this, value);
			}
		}
		
		// ImageUtils.ImageType is a Java object type, so the field holds a reference (descriptor
		// L...;), and a null field reads back as null rather than as a default member.
		[Register ("targetImageType")]
		protected global::Miratro.ImageLoaderLib.ImageUtils.ImageType MTargetImageType {
			get {
				const string __id = "targetImageType.Lcom/miratro/imageloader/ImageUtils$ImageType;";
				
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				return global::Java.Lang.Object.GetObject<global::Miratro.ImageLoaderLib.ImageUtils.ImageType> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			
			set {
				const string __id = "targetImageType.Lcom/miratro/imageloader/ImageUtils$ImageType;";
				
				var native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}
		
		// Int field for the resource id. The public TargetResourceId calls getTargetResourceId
		// instead. Both SetTargetResource overloads are the method route for setting it.
		[Register ("targetResourceId")]
		protected int MTargetResourceId {
			get {
				const string __id = "targetResourceId.I";
				
				return _members.InstanceFields.GetInt32Value (__id, this);
			}
			
			set {
				const string __id = "targetResourceId.I";
				
				_members.InstanceFields.SetValue (__id, this, value);
			}
		}
		
		// Java strings need conversion. GetString builds a .NET string from the Java one and,
		// because of TransferLocalRef, frees the local reference.
		[Register ("targetUrl")]
		protected string MTargetUrl {
			get {
				const string __id = "targetUrl.Ljava/lang/String;";
				
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				return JNIEnv.GetString (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			
			set {
				const string __id = "targetUrl.Ljava/lang/String;";
				
				// NewString creates a Java string that lives only as a local reference. It is
				// deleted in finally once the field holds its own reference.
				var native_value = JNIEnv.NewString (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}
		
		// Typed as Android View here because the field's descriptor is Landroid/view/View;. The
		// public TargetView property and SetTargetView use Java.Lang.Object instead.
		[Register ("targetView")]
		protected global::Android.Views.View MTargetView {
			get {
				const string __id = "targetView.Landroid/view/View;";
				
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				return global::Java.Lang.Object.GetObject<global::Android.Views.View> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			
			set {
				const string __id = "targetView.Landroid/view/View;";
				
				var native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}
		
		// Field for the transition controller, read and written without calling any Java method.
		[Register ("transitionController")]
		protected global::Miratro.ImageLoaderLib.Transitions.TransitionController TransitionController {
			get {
				const string __id = "transitionController.Lcom/miratro/imageloader/transitions/TransitionController;";
				
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				return global::Java.Lang.Object.GetObject<global::Miratro.ImageLoaderLib.Transitions.TransitionController> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			
			set {
				const string __id = "transitionController.Lcom/miratro/imageloader/transitions/TransitionController;";
				
				var native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}
		
		// Boolean field, also reachable through SetTransitionOnSuccessEnabled.
		[Register ("transitionOnSuccessEnabled")]
		protected bool TransitionOnSuccessEnabled {
			get {
				const string __id = "transitionOnSuccessEnabled.Z";
				
				return _members.InstanceFields.GetBooleanValue (__id, this);
			}
			
			set {
				const string __id = "transitionOnSuccessEnabled.Z";
				
				_members.InstanceFields.SetValue (__id, this, value);
			}
		}
		
		// Boolean field, also reachable through SetTriggerSuccessForValidViewsOnly.
		[Register ("triggerSuccessForValidViewsOnly")]
		protected bool TriggerSuccessForValidViewsOnly {
			get {
				const string __id = "triggerSuccessForValidViewsOnly.Z";
				
				return _members.InstanceFields.GetBooleanValue (__id, this);
			}
			
			set {
				const string __id = "triggerSuccessForValidViewsOnly.Z";
				
				_members.InstanceFields.SetValue (__id, this, value);
			}
		}
		// Handle of the Java class this binding uses, taken from the _members table. The new
		// modifier hides the member of the same name in Java.Lang.Object, so code holding this
		// type sees the ImageRequest class.
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}
		
		// Points the base class at this type's member table, so every __id in this class resolves
		// against the Java ImageRequest class rather than a base class.
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}
		
		// Together with ThresholdType, this tells the base class which Java class and managed type
		// this binding stands for. The runtime compares them with the object's actual type to tell
		// a plain ImageRequest from a managed subclass.
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}
		
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}
		
		// Used when the runtime wraps a Java object that already exists instead of creating one.
		// transfer says whether this wrapper takes over the given reference or leaves it with the
		// caller.
		protected ImageRequest (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		
		// Creates a new Java ImageRequest from a context through the Java constructor with
		// signature (Landroid/content/Context;)V.
		[Register (".ctor", "(Landroid/content/Context;)V", "")]
		public unsafe ImageRequest (global::Android.Content.Context context)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "(Landroid/content/Context;)V";
			
			// A nonzero handle means this managed object is already attached to a Java object, as
			// happens when Java itself starts the construction. Returning early avoids creating
			// and binding a second Java instance.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;
			
			try {
				var __args = stackalloc JniArgumentValue [1];
				// The context's existing handle is passed without a new reference. A null context
				// reaches the Java constructor as a null reference, because the managed side adds
				// no null check.
				__args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				// StartCreateInstance creates the Java object for the actual runtime type, so a
				// managed subclass gets its own Java class rather than plain ImageRequest.
				// SetHandle binds that object to this wrapper, and FinishCreateInstance completes
				// creation with the same signature and arguments.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				// KeepAlive stops the context's managed peer from being collected before the JNI
				// call that uses its raw handle has returned.
				GC.KeepAlive (context);
			}
		}
		
		// Second constructor, which also takes the target view. The view is typed Java.Lang.Object
		// because the Java parameter is the type variable V. The JNI signature still declares
		// android.view.View.
		[Register (".ctor", "(Landroid/content/Context;Landroid/view/View;)V", "")]
		public unsafe ImageRequest (global::Android.Content.Context context, global::Java.Lang.Object targetView)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "(Landroid/content/Context;Landroid/view/View;)V";
			
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;
			
			// Unlike context, targetView gets its own local reference through ToLocalJniHandle.
			// That is why only native_targetView is deleted in finally, while both arguments are
			// kept alive.
			IntPtr native_targetView = JNIEnv.ToLocalJniHandle (targetView);
			try {
				var __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue (native_targetView);
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_targetView);
				GC.KeepAlive (context);
				GC.KeepAlive (targetView);
			}
		}
		
		// Caches the delegate Java uses to call a managed override of the Context getter. It stays
		// null until the handler below is first asked for it, and is reused from then on.
		static Delegate cb_getContext;
#pragma warning disable 0169
		// Named as the connector in the Register attribute on Context's getter. The runtime asks
		// for it when a managed subclass overrides that getter. JNINativeWrapper.CreateDelegate
		// wraps n_GetContext so that a managed exception is passed on to the runtime instead of
		// unwinding straight through the JNI frame.
		static Delegate GetGetContextHandler ()
		{
			if (cb_getContext == null)
				cb_getContext = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetContext);
			return cb_getContext;
		}
		
		// Entry point Java calls for an overridden getContext. DoNotTransfer leaves the incoming
		// this reference with Java. The result goes back as a fresh local reference, which Java
		// then owns.
		static IntPtr n_GetContext (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Miratro.ImageLoaderLib.ImageRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Context);
		}
#pragma warning restore 0169
		
		// Calls the Java getContext method rather than reading the context field, so an override
		// of that method in Java or managed code decides the result.
		public virtual unsafe global::Android.Content.Context Context {
			[Register ("getContext", "()Landroid/content/Context;", "GetGetContextHandler")]
			get {
				const string __id = "getContext.()Landroid/content/Context;";
				
				try {
					// InvokeVirtualObjectMethod takes null arguments for a parameterless method.
					// When a managed subclass reaches this through base, the call goes to the Java
					// implementation instead of looping back into the override.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Android.Content.Context> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}
		
		// Delegate cache for the EditedRequestFile getter, filled on first use by the handler
		// below.
		static Delegate cb_getEditedRequestFile;
#pragma warning disable 0169
		static Delegate GetGetEditedRequestFileHandler ()
		{
			if (cb_getEditedRequestFile == null)
				cb_getEditedRequestFile = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetEditedRequestFile);
			return cb_getEditedRequestFile;
		}
		
		// Wraps the managed override's File result in a new local reference for Java. A null
		// result becomes a null Java reference.
		static IntPtr n_GetEditedRequestFile (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Miratro.ImageLoaderLib.ImageRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.EditedRequestFile);
		}
#pragma warning restore 0169
		
		// Returns the File reported by Java getEditedRequestFile as a java.io.File peer, or null
		// when Java returns null.
		public virtual unsafe global::Java.IO.File EditedRequestFile {
			[Register ("getEditedRequestFile", "()Ljava/io/File;", "GetGetEditedRequestFileHandler")]
			get {
				const string __id = "getEditedRequestFile.()Ljava/io/File;";
				
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Java.IO.File> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}
		
		static Delegate cb_getEditedRequestFileCacheName;
#pragma warning disable 0169
		static Delegate GetGetEditedRequestFileCacheNameHandler ()
		{
			if (cb_getEditedRequestFileCacheName == null)
				cb_getEditedRequestFileCacheName = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetEditedRequestFileCacheName);
			return cb_getEditedRequestFileCacheName;
		}
		
		// NewString turns the managed override's string into a Java string reference that Java
		// receives as the method's return value.
		static IntPtr n_GetEditedRequestFileCacheName (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Miratro.ImageLoaderLib.ImageRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.EditedRequestFileCacheName);
		}
#pragma warning restore 0169
		
		// Protected: only subclasses can read the cache name. The Java method returns a String,
		// which GetString converts and whose local reference it frees.
		protected virtual unsafe string EditedRequestFileCacheName {
			[Register ("getEditedRequestFileCacheName", "()Ljava/lang/String;", "GetGetEditedRequestFileCacheNameHandler")]
			get {
				const string __id = "getEditedRequestFileCacheName.()Ljava/lang/String;";
				
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}
		
		static Delegate cb_getErrorStubBuilder;
#pragma warning disable 0169
		static Delegate GetGetErrorStubBuilderHandler ()
		{
			if (cb_getErrorStubBuilder == null)
				cb_getErrorStubBuilder = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetErrorStubBuilder);
			return cb_getErrorStubBuilder;
		}
		
		// Java receives the managed builder as a new local reference. A managed override can
		// return an object that differs from the errorStubBuilder field.
		static IntPtr n_GetErrorStubBuilder (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Miratro.ImageLoaderLib.ImageRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.ErrorStubBuilder);
		}
#pragma warning restore 0169
		
		// Protected getter that goes through Java getErrorStubBuilder. The MErrorStubBuilder
		// property above reads the backing field with no method call.
		protected virtual unsafe global::Miratro.ImageLoaderLib.Stubs.Builders.IStubBuilder ErrorStubBuilder {
			[Register ("getErrorStubBuilder", "()Lcom/miratro/imageloader/stubs/builders/StubBuilder;", "GetGetErrorStubBuilderHandler")]
			get {
				const string __id = "getErrorStubBuilder.()Lcom/miratro/imageloader/stubs/builders/StubBuilder;";
				
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Miratro.ImageLoaderLib.Stubs.Builders.IStubBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}
		
		static Delegate cb_getHttpRequestParams;
#pragma warning disable 0169
		static Delegate GetGetHttpRequestParamsHandler ()
		{
			if (cb_getHttpRequestParams == null)
				cb_getHttpRequestParams = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetHttpRequestParams);
			return cb_getHttpRequestParams;
		}
		
		// Converts the managed dictionary back into a Java Map reference for Java callers. The
		// generic JavaDictionary<string, string> matches the String-to-String shape this property
		// promises.
		static IntPtr n_GetHttpRequestParams (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Miratro.ImageLoaderLib.ImageRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JavaDictionary<string, string>.ToLocalJniHandle (__this.HttpRequestParams);
		}
#pragma warning restore 0169
		
		// Exposes the request parameters as IDictionary<string, string> through the Java getter.
		// The non-generic MHttpRequestParams reads the same field directly.
		public virtual unsafe global::System.Collections.Generic.IDictionary<string, string> HttpRequestParams {
			[Register ("getHttpRequestParams", "()Ljava/util/Map;", "GetGetHttpRequestParamsHandler")]
			get {
				const string __id = "getHttpRequestParams.()Ljava/util/Map;";
				
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return global::Android.Runtime.JavaDictionary<string, string>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}
		
		static Delegate cb_isExitTransitionEnabled;
#pragma warning disable 0169
		static Delegate GetIsExitTransitionEnabledHandler ()
		{
			if (cb_isExitTransitionEnabled == null)
				cb_isExitTransitionEnabled = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsExitTransitionEnabled);
			return cb_isExitTransitionEnabled;
		}
		
		// Boolean results return to Java by value, so this entry point creates no reference.
		static bool n_IsExitTransitionEnabled (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Miratro.ImageLoaderLib.ImageRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsExitTransitionEnabled;
		}
#pragma warning restore 0169
		
		// Calls Java isExitTransitionEnabled. InvokeVirtualBooleanMethod returns the JNI boolean
		// as a C# bool, with no handle to release.
		public virtual unsafe bool IsExitTransitionEnabled {
			[Register ("isExitTransitionEnabled", "()Z", "GetIsExitTransitionEnabledHandler")]
			get {
				const string __id = "isExitTransitionEnabled.()Z";
				
				try {
					return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				} finally {
				}
			}
		}
		
		static Delegate cb_isRequestForBackgroundImage;
#pragma warning disable 0169
		static Delegate GetIsRequestForBackgroundImageHandler ()
		{
			if (cb_isRequestForBackgroundImage == null)
				cb_isRequestForBackgroundImage = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsRequestForBackgroundImage);
			return cb_isRequestForBackgroundImage;
		}
		
		static bool n_IsRequestForBackgroundImage (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Miratro.ImageLoaderLib.ImageRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsRequestForBackgroundImage;
		}
#pragma warning restore 0169
		
		// Answer computed by Java isRequestForBackgroundImage. It is not a plain read of the
		// setImageAsBackground field, so the two can differ.
		public virtual unsafe bool IsRequestForBackgroundImage {
			[Register ("isRequestForBackgroundImage", "()Z", "GetIsRequestForBackgroundImageHandler")]
			get {
				const string __id = "isRequestForBackgroundImage.()Z";
				
				try {
					return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				} finally {
				}
			}
		}
		
		static Delegate cb_isSetImageAsBackgroundForced;
#pragma warning disable 0169
		static Delegate GetIsSetImageAsBackgroundForcedHandler ()
		{
			if (cb_isSetImageAsBackgroundForced == null)
				cb_isSetImageAsBackgroundForced = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsSetImageAsBackgroundForced);
			return cb_isSetImageAsBackgroundForced;
		}
		
		static bool n_IsSetImageAsBackgroundForced (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Miratro.ImageLoaderLib.ImageRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsSetImageAsBackgroundForced;
		}
#pragma warning restore 0169
		
		// Another Java-computed background flag, distinct from IsRequestForBackgroundImage. Each
		// calls its own Java method.
		public virtual unsafe bool IsSetImageAsBackgroundForced {
			[Register ("isSetImageAsBackgroundForced", "()Z", "GetIsSetImageAsBackgroundForcedHandler")]
			get {
				const string __id = "isSetImageAsBackgroundForced.()Z";
				
				try {
					return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				} finally {
				}
			}
		}
		
		static Delegate cb_isTargetDefined;
#pragma warning disable 0169
		static Delegate GetIsTargetDefinedHandler ()
		{
			if (cb_isTargetDefined == null)
				cb_isTargetDefined = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsTargetDefined);
			return cb_isTargetDefined;
		}
		
		static bool n_IsTargetDefined (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Miratro.ImageLoaderLib.ImageRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsTargetDefined;
		}
#pragma warning restore 0169
		
		// Protected check for whether a target has been set. Subclasses can override it, and Java
		// then reaches the override through n_IsTargetDefined.
		protected virtual unsafe bool IsTargetDefined {
			[Register ("isTargetDefined", "()Z", "GetIsTargetDefinedHandler")]
			get {
				const string __id = "isTargetDefined.()Z";
				
				try {
					return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				} finally {
				}
			}
		}
		
		static Delegate cb_isTargetLocal;
#pragma warning disable 0169
		static Delegate GetIsTargetLocalHandler ()
		{
			if (cb_isTargetLocal == null)
				cb_isTargetLocal = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsTargetLocal);
			return cb_isTargetLocal;
		}
		
		static bool n_IsTargetLocal (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Miratro.ImageLoaderLib.ImageRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsTargetLocal;
		}
#pragma warning restore 0169
		
		// Public boolean from Java isTargetLocal. The related loadingTargetLocally field is
		// reachable only through the protected LoadingTargetLocally property.
		public virtual unsafe bool IsTargetLocal {
			[Register ("isTargetLocal", "()Z", "GetIsTargetLocalHandler")]
			get {
				const string __id = "isTargetLocal.()Z";
				
				try {
					return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				} finally {
				}
			}
		}
		
		static Delegate cb_getLoadingStubBuilder;
#pragma warning disable 0169
		static Delegate GetGetLoadingStubBuilderHandler ()
		{
			if (cb_getLoadingStubBuilder == null)
				cb_getLoadingStubBuilder = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetLoadingStubBuilder);
			return cb_getLoadingStubBuilder;
		}
		
		static IntPtr n_GetLoadingStubBuilder (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Miratro.ImageLoaderLib.ImageRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.LoadingStubBuilder);
		}
#pragma warning restore 0169
		
		// Protected getter through Java getLoadingStubBuilder, the method route next to the
		// MLoadingStubBuilder field property.
		protected virtual unsafe global::Miratro.ImageLoaderLib.Stubs.Builders.IStubBuilder LoadingStubBuilder {
			[Register ("getLoadingStubBuilder", "()Lcom/miratro/imageloader/stubs/builders/StubBuilder;", "GetGetLoadingStubBuilderHandler")]
			get {
				const string __id = "getLoadingStubBuilder.()Lcom/miratro/imageloader/stubs/builders/StubBuilder;";
				
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Miratro.ImageLoaderLib.Stubs.Builders.IStubBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}
		
		static Delegate cb_getMaxCacheDurationMs;
#pragma warning disable 0169
		static Delegate GetGetMaxCacheDurationMsHandler ()
		{
			if (cb_getMaxCacheDurationMs == null)
				cb_getMaxCacheDurationMs = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetMaxCacheDurationMs);
			return cb_getMaxCacheDurationMs;
		}
		
		// Returns a long by value. 64 bits travel unchanged in both directions.
		static long n_GetMaxCacheDurationMs (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Miratro.ImageLoaderLib.ImageRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.MaxCacheDurationMs;
		}
#pragma warning restore 0169
		
		// Calls Java getMaxCacheDurationMs with signature ()J. The field property
		// MMaxCacheDurationMs reads the same setting without a method call.
		public virtual unsafe long MaxCacheDurationMs {
			[Register ("getMaxCacheDurationMs", "()J", "GetGetMaxCacheDurationMsHandler")]
			get {
				const string __id = "getMaxCacheDurationMs.()J";
				
				try {
					return _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
				} finally {
				}
			}
		}
		
		static Delegate cb_getOriginalRequestFile;
#pragma warning disable 0169
		static Delegate GetGetOriginalRequestFileHandler ()
		{
			if (cb_getOriginalRequestFile == null)
				cb_getOriginalRequestFile = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetOriginalRequestFile);
			return cb_getOriginalRequestFile;
		}
		
		static IntPtr n_GetOriginalRequestFile (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Miratro.ImageLoaderLib.ImageRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.OriginalRequestFile);
		}
#pragma warning restore 0169
		
		// Public getter for the original request file as a java.io.File peer.
		public virtual unsafe global::Java.IO.File OriginalRequestFile {
			[Register ("getOriginalRequestFile", "()Ljava/io/File;", "GetGetOriginalRequestFileHandler")]
			get {
				const string __id = "getOriginalRequestFile.()Ljava/io/File;";
				
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Java.IO.File> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}
		
		static Delegate cb_getOriginalRequestFileCacheName;
#pragma warning disable 0169
		static Delegate GetGetOriginalRequestFileCacheNameHandler ()
		{
			if (cb_getOriginalRequestFileCacheName == null)
				cb_getOriginalRequestFileCacheName = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetOriginalRequestFileCacheName);
			return cb_getOriginalRequestFileCacheName;
		}
		
		static IntPtr n_GetOriginalRequestFileCacheName (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Miratro.ImageLoaderLib.ImageRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.OriginalRequestFileCacheName);
		}
#pragma warning restore 0169
		
		// Protected counterpart of EditedRequestFileCacheName for the original file.
		protected virtual unsafe string OriginalRequestFileCacheName {
			[Register ("getOriginalRequestFileCacheName", "()Ljava/lang/String;", "GetGetOriginalRequestFileCacheNameHandler")]
			get {
				const string __id = "getOriginalRequestFileCacheName.()Ljava/lang/String;";
				
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}
		
		static Delegate cb_getRequiredImageWidth;
#pragma warning disable 0169
		static Delegate GetGetRequiredImageWidthHandler ()
		{
			if (cb_getRequiredImageWidth == null)
				cb_getRequiredImageWidth = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetRequiredImageWidth);
			return cb_getRequiredImageWidth;
		}
		
		static int n_GetRequiredImageWidth (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Miratro.ImageLoaderLib.ImageRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.RequiredImageWidth;
		}
#pragma warning restore 0169
		
		// Protected getter of the required width through getRequiredImageWidth. It is a different
		// Java method from the public TargetImageWidth, and the two can return different numbers.
		protected virtual unsafe int RequiredImageWidth {
			[Register ("getRequiredImageWidth", "()I", "GetGetRequiredImageWidthHandler")]
			get {
				const string __id = "getRequiredImageWidth.()I";
				
				try {
					return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				} finally {
				}
			}
		}
		
		static Delegate cb_getStartedAtMs;
#pragma warning disable 0169
		static Delegate GetGetStartedAtMsHandler ()
		{
			if (cb_getStartedAtMs == null)
				cb_getStartedAtMs = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetStartedAtMs);
			return cb_getStartedAtMs;
		}
		
		static long n_GetStartedAtMs (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Miratro.ImageLoaderLib.ImageRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.StartedAtMs;
		}
#pragma warning restore 0169
		
		// Public timestamp from Java getStartedAtMs, read as a 64-bit long.
		public virtual unsafe long StartedAtMs {
			[Register ("getStartedAtMs", "()J", "GetGetStartedAtMsHandler")]
			get {
				const string __id = "getStartedAtMs.()J";
				
				try {
					return _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
				} finally {
				}
			}
		}
		
		static Delegate cb_getTargetImageType;
#pragma warning disable 0169
		static Delegate GetGetTargetImageTypeHandler ()
		{
			if (cb_getTargetImageType == null)
				cb_getTargetImageType = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetTargetImageType);
			return cb_getTargetImageType;
		}
		
		static IntPtr n_GetTargetImageType (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Miratro.ImageLoaderLib.ImageRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.TargetImageType);
		}
#pragma warning restore 0169
		
		// Returns the ImageType object Java reports, wrapped as a managed peer, or null when none
		// is set.
		public virtual unsafe global::Miratro.ImageLoaderLib.ImageUtils.ImageType TargetImageType {
			[Register ("getTargetImageType", "()Lcom/miratro/imageloader/ImageUtils$ImageType;", "GetGetTargetImageTypeHandler")]
			get {
				const string __id = "getTargetImageType.()Lcom/miratro/imageloader/ImageUtils$ImageType;";
				
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Miratro.ImageLoaderLib.ImageUtils.ImageType> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}
		
		static Delegate cb_getTargetImageWidth;
#pragma warning disable 0169
		static Delegate GetGetTargetImageWidthHandler ()
		{
			if (cb_getTargetImageWidth == null)
				cb_getTargetImageWidth = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetTargetImageWidth);
			return cb_getTargetImageWidth;
		}
		
		static int n_GetTargetImageWidth (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Miratro.ImageLoaderLib.ImageRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.TargetImageWidth;
		}
#pragma warning restore 0169
		
		// Public int from Java getTargetImageWidth, which is separate from the protected
		// RequiredImageWidth.
		public virtual unsafe int TargetImageWidth {
			[Register ("getTargetImageWidth", "()I", "GetGetTargetImageWidthHandler")]
			get {
				const string __id = "getTargetImageWidth.()I";
				
				try {
					return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				} finally {
				}
			}
		}
		
		static Delegate cb_getTargetResourceId;
#pragma warning disable 0169
		static Delegate GetGetTargetResourceIdHandler ()
		{
			if (cb_getTargetResourceId == null)
				cb_getTargetResourceId = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetTargetResourceId);
			return cb_getTargetResourceId;
		}
		
		static int n_GetTargetResourceId (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Miratro.ImageLoaderLib.ImageRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.TargetResourceId;
		}
#pragma warning restore 0169
		
		// Public int from getTargetResourceId. The same value can be read from the field through
		// MTargetResourceId.
		public virtual unsafe int TargetResourceId {
			[Register ("getTargetResourceId", "()I", "GetGetTargetResourceIdHandler")]
			get {
				const string __id = "getTargetResourceId.()I";
				
				try {
					return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				} finally {
				}
			}
		}
		
		static Delegate cb_getTargetUrl;
#pragma warning disable 0169
		static Delegate GetGetTargetUrlHandler ()
		{
			if (cb_getTargetUrl == null)
				cb_getTargetUrl = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetTargetUrl);
			return cb_getTargetUrl;
		}
		
		// Converts the managed override's URL into a Java string for the return value. A null
		// string goes back as a null reference.
		static IntPtr n_GetTargetUrl (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Miratro.ImageLoaderLib.ImageRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.TargetUrl);
		}
#pragma warning restore 0169
		
		// Calls Java getTargetUrl and converts the result to a .NET string.
		public virtual unsafe string TargetUrl {
			[Register ("getTargetUrl", "()Ljava/lang/String;", "GetGetTargetUrlHandler")]
			get {
				const string __id = "getTargetUrl.()Ljava/lang/String;";
				
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}
		
		static Delegate cb_getTargetView;
#pragma warning disable 0169
		static Delegate GetGetTargetViewHandler ()
		{
			if (cb_getTargetView == null)
				cb_getTargetView = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetTargetView);
			return cb_getTargetView;
		}
		
		// A managed override returns a Java.Lang.Object, and Java receives it where the signature
		// promises an android.view.View.
		static IntPtr n_GetTargetView (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Miratro.ImageLoaderLib.ImageRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.TargetView);
		}
#pragma warning restore 0169
		
		// The Java return type is the type variable V, erased to View in the signature
		// ()Landroid/view/View;. The managed property returns Java.Lang.Object, so callers must
		// convert it to a View type themselves.
		public virtual unsafe global::Java.Lang.Object TargetView {
			[Register ("getTargetView", "()Landroid/view/View;", "GetGetTargetViewHandler")]
			get {
				const string __id = "getTargetView.()Landroid/view/View;";
				
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}
		
		// Delegate cache for the parameterless AddBlurFilter overload. The int overload has its
		// own cache, cb_addBlurFilter_I, because the two JNI signatures differ.
		static Delegate cb_addBlurFilter;
#pragma warning disable 0169
		static Delegate GetAddBlurFilterHandler ()
		{
			if (cb_addBlurFilter == null)
				cb_addBlurFilter = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_AddBlurFilter);
			return cb_addBlurFilter;
		}
		
		// Calls the managed AddBlurFilter() and returns the resulting request to Java as a new
		// local reference.
		static IntPtr n_AddBlurFilter (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Miratro.ImageLoaderLib.ImageRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.AddBlurFilter ());
		}
#pragma warning restore 0169
		
		// Calls Java addBlurFilter() with no arguments and wraps the returned object as an
		// ImageRequest. TransferLocalRef makes the wrapper release the returned local reference.
		[Register ("addBlurFilter", "()Lcom/miratro/imageloader/ImageRequest;", "GetAddBlurFilterHandler")]
		public virtual unsafe global::Miratro.ImageLoaderLib.ImageRequest AddBlurFilter ()
		{
			const string __id = "addBlurFilter.()Lcom/miratro/imageloader/ImageRequest;";
			
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Miratro.ImageLoaderLib.ImageRequest> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}
		
		static Delegate cb_addBlurFilter_I;
#pragma warning disable 0169
		static Delegate GetAddBlurFilter_IHandler ()
		{
			if (cb_addBlurFilter_I == null)
				cb_addBlurFilter_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_AddBlurFilter_I);
			return cb_addBlurFilter_I;
		}
		
		// Java passes blurRadius as a JNI int, which arrives unchanged in the managed override.
		static IntPtr n_AddBlurFilter_I (IntPtr jnienv, IntPtr native__this, int blurRadius)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Miratro.ImageLoaderLib.ImageRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.AddBlurFilter (blurRadius));
		}
#pragma warning restore 0169
		
		// Overload with signature (I). blurRadius goes to Java as a plain int with no managed-side
		// check, so 0 or a negative radius reaches the Java method unchanged.
		[Register ("addBlurFilter", "(I)Lcom/miratro/imageloader/ImageRequest;", "GetAddBlurFilter_IHandler")]
		public virtual unsafe global::Miratro.ImageLoaderLib.ImageRequest AddBlurFilter (int blurRadius)
		{
			const string __id = "addBlurFilter.(I)Lcom/miratro/imageloader/ImageRequest;";
			
			// The argument buffer lives on the stack and is sized to the parameter count.
			// Value-type arguments need no cleanup, which is why the finally block below is empty.
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (blurRadius);
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Miratro.ImageLoaderLib.ImageRequest> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}
		
		static Delegate cb_addCenterCropFilter_II;
#pragma warning disable 0169
		static Delegate GetAddCenterCropFilter_IIHandler ()
		{
			if (cb_addCenterCropFilter_II == null)
				cb_addCenterCropFilter_II = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int, IntPtr>) n_AddCenterCropFilter_II);
			return cb_addCenterCropFilter_II;
		}
		
		// The two ints arrive in JNI order, width then height, and are passed to the managed
		// override in the same order.
		static IntPtr n_AddCenterCropFilter_II (IntPtr jnienv, IntPtr native__this, int width, int height)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Miratro.ImageLoaderLib.ImageRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.AddCenterCropFilter (width, height));
		}
#pragma warning restore 0169
		
		// (II) takes two ints in the order width, height. Both are int, so swapping them at a call
		// site still compiles, and nothing on this side catches it.
		[Register ("addCenterCropFilter", "(II)Lcom/miratro/imageloader/ImageRequest;", "GetAddCenterCropFilter_IIHandler")]
		public virtual unsafe global::Miratro.ImageLoaderLib.ImageRequest AddCenterCropFilter (int width, int height)
		{
			const string __id = "addCenterCropFilter.(II)Lcom/miratro/imageloader/ImageRequest;";
			
			var __args = stackalloc JniArgumentValue [2];
			// Position in the argument buffer must follow the JNI signature: index 0 is width and
			// index 1 is height.
			__args [0] = new JniArgumentValue (width);
			__args [1] = new JniArgumentValue (height);
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Miratro.ImageLoaderLib.ImageRequest> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}
		
		static Delegate cb_addCircularCropFilter;
#pragma warning disable 0169
		static Delegate GetAddCircularCropFilterHandler ()
		{
			if (cb_addCircularCropFilter == null)
				cb_addCircularCropFilter = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_AddCircularCropFilter);
			return cb_addCircularCropFilter;
		}
		
		static IntPtr n_AddCircularCropFilter (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Miratro.ImageLoaderLib.ImageRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.AddCircularCropFilter ());
		}
#pragma warning restore 0169
		
		// Parameterless filter call with signature ()Lcom/miratro/imageloader/ImageRequest;. It
		// returns the request Java hands back.
		[Register ("addCircularCropFilter", "()Lcom/miratro/imageloader/ImageRequest;", "GetAddCircularCropFilterHandler")]
		public virtual unsafe global::Miratro.ImageLoaderLib.ImageRequest AddCircularCropFilter ()
		{
			const string __id = "addCircularCropFilter.()Lcom/miratro/imageloader/ImageRequest;";
			
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Miratro.ImageLoaderLib.ImageRequest> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}
		
		static Delegate cb_addColorFilter_Landroid_graphics_ColorFilter_;
#pragma warning disable 0169
		static Delegate GetAddColorFilter_Landroid_graphics_ColorFilter_Handler ()
		{
			if (cb_addColorFilter_Landroid_graphics_ColorFilter_ == null)
				cb_addColorFilter_Landroid_graphics_ColorFilter_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_AddColorFilter_Landroid_graphics_ColorFilter_);
			return cb_addColorFilter_Landroid_graphics_ColorFilter_;
		}
		
		// Wraps the incoming ColorFilter reference without taking ownership, since Java still owns
		// the argument reference.
		static IntPtr n_AddColorFilter_Landroid_graphics_ColorFilter_ (IntPtr jnienv, IntPtr native__this, IntPtr native_filter)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Miratro.ImageLoaderLib.ImageRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var __filter = global::Java.Lang.Object.GetObject<global::Android.Graphics.ColorFilter> (native_filter, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.AddColorFilter (__filter));
		}
#pragma warning restore 0169
		
		// Passes the Android ColorFilter's existing handle without creating a new reference. A
		// null filter arrives in Java as a null reference.
		[Register ("addColorFilter", "(Landroid/graphics/ColorFilter;)Lcom/miratro/imageloader/ImageRequest;", "GetAddColorFilter_Landroid_graphics_ColorFilter_Handler")]
		public virtual unsafe global::Miratro.ImageLoaderLib.ImageRequest AddColorFilter (global::Android.Graphics.ColorFilter filter)
		{
			const string __id = "addColorFilter.(Landroid/graphics/ColorFilter;)Lcom/miratro/imageloader/ImageRequest;";
			
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (filter == null ? IntPtr.Zero : ((global::Java.Lang.Object) filter).Handle);
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Miratro.ImageLoaderLib.ImageRequest> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps the filter peer alive until the Java call has finished with its raw
				// handle.
				GC.KeepAlive (filter);
			}
		}
		
		static Delegate cb_addColorOverlayFilter_I;
#pragma warning disable 0169
		static Delegate GetAddColorOverlayFilter_IHandler ()
		{
			if (cb_addColorOverlayFilter_I == null)
				cb_addColorOverlayFilter_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_AddColorOverlayFilter_I);
			return cb_addColorOverlayFilter_I;
		}
		
		static IntPtr n_AddColorOverlayFilter_I (IntPtr jnienv, IntPtr native__this, int colorOverlay)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Miratro.ImageLoaderLib.ImageRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.AddColorOverlayFilter (colorOverlay));
		}
#pragma warning restore 0169
		
		// The overlay color is a signed 32-bit int. A packed color written as a hex literal such
		// as 0xFF000000 is a uint in C#, so it must be passed as unchecked((int)0xFF000000), which
		// is -16777216.
		[Register ("addColorOverlayFilter", "(I)Lcom/miratro/imageloader/ImageRequest;", "GetAddColorOverlayFilter_IHandler")]
		public virtual unsafe global::Miratro.ImageLoaderLib.ImageRequest AddColorOverlayFilter (int colorOverlay)
		{
			const string __id = "addColorOverlayFilter.(I)Lcom/miratro/imageloader/ImageRequest;";
			
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (colorOverlay);
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Miratro.ImageLoaderLib.ImageRequest> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}
		
		static Delegate cb_addColorOverrideFilter_I;
#pragma warning disable 0169
		static Delegate GetAddColorOverrideFilter_IHandler ()
		{
			if (cb_addColorOverrideFilter_I == null)
				cb_addColorOverrideFilter_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_AddColorOverrideFilter_I);
			return cb_addColorOverrideFilter_I;
		}
		
		static IntPtr n_AddColorOverrideFilter_I (IntPtr jnienv, IntPtr native__this, int replacementColor)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Miratro.ImageLoaderLib.ImageRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.AddColorOverrideFilter (replacementColor));
		}
#pragma warning restore 0169
		
		// Same int marshaling as AddColorOverlayFilter, with replacementColor placed at index 0 of
		// the argument buffer.
		[Register ("addColorOverrideFilter", "(I)Lcom/miratro/imageloader/ImageRequest;", "GetAddColorOverrideFilter_IHandler")]
		public virtual unsafe global::Miratro.ImageLoaderLib.ImageRequest AddColorOverrideFilter (int replacementColor)
		{
			const string __id = "addColorOverrideFilter.(I)Lcom/miratro/imageloader/ImageRequest;";
			
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (replacementColor);
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Miratro.ImageLoaderLib.ImageRequest> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}
		
		static Delegate cb_addHttpRequestParam_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetAddHttpRequestParam_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_addHttpRequestParam_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_addHttpRequestParam_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_AddHttpRequestParam_Ljava_lang_String_Ljava_lang_String_);
			return cb_addHttpRequestParam_Ljava_lang_String_Ljava_lang_String_;
		}
		
		// Converts both Java strings into .NET strings before calling the managed override.
		// DoNotTransfer is used because Java still owns the incoming references.
		static IntPtr n_AddHttpRequestParam_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_key, IntPtr native_value)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Miratro.ImageLoaderLib.ImageRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var __key = JNIEnv.GetString (native_key, JniHandleOwnership.DoNotTransfer);
			var __value = JNIEnv.GetString (native_value, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.AddHttpRequestParam (__key, __value));
		}
#pragma warning restore 0169
		
		// Each string becomes a new local Java string reference. Both are deleted in finally even
		// when the call throws, so repeated calls do not pile up local references.
		[Register ("addHttpRequestParam", "(Ljava/lang/String;Ljava/lang/String;)Lcom/miratro/imageloader/ImageRequest;", "GetAddHttpRequestParam_Ljava_lang_String_Ljava_lang_String_Handler")]
		public virtual unsafe global::Miratro.ImageLoaderLib.ImageRequest AddHttpRequestParam (string key, string value)
		{
			const string __id = "addHttpRequestParam.(Ljava/lang/String;Ljava/lang/String;)Lcom/miratro/imageloader/ImageRequest;";
			
			IntPtr native_key = JNIEnv.NewString (key);
			IntPtr native_value = JNIEnv.NewString (value);
			var __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (native_key);
			// The key is at index 0 and the value at index 1, matching the order in the JNI
			// signature.
			__args [1] = new JniArgumentValue (native_value);
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Miratro.ImageLoaderLib.ImageRequest> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_key);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}
		
		static Delegate cb_addImageFilter_Lcom_miratro_imageloader_filters_ImageFilter_;
#pragma warning disable 0169
		static Delegate GetAddImageFilter_Lcom_miratro_imageloader_filters_ImageFilter_Handler ()
		{
			if (cb_addImageFilter_Lcom_miratro_imageloader_filters_ImageFilter_ == null)
				cb_addImageFilter_Lcom_miratro_imageloader_filters_ImageFilter_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_AddImageFilter_Lcom_miratro_imageloader_filters_ImageFilter_);
			return cb_addImageFilter_Lcom_miratro_imageloader_filters_ImageFilter_;
		}
		
		// Wraps the incoming ImageFilter reference as a managed peer without taking ownership,
		// then returns the managed result to Java.
		static IntPtr n_AddImageFilter_Lcom_miratro_imageloader_filters_ImageFilter_ (IntPtr jnienv, IntPtr native__this, IntPtr native_imageFilter)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Miratro.ImageLoaderLib.ImageRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var __imageFilter = global::Java.Lang.Object.GetObject<global::Miratro.ImageLoaderLib.Filters.ImageFilter> (native_imageFilter, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.AddImageFilter (__imageFilter));
		}
#pragma warning restore 0169
		
		// Sends the filter's existing handle to Java. A null filter is sent as a null reference,
		// with no managed-side check.
		[Register ("addImageFilter", "(Lcom/miratro/imageloader/filters/ImageFilter;)Lcom/miratro/imageloader/ImageRequest;", "GetAddImageFilter_Lcom_miratro_imageloader_filters_ImageFilter_Handler")]
		public virtual unsafe global::Miratro.ImageLoaderLib.ImageRequest AddImageFilter (global::Miratro.ImageLoaderLib.Filters.ImageFilter imageFilter)
		{
			const string __id = "addImageFilter.(Lcom/miratro/imageloader/filters/ImageFilter;)Lcom/miratro/imageloader/ImageRequest;";
			
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (imageFilter == null ? IntPtr.Zero : ((global::Java.Lang.Object) imageFilter).Handle);
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Miratro.ImageLoaderLib.ImageRequest> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (imageFilter);
			}
		}
		
		static Delegate cb_addImageTransitionModule_Lcom_miratro_imageloader_transitions_modules_TransitionModule_;
#pragma warning disable 0169
		static Delegate GetAddImageTransitionModule_Lcom_miratro_imageloader_transitions_modules_TransitionModule_Handler ()
		{
			if (cb_addImageTransitionModule_Lcom_miratro_imageloader_transitions_modules_TransitionModule_ == null)
				cb_addImageTransitionModule_Lcom_miratro_imageloader_transitions_modules_TransitionModule_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_AddImageTransitionModule_Lcom_miratro_imageloader_transitions_modules_TransitionModule_);
			return cb_addImageTransitionModule_Lcom_miratro_imageloader_transitions_modules_TransitionModule_;
		}
		
		// Java-to-managed entry for AddImageTransitionModule. The module reference stays owned by
		// Java.
		static IntPtr n_AddImageTransitionModule_Lcom_miratro_imageloader_transitions_modules_TransitionModule_ (IntPtr jnienv, IntPtr native__this, IntPtr native_module)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Miratro.ImageLoaderLib.ImageRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var __module = global::Java.Lang.Object.GetObject<global::Miratro.ImageLoaderLib.Transitions.Modules.TransitionModule> (native_module, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.AddImageTransitionModule (__module));
		}
#pragma warning restore 0169
		
		// Passes the TransitionModule's handle and keeps the module alive until the Java call
		// returns.
		[Register ("addImageTransitionModule", "(Lcom/miratro/imageloader/transitions/modules/TransitionModule;)Lcom/miratro/imageloader/ImageRequest;", "GetAddImageTransitionModule_Lcom_miratro_imageloader_transitions_modules_TransitionModule_Handler")]
		public virtual unsafe global::Miratro.ImageLoaderLib.ImageRequest AddImageTransitionModule (global::Miratro.ImageLoaderLib.Transitions.Modules.TransitionModule module)
		{
			const string __id = "addImageTransitionModule.(Lcom/miratro/imageloader/transitions/modules/TransitionModule;)Lcom/miratro/imageloader/ImageRequest;";
			
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (module == null ? IntPtr.Zero : ((global::Java.Lang.Object) module).Handle);
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Miratro.ImageLoaderLib.ImageRequest> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (module);
			}
		}
		
		static Delegate cb_addRotationFilter_I;
#pragma warning disable 0169
		static Delegate GetAddRotationFilter_IHandler ()
		{
			if (cb_addRotationFilter_I == null)
				cb_addRotationFilter_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_AddRotationFilter_I);
			return cb_addRotationFilter_I;
		}
		
		static IntPtr n_AddRotationFilter_I (IntPtr jnienv, IntPtr native__this, int rotationDegrees)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Miratro.ImageLoaderLib.ImageRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.AddRotationFilter (rotationDegrees));
		}
#pragma warning restore 0169
		
		// rotationDegrees is an int, so a fractional angle such as 22.5 cannot be passed through
		// this overload. The value goes to Java unchecked, including values above 360 or below 0.
		[Register ("addRotationFilter", "(I)Lcom/miratro/imageloader/ImageRequest;", "GetAddRotationFilter_IHandler")]
		public virtual unsafe global::Miratro.ImageLoaderLib.ImageRequest AddRotationFilter (int rotationDegrees)
		{
			const string __id = "addRotationFilter.(I)Lcom/miratro/imageloader/ImageRequest;";
			
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (rotationDegrees);
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Miratro.ImageLoaderLib.ImageRequest> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}
		
		// The generic overload adds only a compile-time check that the argument is an Android
		// View, then forwards to the untyped Create, which accepts any Java.Lang.Object.
		public static global::Miratro.ImageLoaderLib.ImageRequest Create<TView> (TView targetView) where TView : global::Android.Views.View
		{
			return Create ((global::Java.Lang.Object) targetView);
		}
		
		// Static factory that calls Java create through StaticMethods. No instance is involved,
		// and a managed subclass cannot override it.
		[Register ("create", "(Landroid/view/View;)Lcom/miratro/imageloader/ImageRequest;", "")]
		[global::Java.Interop.JavaTypeParameters (new string [] {"V extends android.view.View"})]
		public static unsafe global::Miratro.ImageLoaderLib.ImageRequest Create (global::Java.Lang.Object targetView)
		{
			const string __id = "create.(Landroid/view/View;)Lcom/miratro/imageloader/ImageRequest;";
			
			var __args = stackalloc JniArgumentValue [1];
			// A null view reaches Java as a null reference. Any effect of that is decided in Java.
			__args [0] = new JniArgumentValue (targetView == null ? IntPtr.Zero : ((global::Java.Lang.Object) targetView).Handle);
			try {
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::Miratro.ImageLoaderLib.ImageRequest> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (targetView);
			}
		}
		
		static Delegate cb_execute;
#pragma warning disable 0169
		static Delegate GetExecuteHandler ()
		{
			if (cb_execute == null)
				cb_execute = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_Execute);
			return cb_execute;
		}
		
		// Java-to-managed entry for execute(); the managed result goes back as a new local
		// reference.
		static IntPtr n_Execute (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Miratro.ImageLoaderLib.ImageRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Execute ());
		}
#pragma warning restore 0169
		
		// Calls Java execute() and returns the ImageRequest it hands back. The managed wrapper
		// returns as soon as the Java method returns.
		[Register ("execute", "()Lcom/miratro/imageloader/ImageRequest;", "GetExecuteHandler")]
		public virtual unsafe global::Miratro.ImageLoaderLib.ImageRequest Execute ()
		{
			const string __id = "execute.()Lcom/miratro/imageloader/ImageRequest;";
			
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Miratro.ImageLoaderLib.ImageRequest> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}
		
		static Delegate cb_execute_J;
#pragma warning disable 0169
		static Delegate GetExecute_JHandler ()
		{
			if (cb_execute_J == null)
				cb_execute_J = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long, IntPtr>) n_Execute_J);
			return cb_execute_J;
		}
		
		// The delay arrives as a JNI long and goes unchanged to the managed override.
		static IntPtr n_Execute_J (IntPtr jnienv, IntPtr native__this, long delay)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Miratro.ImageLoaderLib.ImageRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Execute (delay));
		}
#pragma warning restore 0169
		
		// Overload with signature (J): delay travels as a 64-bit long exactly as given, including
		// 0 or negative values. Its unit is not fixed on this side.
		[Register ("execute", "(J)Lcom/miratro/imageloader/ImageRequest;", "GetExecute_JHandler")]
		public virtual unsafe global::Miratro.ImageLoaderLib.ImageRequest Execute (long delay)
		{
			const string __id = "execute.(J)Lcom/miratro/imageloader/ImageRequest;";
			
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (delay);
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Miratro.ImageLoaderLib.ImageRequest> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}
		
		static Delegate cb_handleShowStubOnError;
#pragma warning disable 0169
		static Delegate GetHandleShowStubOnErrorHandler ()
		{
			if (cb_handleShowStubOnError == null)
				cb_handleShowStubOnError = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_HandleShowStubOnError);
			return cb_handleShowStubOnError;
		}
		
		// Void entry point: Java gets no return value, and the managed override runs on the
		// calling thread.
		static void n_HandleShowStubOnError (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Miratro.ImageLoaderLib.ImageRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.HandleShowStubOnError ();
		}
#pragma warning restore 0169
		
		// Protected and void: subclasses can override it, and a managed base call reaches the Java
		// implementation.
		[Register ("handleShowStubOnError", "()V", "GetHandleShowStubOnErrorHandler")]
		protected virtual unsafe void HandleShowStubOnError ()
		{
			const string __id = "handleShowStubOnError.()V";
			
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}
		
		static Delegate cb_isTargetViewClaimedBy_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetIsTargetViewClaimedBy_Ljava_lang_String_Handler ()
		{
			if (cb_isTargetViewClaimedBy_Ljava_lang_String_ == null)
				cb_isTargetViewClaimedBy_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_IsTargetViewClaimedBy_Ljava_lang_String_);
			return cb_isTargetViewClaimedBy_Ljava_lang_String_;
		}
		
		// Converts the Java string argument to .NET before asking the managed override for its
		// boolean answer.
		static bool n_IsTargetViewClaimedBy_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_fullRequestFile)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Miratro.ImageLoaderLib.ImageRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var __fullRequestFile = JNIEnv.GetString (native_fullRequestFile, JniHandleOwnership.DoNotTransfer);
			return __this.IsTargetViewClaimedBy (__fullRequestFile);
		}
#pragma warning restore 0169
		
		// Protected check that takes a string. The string becomes a local reference that is freed
		// in finally after the boolean result has been read.
		[Register ("isTargetViewClaimedBy", "(Ljava/lang/String;)Z", "GetIsTargetViewClaimedBy_Ljava_lang_String_Handler")]
		protected virtual unsafe bool IsTargetViewClaimedBy (string fullRequestFile)
		{
			const string __id = "isTargetViewClaimedBy.(Ljava/lang/String;)Z";
			
			IntPtr native_fullRequestFile = JNIEnv.NewString (fullRequestFile);
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (native_fullRequestFile);
			try {
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_fullRequestFile);
			}
		}
		
		static Delegate cb_onRequestCompleted_Landroid_graphics_drawable_Drawable_;
#pragma warning disable 0169
		static Delegate GetOnRequestCompleted_Landroid_graphics_drawable_Drawable_Handler ()
		{
			if (cb_onRequestCompleted_Landroid_graphics_drawable_Drawable_ == null)
				cb_onRequestCompleted_Landroid_graphics_drawable_Drawable_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnRequestCompleted_Landroid_graphics_drawable_Drawable_);
			return cb_onRequestCompleted_Landroid_graphics_drawable_Drawable_;
		}
		
		// Wraps the Drawable Java passes in, without taking ownership, and gives it to the managed
		// override.
		static void n_OnRequestCompleted_Landroid_graphics_drawable_Drawable_ (IntPtr jnienv, IntPtr native__this, IntPtr native_targetDrawable)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Miratro.ImageLoaderLib.ImageRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var __targetDrawable = global::Java.Lang.Object.GetObject<global::Android.Graphics.Drawables.Drawable> (native_targetDrawable, JniHandleOwnership.DoNotTransfer);
			__this.OnRequestCompleted (__targetDrawable);
		}
#pragma warning restore 0169
		
		// Protected completion hook with a Drawable argument, sent by its existing handle. A null
		// drawable is forwarded as null.
		[Register ("onRequestCompleted", "(Landroid/graphics/drawable/Drawable;)V", "GetOnRequestCompleted_Landroid_graphics_drawable_Drawable_Handler")]
		protected virtual unsafe void OnRequestCompleted (global::Android.Graphics.Drawables.Drawable targetDrawable)
		{
			const string __id = "onRequestCompleted.(Landroid/graphics/drawable/Drawable;)V";
			
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (targetDrawable == null ? IntPtr.Zero : ((global::Java.Lang.Object) targetDrawable).Handle);
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (targetDrawable);
			}
		}
		
		static Delegate cb_onRequestFailed_Ljava_lang_Throwable_;
#pragma warning disable 0169
		static Delegate GetOnRequestFailed_Ljava_lang_Throwable_Handler ()
		{
			if (cb_onRequestFailed_Ljava_lang_Throwable_ == null)
				cb_onRequestFailed_Ljava_lang_Throwable_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnRequestFailed_Ljava_lang_Throwable_);
			return cb_onRequestFailed_Ljava_lang_Throwable_;
		}
		
		// Wraps the incoming Throwable as a managed peer so a managed override receives a
		// Java.Lang.Throwable.
		static void n_OnRequestFailed_Ljava_lang_Throwable_ (IntPtr jnienv, IntPtr native__this, IntPtr native_throwable)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Miratro.ImageLoaderLib.ImageRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var __throwable = global::Java.Lang.Object.GetObject<global::Java.Lang.Throwable> (native_throwable, JniHandleOwnership.DoNotTransfer);
			__this.OnRequestFailed (__throwable);
		}
#pragma warning restore 0169
		
		// Protected failure hook. throwable.Handle is read without a cast, since Throwable already
		// derives from Java.Lang.Object.
		[Register ("onRequestFailed", "(Ljava/lang/Throwable;)V", "GetOnRequestFailed_Ljava_lang_Throwable_Handler")]
		protected virtual unsafe void OnRequestFailed (global::Java.Lang.Throwable throwable)
		{
			const string __id = "onRequestFailed.(Ljava/lang/Throwable;)V";
			
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (throwable == null ? IntPtr.Zero : throwable.Handle);
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (throwable);
			}
		}
		
		static Delegate cb_overrideImageProcessor_Lcom_miratro_imageloader_processors_ImageProcessor_;
#pragma warning disable 0169
		static Delegate GetOverrideImageProcessor_Lcom_miratro_imageloader_processors_ImageProcessor_Handler ()
		{
			if (cb_overrideImageProcessor_Lcom_miratro_imageloader_processors_ImageProcessor_ == null)
				cb_overrideImageProcessor_Lcom_miratro_imageloader_processors_ImageProcessor_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_OverrideImageProcessor_Lcom_miratro_imageloader_processors_ImageProcessor_);
			return cb_overrideImageProcessor_Lcom_miratro_imageloader_processors_ImageProcessor_;
		}
		
		static IntPtr n_OverrideImageProcessor_Lcom_miratro_imageloader_processors_ImageProcessor_ (IntPtr jnienv, IntPtr native__this, IntPtr native_imageProcessor)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Miratro.ImageLoaderLib.ImageRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var __imageProcessor = global::Java.Lang.Object.GetObject<global::Miratro.ImageLoaderLib.Processors.ImageProcessor> (native_imageProcessor, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.OverrideImageProcessor (__imageProcessor));
		}
#pragma warning restore 0169
		
		// Passes the processor's handle to Java overrideImageProcessor. This route differs from
		// writing the ImageProcessor field property directly.
		[Register ("overrideImageProcessor", "(Lcom/miratro/imageloader/processors/ImageProcessor;)Lcom/miratro/imageloader/ImageRequest;", "GetOverrideImageProcessor_Lcom_miratro_imageloader_processors_ImageProcessor_Handler")]
		public virtual unsafe global::Miratro.ImageLoaderLib.ImageRequest OverrideImageProcessor (global::Miratro.ImageLoaderLib.Processors.ImageProcessor imageProcessor)
		{
			const string __id = "overrideImageProcessor.(Lcom/miratro/imageloader/processors/ImageProcessor;)Lcom/miratro/imageloader/ImageRequest;";
			
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (imageProcessor == null ? IntPtr.Zero : imageProcessor.Handle);
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Miratro.ImageLoaderLib.ImageRequest> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (imageProcessor);
			}
		}
		
		static Delegate cb_overrideStubs_Lcom_miratro_imageloader_StubHolder_;
#pragma warning disable 0169
		static Delegate GetOverrideStubs_Lcom_miratro_imageloader_StubHolder_Handler ()
		{
			if (cb_overrideStubs_Lcom_miratro_imageloader_StubHolder_ == null)
				cb_overrideStubs_Lcom_miratro_imageloader_StubHolder_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_OverrideStubs_Lcom_miratro_imageloader_StubHolder_);
			return cb_overrideStubs_Lcom_miratro_imageloader_StubHolder_;
		}
		
		static IntPtr n_OverrideStubs_Lcom_miratro_imageloader_StubHolder_ (IntPtr jnienv, IntPtr native__this, IntPtr native_stubHolder)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Miratro.ImageLoaderLib.ImageRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var __stubHolder = global::Java.Lang.Object.GetObject<global::Miratro.ImageLoaderLib.IStubHolder> (native_stubHolder, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.OverrideStubs (__stubHolder));
		}
#pragma warning restore 0169
		
		// The cast to Java.Lang.Object is how the handle is found. An IStubHolder implementation
		// that does not derive from Java.Lang.Object fails at that cast with InvalidCastException.
		[Register ("overrideStubs", "(Lcom/miratro/imageloader/StubHolder;)Lcom/miratro/imageloader/ImageRequest;", "GetOverrideStubs_Lcom_miratro_imageloader_StubHolder_Handler")]
		public virtual unsafe global::Miratro.ImageLoaderLib.ImageRequest OverrideStubs (global::Miratro.ImageLoaderLib.IStubHolder stubHolder)
		{
			const string __id = "overrideStubs.(Lcom/miratro/imageloader/StubHolder;)Lcom/miratro/imageloader/ImageRequest;";
			
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (stubHolder == null ? IntPtr.Zero : ((global::Java.Lang.Object) stubHolder).Handle);
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Miratro.ImageLoaderLib.ImageRequest> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (stubHolder);
			}
		}
		
		static Delegate cb_post_Ljava_lang_Runnable_;
#pragma warning disable 0169
		static Delegate GetPost_Ljava_lang_Runnable_Handler ()
		{
			if (cb_post_Ljava_lang_Runnable_ == null)
				cb_post_Ljava_lang_Runnable_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_Post_Ljava_lang_Runnable_);
			return cb_post_Ljava_lang_Runnable_;
		}
		
		// Wraps the incoming Runnable as an IRunnable for the managed override. A Java-implemented
		// runnable gets an interface wrapper.
		static void n_Post_Ljava_lang_Runnable_ (IntPtr jnienv, IntPtr native__this, IntPtr native_runnable)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Miratro.ImageLoaderLib.ImageRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var __runnable = global::Java.Lang.Object.GetObject<global::Java.Lang.IRunnable> (native_runnable, JniHandleOwnership.DoNotTransfer);
			__this.Post (__runnable);
		}
#pragma warning restore 0169
		
		// Protected helper that hands a Runnable to Java post. A managed IRunnable must derive
		// from Java.Lang.Object, because of the cast used for its handle.
		[Register ("post", "(Ljava/lang/Runnable;)V", "GetPost_Ljava_lang_Runnable_Handler")]
		protected virtual unsafe void Post (global::Java.Lang.IRunnable runnable)
		{
			const string __id = "post.(Ljava/lang/Runnable;)V";
			
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((runnable == null) ? IntPtr.Zero : ((global::Java.Lang.Object) runnable).Handle);
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (runnable);
			}
		}
		
		// Static helper that takes a context and a URL. The URL becomes a Java string deleted in
		// finally, while the context passes its existing handle and is only kept alive.
		[Register ("prefetch", "(Landroid/content/Context;Ljava/lang/String;)Lcom/miratro/imageloader/ImageRequest;", "")]
		public static unsafe global::Miratro.ImageLoaderLib.ImageRequest Prefetch (global::Android.Content.Context context, string url)
		{
			const string __id = "prefetch.(Landroid/content/Context;Ljava/lang/String;)Lcom/miratro/imageloader/ImageRequest;";
			
			IntPtr native_url = JNIEnv.NewString (url);
			var __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
			__args [1] = new JniArgumentValue (native_url);
			try {
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::Miratro.ImageLoaderLib.ImageRequest> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_url);
				GC.KeepAlive (context);
			}
		}
		
		static Delegate cb_registerImageTransitionInterpolator_Ljava_lang_Class_ILandroid_view_animation_Interpolator_;
#pragma warning disable 0169
		static Delegate GetRegisterImageTransitionInterpolator_Ljava_lang_Class_ILandroid_view_animation_Interpolator_Handler ()
		{
			if (cb_registerImageTransitionInterpolator_Ljava_lang_Class_ILandroid_view_animation_Interpolator_ == null)
				cb_registerImageTransitionInterpolator_Ljava_lang_Class_ILandroid_view_animation_Interpolator_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, IntPtr, IntPtr>) n_RegisterImageTransitionInterpolator_Ljava_lang_Class_ILandroid_view_animation_Interpolator_);
			return cb_registerImageTransitionInterpolator_Ljava_lang_Class_ILandroid_view_animation_Interpolator_;
		}
		
		// Three arguments arrive in JNI order: a Java Class reference, an int id and an
		// interpolator, each wrapped without taking ownership.
		static IntPtr n_RegisterImageTransitionInterpolator_Ljava_lang_Class_ILandroid_view_animation_Interpolator_ (IntPtr jnienv, IntPtr native__this, IntPtr native_c, int interpolatorId, IntPtr native_interpolator)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Miratro.ImageLoaderLib.ImageRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var __c = global::Java.Lang.Object.GetObject<global::Java.Lang.Class> (native_c, JniHandleOwnership.DoNotTransfer);
			var __interpolator = global::Java.Lang.Object.GetObject<global::Android.Views.Animations.IInterpolator> (native_interpolator, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.RegisterImageTransitionInterpolator (__c, interpolatorId, __interpolator));
		}
#pragma warning restore 0169
		
		// The arguments follow (Ljava/lang/Class;ILandroid/view/animation/Interpolator;): a Java
		// Class, which can be obtained with Java.Lang.Class.FromType(typeof(SomeJavaBoundType)),
		// an int id, and an interpolator. IInterpolator here is the Android interface named by the
		// using alias at the top.
		[Register ("registerImageTransitionInterpolator", "(Ljava/lang/Class;ILandroid/view/animation/Interpolator;)Lcom/miratro/imageloader/ImageRequest;", "GetRegisterImageTransitionInterpolator_Ljava_lang_Class_ILandroid_view_animation_Interpolator_Handler")]
		public virtual unsafe global::Miratro.ImageLoaderLib.ImageRequest RegisterImageTransitionInterpolator (global::Java.Lang.Class c, int interpolatorId, global::Android.Views.Animations.IInterpolator interpolator)
		{
			const string __id = "registerImageTransitionInterpolator.(Ljava/lang/Class;ILandroid/view/animation/Interpolator;)Lcom/miratro/imageloader/ImageRequest;";
			
			var __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue (c == null ? IntPtr.Zero : ((global::Java.Lang.Object) c).Handle);
			__args [1] = new JniArgumentValue (interpolatorId);
			__args [2] = new JniArgumentValue ((interpolator == null) ? IntPtr.Zero : ((global::Java.Lang.Object) interpolator).Handle);
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Miratro.ImageLoaderLib.ImageRequest> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (c);
				GC.KeepAlive (interpolator);
			}
		}
		
		static Delegate cb_run;
#pragma warning disable 0169
		static Delegate GetRunHandler ()
		{
			if (cb_run == null)
				cb_run = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Run);
			return cb_run;
		}
		
		// Void entry point through which Java's Runnable.run reaches a managed override.
		static void n_Run (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Miratro.ImageLoaderLib.ImageRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Run ();
		}
#pragma warning restore 0169
		
		// Implements java.lang.Runnable.run with signature ()V, so an instance can be passed to
		// anything that takes a Runnable, including the Post method above.
		[Register ("run", "()V", "GetRunHandler")]
		public virtual unsafe void Run ()
		{
			const string __id = "run.()V";
			
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}
		
		static Delegate cb_setDefaultImageTransition;
#pragma warning disable 0169
		static Delegate GetSetDefaultImageTransitionHandler ()
		{
			if (cb_setDefaultImageTransition == null)
				cb_setDefaultImageTransition = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_SetDefaultImageTransition);
			return cb_setDefaultImageTransition;
		}
		
		static IntPtr n_SetDefaultImageTransition (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Miratro.ImageLoaderLib.ImageRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SetDefaultImageTransition ());
		}
#pragma warning restore 0169
		
		// Parameterless transition setter that returns the request Java hands back.
		[Register ("setDefaultImageTransition", "()Lcom/miratro/imageloader/ImageRequest;", "GetSetDefaultImageTransitionHandler")]
		public virtual unsafe global::Miratro.ImageLoaderLib.ImageRequest SetDefaultImageTransition ()
		{
			const string __id = "setDefaultImageTransition.()Lcom/miratro/imageloader/ImageRequest;";
			
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Miratro.ImageLoaderLib.ImageRequest> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}
		
		static Delegate cb_setDisableExecutionStubIfDownloaded_Z;
#pragma warning disable 0169
		static Delegate GetSetDisableExecutionStubIfDownloaded_ZHandler ()
		{
			if (cb_setDisableExecutionStubIfDownloaded_Z == null)
				cb_setDisableExecutionStubIfDownloaded_Z = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool, IntPtr>) n_SetDisableExecutionStubIfDownloaded_Z);
			return cb_setDisableExecutionStubIfDownloaded_Z;
		}
		
		static IntPtr n_SetDisableExecutionStubIfDownloaded_Z (IntPtr jnienv, IntPtr native__this, bool disableExecutionStubIfDownloaded)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Miratro.ImageLoaderLib.ImageRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SetDisableExecutionStubIfDownloaded (disableExecutionStubIfDownloaded));
		}
#pragma warning restore 0169
		
		// Goes through the Java setter, unlike the DisableExecutionStubIfDownloaded property,
		// which writes the field directly. Anything extra the setter does runs only on this route.
		[Register ("setDisableExecutionStubIfDownloaded", "(Z)Lcom/miratro/imageloader/ImageRequest;", "GetSetDisableExecutionStubIfDownloaded_ZHandler")]
		public virtual unsafe global::Miratro.ImageLoaderLib.ImageRequest SetDisableExecutionStubIfDownloaded (bool disableExecutionStubIfDownloaded)
		{
			const string __id = "setDisableExecutionStubIfDownloaded.(Z)Lcom/miratro/imageloader/ImageRequest;";
			
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (disableExecutionStubIfDownloaded);
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Miratro.ImageLoaderLib.ImageRequest> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}
		
		static Delegate cb_setErrorCallback_Lcom_miratro_imageloader_ImageRequest_ImageErrorCallback_;
#pragma warning disable 0169
		static Delegate GetSetErrorCallback_Lcom_miratro_imageloader_ImageRequest_ImageErrorCallback_Handler ()
		{
			if (cb_setErrorCallback_Lcom_miratro_imageloader_ImageRequest_ImageErrorCallback_ == null)
				cb_setErrorCallback_Lcom_miratro_imageloader_ImageRequest_ImageErrorCallback_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetErrorCallback_Lcom_miratro_imageloader_ImageRequest_ImageErrorCallback_);
			return cb_setErrorCallback_Lcom_miratro_imageloader_ImageRequest_ImageErrorCallback_;
		}
		
		static IntPtr n_SetErrorCallback_Lcom_miratro_imageloader_ImageRequest_ImageErrorCallback_ (IntPtr jnienv, IntPtr native__this, IntPtr native_errorCallback)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Miratro.ImageLoaderLib.ImageRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var __errorCallback = global::Java.Lang.Object.GetObject<global::Miratro.ImageLoaderLib.ImageRequest.IImageErrorCallback> (native_errorCallback, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SetErrorCallback (__errorCallback));
		}
#pragma warning restore 0169
		
		// A managed IImageErrorCallback must also derive from Java.Lang.Object, because of the
		// cast used to get its handle. Passing null sends a null reference.
		[Register ("setErrorCallback", "(Lcom/miratro/imageloader/ImageRequest$ImageErrorCallback;)Lcom/miratro/imageloader/ImageRequest;", "GetSetErrorCallback_Lcom_miratro_imageloader_ImageRequest_ImageErrorCallback_Handler")]
		public virtual unsafe global::Miratro.ImageLoaderLib.ImageRequest SetErrorCallback (global::Miratro.ImageLoaderLib.ImageRequest.IImageErrorCallback errorCallback)
		{
			const string __id = "setErrorCallback.(Lcom/miratro/imageloader/ImageRequest$ImageErrorCallback;)Lcom/miratro/imageloader/ImageRequest;";
			
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((errorCallback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) errorCallback).Handle);
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Miratro.ImageLoaderLib.ImageRequest> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (errorCallback);
			}
		}
		
		static Delegate cb_setErrorStub_Lcom_miratro_imageloader_stubs_builders_StubBuilder_;
#pragma warning disable 0169
		static Delegate GetSetErrorStub_Lcom_miratro_imageloader_stubs_builders_StubBuilder_Handler ()
		{
			if (cb_setErrorStub_Lcom_miratro_imageloader_stubs_builders_StubBuilder_ == null)
				cb_setErrorStub_Lcom_miratro_imageloader_stubs_builders_StubBuilder_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetErrorStub_Lcom_miratro_imageloader_stubs_builders_StubBuilder_);
			return cb_setErrorStub_Lcom_miratro_imageloader_stubs_builders_StubBuilder_;
		}
		
		static IntPtr n_SetErrorStub_Lcom_miratro_imageloader_stubs_builders_StubBuilder_ (IntPtr jnienv, IntPtr native__this, IntPtr native_errorStubBuilder)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Miratro.ImageLoaderLib.ImageRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var __errorStubBuilder = global::Java.Lang.Object.GetObject<global::Miratro.ImageLoaderLib.Stubs.Builders.IStubBuilder> (native_errorStubBuilder, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SetErrorStub (__errorStubBuilder));
		}
#pragma warning restore 0169
		
		// Passes the error stub builder's handle. This is the method route next to the
		// MErrorStubBuilder field property.
		[Register ("setErrorStub", "(Lcom/miratro/imageloader/stubs/builders/StubBuilder;)Lcom/miratro/imageloader/ImageRequest;", "GetSetErrorStub_Lcom_miratro_imageloader_stubs_builders_StubBuilder_Handler")]
		public virtual unsafe global::Miratro.ImageLoaderLib.ImageRequest SetErrorStub (global::Miratro.ImageLoaderLib.Stubs.Builders.IStubBuilder errorStubBuilder)
		{
			const string __id = "setErrorStub.(Lcom/miratro/imageloader/stubs/builders/StubBuilder;)Lcom/miratro/imageloader/ImageRequest;";
			
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (errorStubBuilder == null ? IntPtr.Zero : ((global::Java.Lang.Object) errorStubBuilder).Handle);
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Miratro.ImageLoaderLib.ImageRequest> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (errorStubBuilder);
			}
		}
		
		static Delegate cb_setExitTransitionsEnabled_Z;
#pragma warning disable 0169
		static Delegate GetSetExitTransitionsEnabled_ZHandler ()
		{
			if (cb_setExitTransitionsEnabled_Z == null)
				cb_setExitTransitionsEnabled_Z = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool, IntPtr>) n_SetExitTransitionsEnabled_Z);
			return cb_setExitTransitionsEnabled_Z;
		}
		
		static IntPtr n_SetExitTransitionsEnabled_Z (IntPtr jnienv, IntPtr native__this, bool exitTransitionsEnabled)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Miratro.ImageLoaderLib.ImageRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SetExitTransitionsEnabled (exitTransitionsEnabled));
		}
#pragma warning restore 0169
		
		// The boolean moves by value in a one-slot buffer, so no cleanup is needed.
		[Register ("setExitTransitionsEnabled", "(Z)Lcom/miratro/imageloader/ImageRequest;", "GetSetExitTransitionsEnabled_ZHandler")]
		public virtual unsafe global::Miratro.ImageLoaderLib.ImageRequest SetExitTransitionsEnabled (bool exitTransitionsEnabled)
		{
			const string __id = "setExitTransitionsEnabled.(Z)Lcom/miratro/imageloader/ImageRequest;";
			
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (exitTransitionsEnabled);
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Miratro.ImageLoaderLib.ImageRequest> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}
		
		static Delegate cb_setFadeTransition;
#pragma warning disable 0169
		static Delegate GetSetFadeTransitionHandler ()
		{
			if (cb_setFadeTransition == null)
				cb_setFadeTransition = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_SetFadeTransition);
			return cb_setFadeTransition;
		}
		
		static IntPtr n_SetFadeTransition (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Miratro.ImageLoaderLib.ImageRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SetFadeTransition ());
		}
#pragma warning restore 0169
		
		// Parameterless fade transition. The overload below takes a duration.
		[Register ("setFadeTransition", "()Lcom/miratro/imageloader/ImageRequest;", "GetSetFadeTransitionHandler")]
		public virtual unsafe global::Miratro.ImageLoaderLib.ImageRequest SetFadeTransition ()
		{
			const string __id = "setFadeTransition.()Lcom/miratro/imageloader/ImageRequest;";
			
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Miratro.ImageLoaderLib.ImageRequest> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}
		
		static Delegate cb_setFadeTransition_J;
#pragma warning disable 0169
		static Delegate GetSetFadeTransition_JHandler ()
		{
			if (cb_setFadeTransition_J == null)
				cb_setFadeTransition_J = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long, IntPtr>) n_SetFadeTransition_J);
			return cb_setFadeTransition_J;
		}
		
		static IntPtr n_SetFadeTransition_J (IntPtr jnienv, IntPtr native__this, long duration)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Miratro.ImageLoaderLib.ImageRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SetFadeTransition (duration));
		}
#pragma warning restore 0169
		
		// Overload with signature (J). A call such as SetFadeTransition(300) picks this overload,
		// because the int literal converts implicitly to long.
		[Register ("setFadeTransition", "(J)Lcom/miratro/imageloader/ImageRequest;", "GetSetFadeTransition_JHandler")]
		public virtual unsafe global::Miratro.ImageLoaderLib.ImageRequest SetFadeTransition (long duration)
		{
			const string __id = "setFadeTransition.(J)Lcom/miratro/imageloader/ImageRequest;";
			
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (duration);
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Miratro.ImageLoaderLib.ImageRequest> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}
		
		static Delegate cb_setImageAsBackground;
#pragma warning disable 0169
		static Delegate GetSetImageAsBackgroundHandler ()
		{
			if (cb_setImageAsBackground == null)
				cb_setImageAsBackground = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_SetImageAsBackground);
			return cb_setImageAsBackground;
		}
		
		static IntPtr n_SetImageAsBackground (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Miratro.ImageLoaderLib.ImageRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SetImageAsBackground ());
		}
#pragma warning restore 0169
		
		// Parameterless form: the Java method picks the flag's value. The (Z) overload below
		// passes an explicit bool.
		[Register ("setImageAsBackground", "()Lcom/miratro/imageloader/ImageRequest;", "GetSetImageAsBackgroundHandler")]
		public virtual unsafe global::Miratro.ImageLoaderLib.ImageRequest SetImageAsBackground ()
		{
			const string __id = "setImageAsBackground.()Lcom/miratro/imageloader/ImageRequest;";
			
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Miratro.ImageLoaderLib.ImageRequest> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}
		
		static Delegate cb_setImageAsBackground_Z;
#pragma warning disable 0169
		static Delegate GetSetImageAsBackground_ZHandler ()
		{
			if (cb_setImageAsBackground_Z == null)
				cb_setImageAsBackground_Z = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool, IntPtr>) n_SetImageAsBackground_Z);
			return cb_setImageAsBackground_Z;
		}
		
		static IntPtr n_SetImageAsBackground_Z (IntPtr jnienv, IntPtr native__this, bool setImageAsBackground)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Miratro.ImageLoaderLib.ImageRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SetImageAsBackground (setImageAsBackground));
		}
#pragma warning restore 0169
		
		// (Z) overload with an explicit flag, passed by value.
		[Register ("setImageAsBackground", "(Z)Lcom/miratro/imageloader/ImageRequest;", "GetSetImageAsBackground_ZHandler")]
		public virtual unsafe global::Miratro.ImageLoaderLib.ImageRequest SetImageAsBackground (bool setImageAsBackground)
		{
			const string __id = "setImageAsBackground.(Z)Lcom/miratro/imageloader/ImageRequest;";
			
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (setImageAsBackground);
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Miratro.ImageLoaderLib.ImageRequest> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}
		
		static Delegate cb_setLoadingStub_Lcom_miratro_imageloader_stubs_builders_StubBuilder_;
#pragma warning disable 0169
		static Delegate GetSetLoadingStub_Lcom_miratro_imageloader_stubs_builders_StubBuilder_Handler ()
		{
			if (cb_setLoadingStub_Lcom_miratro_imageloader_stubs_builders_StubBuilder_ == null)
				cb_setLoadingStub_Lcom_miratro_imageloader_stubs_builders_StubBuilder_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetLoadingStub_Lcom_miratro_imageloader_stubs_builders_StubBuilder_);
			return cb_setLoadingStub_Lcom_miratro_imageloader_stubs_builders_StubBuilder_;
		}
		
		static IntPtr n_SetLoadingStub_Lcom_miratro_imageloader_stubs_builders_StubBuilder_ (IntPtr jnienv, IntPtr native__this, IntPtr native_loadingStubBuilder)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Miratro.ImageLoaderLib.ImageRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var __loadingStubBuilder = global::Java.Lang.Object.GetObject<global::Miratro.ImageLoaderLib.Stubs.Builders.IStubBuilder> (native_loadingStubBuilder, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SetLoadingStub (__loadingStubBuilder));
		}
#pragma warning restore 0169
		
		// Passes the loading stub builder's handle and keeps it alive for the call.
		[Register ("setLoadingStub", "(Lcom/miratro/imageloader/stubs/builders/StubBuilder;)Lcom/miratro/imageloader/ImageRequest;", "GetSetLoadingStub_Lcom_miratro_imageloader_stubs_builders_StubBuilder_Handler")]
		public virtual unsafe global::Miratro.ImageLoaderLib.ImageRequest SetLoadingStub (global::Miratro.ImageLoaderLib.Stubs.Builders.IStubBuilder loadingStubBuilder)
		{
			const string __id = "setLoadingStub.(Lcom/miratro/imageloader/stubs/builders/StubBuilder;)Lcom/miratro/imageloader/ImageRequest;";
			
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (loadingStubBuilder == null ? IntPtr.Zero : ((global::Java.Lang.Object) loadingStubBuilder).Handle);
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Miratro.ImageLoaderLib.ImageRequest> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (loadingStubBuilder);
			}
		}
		
		static Delegate cb_setLruCacheEnabled_Z;
#pragma warning disable 0169
		static Delegate GetSetLruCacheEnabled_ZHandler ()
		{
			if (cb_setLruCacheEnabled_Z == null)
				cb_setLruCacheEnabled_Z = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool, IntPtr>) n_SetLruCacheEnabled_Z);
			return cb_setLruCacheEnabled_Z;
		}
		
		static IntPtr n_SetLruCacheEnabled_Z (IntPtr jnienv, IntPtr native__this, bool lruCacheEnabled)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Miratro.ImageLoaderLib.ImageRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SetLruCacheEnabled (lruCacheEnabled));
		}
#pragma warning restore 0169
		
		// Boolean setter with no matching field property in this class. Its effect is visible only
		// through Java.
		[Register ("setLruCacheEnabled", "(Z)Lcom/miratro/imageloader/ImageRequest;", "GetSetLruCacheEnabled_ZHandler")]
		public virtual unsafe global::Miratro.ImageLoaderLib.ImageRequest SetLruCacheEnabled (bool lruCacheEnabled)
		{
			const string __id = "setLruCacheEnabled.(Z)Lcom/miratro/imageloader/ImageRequest;";
			
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (lruCacheEnabled);
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Miratro.ImageLoaderLib.ImageRequest> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}
		
		static Delegate cb_setMaxCacheDurationMs_J;
#pragma warning disable 0169
		static Delegate GetSetMaxCacheDurationMs_JHandler ()
		{
			if (cb_setMaxCacheDurationMs_J == null)
				cb_setMaxCacheDurationMs_J = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long, IntPtr>) n_SetMaxCacheDurationMs_J);
			return cb_setMaxCacheDurationMs_J;
		}
		
		static IntPtr n_SetMaxCacheDurationMs_J (IntPtr jnienv, IntPtr native__this, long maxCacheDurationMs)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Miratro.ImageLoaderLib.ImageRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SetMaxCacheDurationMs (maxCacheDurationMs));
		}
#pragma warning restore 0169
		
		// The 64-bit value goes to Java unchanged. MMaxCacheDurationMs and MaxCacheDurationMs read
		// the setting back by the field route and the getter route respectively.
		[Register ("setMaxCacheDurationMs", "(J)Lcom/miratro/imageloader/ImageRequest;", "GetSetMaxCacheDurationMs_JHandler")]
		public virtual unsafe global::Miratro.ImageLoaderLib.ImageRequest SetMaxCacheDurationMs (long maxCacheDurationMs)
		{
			const string __id = "setMaxCacheDurationMs.(J)Lcom/miratro/imageloader/ImageRequest;";
			
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (maxCacheDurationMs);
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Miratro.ImageLoaderLib.ImageRequest> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}
		
		static Delegate cb_setRequestStartedCallback_Lcom_miratro_imageloader_ImageRequest_RequestStartedCallback_;
#pragma warning disable 0169
		static Delegate GetSetRequestStartedCallback_Lcom_miratro_imageloader_ImageRequest_RequestStartedCallback_Handler ()
		{
			if (cb_setRequestStartedCallback_Lcom_miratro_imageloader_ImageRequest_RequestStartedCallback_ == null)
				cb_setRequestStartedCallback_Lcom_miratro_imageloader_ImageRequest_RequestStartedCallback_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetRequestStartedCallback_Lcom_miratro_imageloader_ImageRequest_RequestStartedCallback_);
			return cb_setRequestStartedCallback_Lcom_miratro_imageloader_ImageRequest_RequestStartedCallback_;
		}
		
		static IntPtr n_SetRequestStartedCallback_Lcom_miratro_imageloader_ImageRequest_RequestStartedCallback_ (IntPtr jnienv, IntPtr native__this, IntPtr native_requestStartedCallback)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Miratro.ImageLoaderLib.ImageRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var __requestStartedCallback = global::Java.Lang.Object.GetObject<global::Miratro.ImageLoaderLib.ImageRequest.IRequestStartedCallback> (native_requestStartedCallback, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SetRequestStartedCallback (__requestStartedCallback));
		}
#pragma warning restore 0169
		
		// Passes the started-callback's handle. The implementation must derive from
		// Java.Lang.Object, because of the cast.
		[Register ("setRequestStartedCallback", "(Lcom/miratro/imageloader/ImageRequest$RequestStartedCallback;)Lcom/miratro/imageloader/ImageRequest;", "GetSetRequestStartedCallback_Lcom_miratro_imageloader_ImageRequest_RequestStartedCallback_Handler")]
		public virtual unsafe global::Miratro.ImageLoaderLib.ImageRequest SetRequestStartedCallback (global::Miratro.ImageLoaderLib.ImageRequest.IRequestStartedCallback requestStartedCallback)
		{
			const string __id = "setRequestStartedCallback.(Lcom/miratro/imageloader/ImageRequest$RequestStartedCallback;)Lcom/miratro/imageloader/ImageRequest;";
			
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (requestStartedCallback == null ? IntPtr.Zero : ((global::Java.Lang.Object) requestStartedCallback).Handle);
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Miratro.ImageLoaderLib.ImageRequest> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (requestStartedCallback);
			}
		}
		
		static Delegate cb_setRequiredImageWidth_I;
#pragma warning disable 0169
		static Delegate GetSetRequiredImageWidth_IHandler ()
		{
			if (cb_setRequiredImageWidth_I == null)
				cb_setRequiredImageWidth_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_SetRequiredImageWidth_I);
			return cb_setRequiredImageWidth_I;
		}
		
		static IntPtr n_SetRequiredImageWidth_I (IntPtr jnienv, IntPtr native__this, int requiredImageWidth)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Miratro.ImageLoaderLib.ImageRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SetRequiredImageWidth (requiredImageWidth));
		}
#pragma warning restore 0169
		
		// Int width goes to Java as given, with no clamp for 0 or negative values.
		[Register ("setRequiredImageWidth", "(I)Lcom/miratro/imageloader/ImageRequest;", "GetSetRequiredImageWidth_IHandler")]
		public virtual unsafe global::Miratro.ImageLoaderLib.ImageRequest SetRequiredImageWidth (int requiredImageWidth)
		{
			const string __id = "setRequiredImageWidth.(I)Lcom/miratro/imageloader/ImageRequest;";
			
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (requiredImageWidth);
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Miratro.ImageLoaderLib.ImageRequest> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}
		
		static Delegate cb_setRotationTransition_II;
#pragma warning disable 0169
		static Delegate GetSetRotationTransition_IIHandler ()
		{
			if (cb_setRotationTransition_II == null)
				cb_setRotationTransition_II = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int, IntPtr>) n_SetRotationTransition_II);
			return cb_setRotationTransition_II;
		}
		
		static IntPtr n_SetRotationTransition_II (IntPtr jnienv, IntPtr native__this, int from, int to)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Miratro.ImageLoaderLib.ImageRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SetRotationTransition (from, to));
		}
#pragma warning restore 0169
		
		// (II) takes two ints, so SetRotationTransition(0, 90) picks this overload rather than a
		// float one.
		[Register ("setRotationTransition", "(II)Lcom/miratro/imageloader/ImageRequest;", "GetSetRotationTransition_IIHandler")]
		public virtual unsafe global::Miratro.ImageLoaderLib.ImageRequest SetRotationTransition (int from, int to)
		{
			const string __id = "setRotationTransition.(II)Lcom/miratro/imageloader/ImageRequest;";
			
			var __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (from);
			__args [1] = new JniArgumentValue (to);
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Miratro.ImageLoaderLib.ImageRequest> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}
		
		static Delegate cb_setRotationTransition_IIJ;
#pragma warning disable 0169
		static Delegate GetSetRotationTransition_IIJHandler ()
		{
			if (cb_setRotationTransition_IIJ == null)
				cb_setRotationTransition_IIJ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int, long, IntPtr>) n_SetRotationTransition_IIJ);
			return cb_setRotationTransition_IIJ;
		}
		
		static IntPtr n_SetRotationTransition_IIJ (IntPtr jnienv, IntPtr native__this, int from, int to, long duration)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Miratro.ImageLoaderLib.ImageRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SetRotationTransition (from, to, duration));
		}
#pragma warning restore 0169
		
		// (IIJ): two ints, then a long duration. SetRotationTransition(0, 90, 500) resolves here,
		// with 500 widened to long.
		[Register ("setRotationTransition", "(IIJ)Lcom/miratro/imageloader/ImageRequest;", "GetSetRotationTransition_IIJHandler")]
		public virtual unsafe global::Miratro.ImageLoaderLib.ImageRequest SetRotationTransition (int from, int to, long duration)
		{
			const string __id = "setRotationTransition.(IIJ)Lcom/miratro/imageloader/ImageRequest;";
			
			var __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue (from);
			__args [1] = new JniArgumentValue (to);
			__args [2] = new JniArgumentValue (duration);
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Miratro.ImageLoaderLib.ImageRequest> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}
		
		static Delegate cb_setScaleTransition_FF;
#pragma warning disable 0169
		static Delegate GetSetScaleTransition_FFHandler ()
		{
			if (cb_setScaleTransition_FF == null)
				cb_setScaleTransition_FF = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, float, float, IntPtr>) n_SetScaleTransition_FF);
			return cb_setScaleTransition_FF;
		}
		
		static IntPtr n_SetScaleTransition_FF (IntPtr jnienv, IntPtr native__this, float from, float to)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Miratro.ImageLoaderLib.ImageRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SetScaleTransition (from, to));
		}
#pragma warning restore 0169
		
		// (FF) takes two floats. SetScaleTransition(1, 2) compiles with int literals, which
		// convert implicitly to 1.0f and 2.0f.
		[Register ("setScaleTransition", "(FF)Lcom/miratro/imageloader/ImageRequest;", "GetSetScaleTransition_FFHandler")]
		public virtual unsafe global::Miratro.ImageLoaderLib.ImageRequest SetScaleTransition (float from, float to)
		{
			const string __id = "setScaleTransition.(FF)Lcom/miratro/imageloader/ImageRequest;";
			
			var __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (from);
			__args [1] = new JniArgumentValue (to);
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Miratro.ImageLoaderLib.ImageRequest> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}
		
		static Delegate cb_setScaleTransition_FFJ;
#pragma warning disable 0169
		static Delegate GetSetScaleTransition_FFJHandler ()
		{
			if (cb_setScaleTransition_FFJ == null)
				cb_setScaleTransition_FFJ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, float, float, long, IntPtr>) n_SetScaleTransition_FFJ);
			return cb_setScaleTransition_FFJ;
		}
		
		static IntPtr n_SetScaleTransition_FFJ (IntPtr jnienv, IntPtr native__this, float from, float to, long duration)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Miratro.ImageLoaderLib.ImageRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SetScaleTransition (from, to, duration));
		}
#pragma warning restore 0169
		
		// (FFJ): two floats and a long duration, placed at indexes 0, 1 and 2.
		[Register ("setScaleTransition", "(FFJ)Lcom/miratro/imageloader/ImageRequest;", "GetSetScaleTransition_FFJHandler")]
		public virtual unsafe global::Miratro.ImageLoaderLib.ImageRequest SetScaleTransition (float from, float to, long duration)
		{
			const string __id = "setScaleTransition.(FFJ)Lcom/miratro/imageloader/ImageRequest;";
			
			var __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue (from);
			__args [1] = new JniArgumentValue (to);
			__args [2] = new JniArgumentValue (duration);
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Miratro.ImageLoaderLib.ImageRequest> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}
		
		static Delegate cb_setShowStubOnError_Z;
#pragma warning disable 0169
		static Delegate GetSetShowStubOnError_ZHandler ()
		{
			if (cb_setShowStubOnError_Z == null)
				cb_setShowStubOnError_Z = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool, IntPtr>) n_SetShowStubOnError_Z);
			return cb_setShowStubOnError_Z;
		}
		
		static IntPtr n_SetShowStubOnError_Z (IntPtr jnienv, IntPtr native__this, bool showStubOnError)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Miratro.ImageLoaderLib.ImageRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SetShowStubOnError (showStubOnError));
		}
#pragma warning restore 0169
		
		// Java-setter route for the showStubOnError field.
		[Register ("setShowStubOnError", "(Z)Lcom/miratro/imageloader/ImageRequest;", "GetSetShowStubOnError_ZHandler")]
		public virtual unsafe global::Miratro.ImageLoaderLib.ImageRequest SetShowStubOnError (bool showStubOnError)
		{
			const string __id = "setShowStubOnError.(Z)Lcom/miratro/imageloader/ImageRequest;";
			
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (showStubOnError);
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Miratro.ImageLoaderLib.ImageRequest> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}
		
		static Delegate cb_setShowStubOnExecute_Z;
#pragma warning disable 0169
		static Delegate GetSetShowStubOnExecute_ZHandler ()
		{
			if (cb_setShowStubOnExecute_Z == null)
				cb_setShowStubOnExecute_Z = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool, IntPtr>) n_SetShowStubOnExecute_Z);
			return cb_setShowStubOnExecute_Z;
		}
		
		static IntPtr n_SetShowStubOnExecute_Z (IntPtr jnienv, IntPtr native__this, bool showStubOnExecute)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Miratro.ImageLoaderLib.ImageRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SetShowStubOnExecute (showStubOnExecute));
		}
#pragma warning restore 0169
		
		// Java-setter route for the showStubOnExecute field.
		[Register ("setShowStubOnExecute", "(Z)Lcom/miratro/imageloader/ImageRequest;", "GetSetShowStubOnExecute_ZHandler")]
		public virtual unsafe global::Miratro.ImageLoaderLib.ImageRequest SetShowStubOnExecute (bool showStubOnExecute)
		{
			const string __id = "setShowStubOnExecute.(Z)Lcom/miratro/imageloader/ImageRequest;";
			
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (showStubOnExecute);
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Miratro.ImageLoaderLib.ImageRequest> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}
		
		static Delegate cb_setSuccessCallback_Lcom_miratro_imageloader_ImageRequest_ImageSuccessCallback_;
#pragma warning disable 0169
		static Delegate GetSetSuccessCallback_Lcom_miratro_imageloader_ImageRequest_ImageSuccessCallback_Handler ()
		{
			if (cb_setSuccessCallback_Lcom_miratro_imageloader_ImageRequest_ImageSuccessCallback_ == null)
				cb_setSuccessCallback_Lcom_miratro_imageloader_ImageRequest_ImageSuccessCallback_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetSuccessCallback_Lcom_miratro_imageloader_ImageRequest_ImageSuccessCallback_);
			return cb_setSuccessCallback_Lcom_miratro_imageloader_ImageRequest_ImageSuccessCallback_;
		}
		
		static IntPtr n_SetSuccessCallback_Lcom_miratro_imageloader_ImageRequest_ImageSuccessCallback_ (IntPtr jnienv, IntPtr native__this, IntPtr native_successCallback)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Miratro.ImageLoaderLib.ImageRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var __successCallback = global::Java.Lang.Object.GetObject<global::Miratro.ImageLoaderLib.ImageRequest.IImageSuccessCallback> (native_successCallback, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SetSuccessCallback (__successCallback));
		}
#pragma warning restore 0169
		
		// Passes the success callback's handle. Implementations written in Java are later read
		// back through IImageSuccessCallbackInvoker.
		[Register ("setSuccessCallback", "(Lcom/miratro/imageloader/ImageRequest$ImageSuccessCallback;)Lcom/miratro/imageloader/ImageRequest;", "GetSetSuccessCallback_Lcom_miratro_imageloader_ImageRequest_ImageSuccessCallback_Handler")]
		public virtual unsafe global::Miratro.ImageLoaderLib.ImageRequest SetSuccessCallback (global::Miratro.ImageLoaderLib.ImageRequest.IImageSuccessCallback successCallback)
		{
			const string __id = "setSuccessCallback.(Lcom/miratro/imageloader/ImageRequest$ImageSuccessCallback;)Lcom/miratro/imageloader/ImageRequest;";
			
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (successCallback == null ? IntPtr.Zero : ((global::Java.Lang.Object) successCallback).Handle);
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Miratro.ImageLoaderLib.ImageRequest> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (successCallback);
			}
		}
		
		static Delegate cb_setTagRequestPreventionEnabled_Z;
#pragma warning disable 0169
		static Delegate GetSetTagRequestPreventionEnabled_ZHandler ()
		{
			if (cb_setTagRequestPreventionEnabled_Z == null)
				cb_setTagRequestPreventionEnabled_Z = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool, IntPtr>) n_SetTagRequestPreventionEnabled_Z);
			return cb_setTagRequestPreventionEnabled_Z;
		}
		
		static IntPtr n_SetTagRequestPreventionEnabled_Z (IntPtr jnienv, IntPtr native__this, bool tagRequestPreventionEnabled)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Miratro.ImageLoaderLib.ImageRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SetTagRequestPreventionEnabled (tagRequestPreventionEnabled));
		}
#pragma warning restore 0169
		
		// Java-setter route for tagRequestPreventionEnabled, passed by value.
		[Register ("setTagRequestPreventionEnabled", "(Z)Lcom/miratro/imageloader/ImageRequest;", "GetSetTagRequestPreventionEnabled_ZHandler")]
		public virtual unsafe global::Miratro.ImageLoaderLib.ImageRequest SetTagRequestPreventionEnabled (bool tagRequestPreventionEnabled)
		{
			const string __id = "setTagRequestPreventionEnabled.(Z)Lcom/miratro/imageloader/ImageRequest;";
			
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (tagRequestPreventionEnabled);
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Miratro.ImageLoaderLib.ImageRequest> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}
		
		static Delegate cb_setTargetAsset_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetTargetAsset_Ljava_lang_String_Handler ()
		{
			if (cb_setTargetAsset_Ljava_lang_String_ == null)
				cb_setTargetAsset_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetTargetAsset_Ljava_lang_String_);
			return cb_setTargetAsset_Ljava_lang_String_;
		}
		
		static IntPtr n_SetTargetAsset_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_targetAssetUrl)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Miratro.ImageLoaderLib.ImageRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var __targetAssetUrl = JNIEnv.GetString (native_targetAssetUrl, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SetTargetAsset (__targetAssetUrl));
		}
#pragma warning restore 0169
		
		// The asset path becomes a local Java string reference that is deleted in finally.
		[Register ("setTargetAsset", "(Ljava/lang/String;)Lcom/miratro/imageloader/ImageRequest;", "GetSetTargetAsset_Ljava_lang_String_Handler")]
		public virtual unsafe global::Miratro.ImageLoaderLib.ImageRequest SetTargetAsset (string targetAssetUrl)
		{
			const string __id = "setTargetAsset.(Ljava/lang/String;)Lcom/miratro/imageloader/ImageRequest;";
			
			IntPtr native_targetAssetUrl = JNIEnv.NewString (targetAssetUrl);
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (native_targetAssetUrl);
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Miratro.ImageLoaderLib.ImageRequest> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_targetAssetUrl);
			}
		}
		
		static Delegate cb_setTargetDrawable_I;
#pragma warning disable 0169
		static Delegate GetSetTargetDrawable_IHandler ()
		{
			if (cb_setTargetDrawable_I == null)
				cb_setTargetDrawable_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_SetTargetDrawable_I);
			return cb_setTargetDrawable_I;
		}
		
		static IntPtr n_SetTargetDrawable_I (IntPtr jnienv, IntPtr native__this, int drawableResourceId)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Miratro.ImageLoaderLib.ImageRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SetTargetDrawable (drawableResourceId));
		}
#pragma warning restore 0169
		
		// The drawable resource id is a plain int, forwarded unchecked.
		[Register ("setTargetDrawable", "(I)Lcom/miratro/imageloader/ImageRequest;", "GetSetTargetDrawable_IHandler")]
		public virtual unsafe global::Miratro.ImageLoaderLib.ImageRequest SetTargetDrawable (int drawableResourceId)
		{
			const string __id = "setTargetDrawable.(I)Lcom/miratro/imageloader/ImageRequest;";
			
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (drawableResourceId);
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Miratro.ImageLoaderLib.ImageRequest> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}
		
		static Delegate cb_setTargetFile_Ljava_io_File_;
#pragma warning disable 0169
		static Delegate GetSetTargetFile_Ljava_io_File_Handler ()
		{
			if (cb_setTargetFile_Ljava_io_File_ == null)
				cb_setTargetFile_Ljava_io_File_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetTargetFile_Ljava_io_File_);
			return cb_setTargetFile_Ljava_io_File_;
		}
		
		static IntPtr n_SetTargetFile_Ljava_io_File_ (IntPtr jnienv, IntPtr native__this, IntPtr native_file)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Miratro.ImageLoaderLib.ImageRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var __file = global::Java.Lang.Object.GetObject<global::Java.IO.File> (native_file, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SetTargetFile (__file));
		}
#pragma warning restore 0169
		
		// File overload of SetTargetFile. A call with a bare null literal does not compile,
		// because it matches both this overload and the string overload, so the null must be
		// typed.
		[Register ("setTargetFile", "(Ljava/io/File;)Lcom/miratro/imageloader/ImageRequest;", "GetSetTargetFile_Ljava_io_File_Handler")]
		public virtual unsafe global::Miratro.ImageLoaderLib.ImageRequest SetTargetFile (global::Java.IO.File file)
		{
			const string __id = "setTargetFile.(Ljava/io/File;)Lcom/miratro/imageloader/ImageRequest;";
			
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (file == null ? IntPtr.Zero : ((global::Java.Lang.Object) file).Handle);
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Miratro.ImageLoaderLib.ImageRequest> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (file);
			}
		}
		
		static Delegate cb_setTargetFile_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetTargetFile_Ljava_lang_String_Handler ()
		{
			if (cb_setTargetFile_Ljava_lang_String_ == null)
				cb_setTargetFile_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetTargetFile_Ljava_lang_String_);
			return cb_setTargetFile_Ljava_lang_String_;
		}
		
		static IntPtr n_SetTargetFile_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_file)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Miratro.ImageLoaderLib.ImageRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var __file = JNIEnv.GetString (native_file, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SetTargetFile (__file));
		}
#pragma warning restore 0169
		
		// String overload. NewString makes a local reference that is freed in finally.
		[Register ("setTargetFile", "(Ljava/lang/String;)Lcom/miratro/imageloader/ImageRequest;", "GetSetTargetFile_Ljava_lang_String_Handler")]
		public virtual unsafe global::Miratro.ImageLoaderLib.ImageRequest SetTargetFile (string file)
		{
			const string __id = "setTargetFile.(Ljava/lang/String;)Lcom/miratro/imageloader/ImageRequest;";
			
			IntPtr native_file = JNIEnv.NewString (file);
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (native_file);
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Miratro.ImageLoaderLib.ImageRequest> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_file);
			}
		}
		
		static Delegate cb_setTargetResource_I;
#pragma warning disable 0169
		static Delegate GetSetTargetResource_IHandler ()
		{
			if (cb_setTargetResource_I == null)
				cb_setTargetResource_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_SetTargetResource_I);
			return cb_setTargetResource_I;
		}
		
		static IntPtr n_SetTargetResource_I (IntPtr jnienv, IntPtr native__this, int targetResourceId)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Miratro.ImageLoaderLib.ImageRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SetTargetResource (targetResourceId));
		}
#pragma warning restore 0169
		
		// Single-int overload. The two-argument form also passes an ImageType.
		[Register ("setTargetResource", "(I)Lcom/miratro/imageloader/ImageRequest;", "GetSetTargetResource_IHandler")]
		public virtual unsafe global::Miratro.ImageLoaderLib.ImageRequest SetTargetResource (int targetResourceId)
		{
			const string __id = "setTargetResource.(I)Lcom/miratro/imageloader/ImageRequest;";
			
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (targetResourceId);
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Miratro.ImageLoaderLib.ImageRequest> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}
		
		static Delegate cb_setTargetResource_ILcom_miratro_imageloader_ImageUtils_ImageType_;
#pragma warning disable 0169
		static Delegate GetSetTargetResource_ILcom_miratro_imageloader_ImageUtils_ImageType_Handler ()
		{
			if (cb_setTargetResource_ILcom_miratro_imageloader_ImageUtils_ImageType_ == null)
				cb_setTargetResource_ILcom_miratro_imageloader_ImageUtils_ImageType_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr, IntPtr>) n_SetTargetResource_ILcom_miratro_imageloader_ImageUtils_ImageType_);
			return cb_setTargetResource_ILcom_miratro_imageloader_ImageUtils_ImageType_;
		}
		
		static IntPtr n_SetTargetResource_ILcom_miratro_imageloader_ImageUtils_ImageType_ (IntPtr jnienv, IntPtr native__this, int targetResourceId, IntPtr native_type)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Miratro.ImageLoaderLib.ImageRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var __type = global::Java.Lang.Object.GetObject<global::Miratro.ImageLoaderLib.ImageUtils.ImageType> (native_type, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SetTargetResource (targetResourceId, __type));
		}
#pragma warning restore 0169
		
		// (ILcom/miratro/imageloader/ImageUtils$ImageType;): the int id at index 0, the ImageType
		// handle at index 1. A null type is sent as a null reference.
		[Register ("setTargetResource", "(ILcom/miratro/imageloader/ImageUtils$ImageType;)Lcom/miratro/imageloader/ImageRequest;", "GetSetTargetResource_ILcom_miratro_imageloader_ImageUtils_ImageType_Handler")]
		public virtual unsafe global::Miratro.ImageLoaderLib.ImageRequest SetTargetResource (int targetResourceId, global::Miratro.ImageLoaderLib.ImageUtils.ImageType type)
		{
			const string __id = "setTargetResource.(ILcom/miratro/imageloader/ImageUtils$ImageType;)Lcom/miratro/imageloader/ImageRequest;";
			
			var __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (targetResourceId);
			__args [1] = new JniArgumentValue (type == null ? IntPtr.Zero : ((global::Java.Lang.Object) type).Handle);
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Miratro.ImageLoaderLib.ImageRequest> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (type);
			}
		}
		
		static Delegate cb_setTargetUrl_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetTargetUrl_Ljava_lang_String_Handler ()
		{
			if (cb_setTargetUrl_Ljava_lang_String_ == null)
				cb_setTargetUrl_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetTargetUrl_Ljava_lang_String_);
			return cb_setTargetUrl_Ljava_lang_String_;
		}
		
		static IntPtr n_SetTargetUrl_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_targetUrl)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Miratro.ImageLoaderLib.ImageRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var __targetUrl = JNIEnv.GetString (native_targetUrl, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SetTargetUrl (__targetUrl));
		}
#pragma warning restore 0169
		
		// The URL becomes a Java string for the duration of the call only. The field property
		// MTargetUrl is the direct field route.
		[Register ("setTargetUrl", "(Ljava/lang/String;)Lcom/miratro/imageloader/ImageRequest;", "GetSetTargetUrl_Ljava_lang_String_Handler")]
		public virtual unsafe global::Miratro.ImageLoaderLib.ImageRequest SetTargetUrl (string targetUrl)
		{
			const string __id = "setTargetUrl.(Ljava/lang/String;)Lcom/miratro/imageloader/ImageRequest;";
			
			IntPtr native_targetUrl = JNIEnv.NewString (targetUrl);
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (native_targetUrl);
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Miratro.ImageLoaderLib.ImageRequest> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_targetUrl);
			}
		}
		
		static Delegate cb_setTargetView_Landroid_view_View_;
#pragma warning disable 0169
		static Delegate GetSetTargetView_Landroid_view_View_Handler ()
		{
			if (cb_setTargetView_Landroid_view_View_ == null)
				cb_setTargetView_Landroid_view_View_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetTargetView_Landroid_view_View_);
			return cb_setTargetView_Landroid_view_View_;
		}
		
		static IntPtr n_SetTargetView_Landroid_view_View_ (IntPtr jnienv, IntPtr native__this, IntPtr native_targetView)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Miratro.ImageLoaderLib.ImageRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var __targetView = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_targetView, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SetTargetView (__targetView));
		}
#pragma warning restore 0169
		
		// The view is typed Java.Lang.Object because of the erased type variable V. It gets its
		// own local reference, deleted in finally, and Java still expects an android.view.View.
		[Register ("setTargetView", "(Landroid/view/View;)Lcom/miratro/imageloader/ImageRequest;", "GetSetTargetView_Landroid_view_View_Handler")]
		public virtual unsafe global::Miratro.ImageLoaderLib.ImageRequest SetTargetView (global::Java.Lang.Object targetView)
		{
			const string __id = "setTargetView.(Landroid/view/View;)Lcom/miratro/imageloader/ImageRequest;";
			
			IntPtr native_targetView = JNIEnv.ToLocalJniHandle (targetView);
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (native_targetView);
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Miratro.ImageLoaderLib.ImageRequest> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_targetView);
				GC.KeepAlive (targetView);
			}
		}
		
		static Delegate cb_setTransitionOnSuccessEnabled_Z;
#pragma warning disable 0169
		static Delegate GetSetTransitionOnSuccessEnabled_ZHandler ()
		{
			if (cb_setTransitionOnSuccessEnabled_Z == null)
				cb_setTransitionOnSuccessEnabled_Z = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool, IntPtr>) n_SetTransitionOnSuccessEnabled_Z);
			return cb_setTransitionOnSuccessEnabled_Z;
		}
		
		static IntPtr n_SetTransitionOnSuccessEnabled_Z (IntPtr jnienv, IntPtr native__this, bool transitionOnSuccessEnabled)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Miratro.ImageLoaderLib.ImageRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SetTransitionOnSuccessEnabled (transitionOnSuccessEnabled));
		}
#pragma warning restore 0169
		
		// Boolean setter for transitionOnSuccessEnabled, passed by value.
		[Register ("setTransitionOnSuccessEnabled", "(Z)Lcom/miratro/imageloader/ImageRequest;", "GetSetTransitionOnSuccessEnabled_ZHandler")]
		public virtual unsafe global::Miratro.ImageLoaderLib.ImageRequest SetTransitionOnSuccessEnabled (bool transitionOnSuccessEnabled)
		{
			const string __id = "setTransitionOnSuccessEnabled.(Z)Lcom/miratro/imageloader/ImageRequest;";
			
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (transitionOnSuccessEnabled);
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Miratro.ImageLoaderLib.ImageRequest> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}
		
		static Delegate cb_setTranslateTransition_FFFFJ;
#pragma warning disable 0169
		static Delegate GetSetTranslateTransition_FFFFJHandler ()
		{
			if (cb_setTranslateTransition_FFFFJ == null)
				cb_setTranslateTransition_FFFFJ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, float, float, float, float, long, IntPtr>) n_SetTranslateTransition_FFFFJ);
			return cb_setTranslateTransition_FFFFJ;
		}
		
		static IntPtr n_SetTranslateTransition_FFFFJ (IntPtr jnienv, IntPtr native__this, float fromX, float fromY, float toX, float toY, long duration)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Miratro.ImageLoaderLib.ImageRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SetTranslateTransition (fromX, fromY, toX, toY, duration));
		}
#pragma warning restore 0169
		
		// (FFFFJ): fromX, fromY, toX, toY, then duration, in that fixed order at indexes 0 to 4.
		// The floats are all the same type, so a mix-up at a call site still compiles.
		[Register ("setTranslateTransition", "(FFFFJ)Lcom/miratro/imageloader/ImageRequest;", "GetSetTranslateTransition_FFFFJHandler")]
		public virtual unsafe global::Miratro.ImageLoaderLib.ImageRequest SetTranslateTransition (float fromX, float fromY, float toX, float toY, long duration)
		{
			const string __id = "setTranslateTransition.(FFFFJ)Lcom/miratro/imageloader/ImageRequest;";
			
			var __args = stackalloc JniArgumentValue [5];
			__args [0] = new JniArgumentValue (fromX);
			__args [1] = new JniArgumentValue (fromY);
			__args [2] = new JniArgumentValue (toX);
			__args [3] = new JniArgumentValue (toY);
			__args [4] = new JniArgumentValue (duration);
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Miratro.ImageLoaderLib.ImageRequest> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}
		
		static Delegate cb_setTranslateTransition_FFJ;
#pragma warning disable 0169
		static Delegate GetSetTranslateTransition_FFJHandler ()
		{
			if (cb_setTranslateTransition_FFJ == null)
				cb_setTranslateTransition_FFJ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, float, float, long, IntPtr>) n_SetTranslateTransition_FFJ);
			return cb_setTranslateTransition_FFJ;
		}
		
		static IntPtr n_SetTranslateTransition_FFJ (IntPtr jnienv, IntPtr native__this, float fromX, float fromY, long duration)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Miratro.ImageLoaderLib.ImageRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SetTranslateTransition (fromX, fromY, duration));
		}
#pragma warning restore 0169
		
		// Three-argument overload (FFJ) with only the start point. SetTranslateTransition(0f, 0f,
		// 300) resolves here.
		[Register ("setTranslateTransition", "(FFJ)Lcom/miratro/imageloader/ImageRequest;", "GetSetTranslateTransition_FFJHandler")]
		public virtual unsafe global::Miratro.ImageLoaderLib.ImageRequest SetTranslateTransition (float fromX, float fromY, long duration)
		{
			const string __id = "setTranslateTransition.(FFJ)Lcom/miratro/imageloader/ImageRequest;";
			
			var __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue (fromX);
			__args [1] = new JniArgumentValue (fromY);
			__args [2] = new JniArgumentValue (duration);
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Miratro.ImageLoaderLib.ImageRequest> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}
		
		static Delegate cb_setTranslateTransition_arrayFarrayFJ;
#pragma warning disable 0169
		static Delegate GetSetTranslateTransition_arrayFarrayFJHandler ()
		{
			if (cb_setTranslateTransition_arrayFarrayFJ == null)
				cb_setTranslateTransition_arrayFarrayFJ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, long, IntPtr>) n_SetTranslateTransition_arrayFarrayFJ);
			return cb_setTranslateTransition_arrayFarrayFJ;
		}
		
		// Copies each Java float array into a new managed array, calls the managed override, then
		// copies the managed contents back. Any change the override makes to the arrays is then
		// seen by the Java caller.
		static IntPtr n_SetTranslateTransition_arrayFarrayFJ (IntPtr jnienv, IntPtr native__this, IntPtr native_from, IntPtr native_to, long duration)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Miratro.ImageLoaderLib.ImageRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var __from = (float[]) JNIEnv.GetArray (native_from, JniHandleOwnership.DoNotTransfer, typeof (float));
			var __to = (float[]) JNIEnv.GetArray (native_to, JniHandleOwnership.DoNotTransfer, typeof (float));
			var __ret = JNIEnv.ToLocalJniHandle (__this.SetTranslateTransition (__from, __to, duration));
			// A null Java array comes through as a null managed array, and nothing is copied back
			// for it.
			if (__from != null)
				JNIEnv.CopyArray (__from, native_from);
			if (__to != null)
				JNIEnv.CopyArray (__to, native_to);
			return __ret;
		}
#pragma warning restore 0169
		
		// ([F[FJ): two float arrays and a duration. NewArray puts each managed array into a new
		// Java float[]; for from = {0f, 10f} Java receives a two-element array.
		[Register ("setTranslateTransition", "([F[FJ)Lcom/miratro/imageloader/ImageRequest;", "GetSetTranslateTransition_arrayFarrayFJHandler")]
		public virtual unsafe global::Miratro.ImageLoaderLib.ImageRequest SetTranslateTransition (float[] from, float[] to, long duration)
		{
			const string __id = "setTranslateTransition.([F[FJ)Lcom/miratro/imageloader/ImageRequest;";
			
			IntPtr native_from = JNIEnv.NewArray (from);
			IntPtr native_to = JNIEnv.NewArray (to);
			var __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue (native_from);
			__args [1] = new JniArgumentValue (native_to);
			__args [2] = new JniArgumentValue (duration);
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Miratro.ImageLoaderLib.ImageRequest> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// After the call, changes Java made to the array are copied back into the managed
				// array, and the local reference is freed. This happens only for a non-null array,
				// since a null array has no Java counterpart.
				if (from != null) {
					JNIEnv.CopyArray (native_from, from);
					JNIEnv.DeleteLocalRef (native_from);
				}
				if (to != null) {
					JNIEnv.CopyArray (native_to, to);
					JNIEnv.DeleteLocalRef (native_to);
				}
				GC.KeepAlive (from);
				GC.KeepAlive (to);
			}
		}
		
		static Delegate cb_setTriggerSuccessForValidViewsOnly_Z;
#pragma warning disable 0169
		static Delegate GetSetTriggerSuccessForValidViewsOnly_ZHandler ()
		{
			if (cb_setTriggerSuccessForValidViewsOnly_Z == null)
				cb_setTriggerSuccessForValidViewsOnly_Z = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool, IntPtr>) n_SetTriggerSuccessForValidViewsOnly_Z);
			return cb_setTriggerSuccessForValidViewsOnly_Z;
		}
		
		static IntPtr n_SetTriggerSuccessForValidViewsOnly_Z (IntPtr jnienv, IntPtr native__this, bool triggerSuccessForValidViewsOnly)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Miratro.ImageLoaderLib.ImageRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SetTriggerSuccessForValidViewsOnly (triggerSuccessForValidViewsOnly));
		}
#pragma warning restore 0169
		
		// Last setter: the boolean goes by value to setTriggerSuccessForValidViewsOnly.
		[Register ("setTriggerSuccessForValidViewsOnly", "(Z)Lcom/miratro/imageloader/ImageRequest;", "GetSetTriggerSuccessForValidViewsOnly_ZHandler")]
		public virtual unsafe global::Miratro.ImageLoaderLib.ImageRequest SetTriggerSuccessForValidViewsOnly (bool triggerSuccessForValidViewsOnly)
		{
			const string __id = "setTriggerSuccessForValidViewsOnly.(Z)Lcom/miratro/imageloader/ImageRequest;";
			
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (triggerSuccessForValidViewsOnly);
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Miratro.ImageLoaderLib.ImageRequest> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}
		
		// Ties this managed type to the Java class com/miratro/imageloader/ImageRequest. Every
		// __id in the class resolves against that name, so the two must change together.
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/miratro/imageloader/ImageRequest", typeof (global::Miratro.ImageLoaderLib.ImageRequest));
		
		// Managed wrapper used when a Java object implementing ImageErrorCallback reaches C#
		// without a managed peer. The interface's Register attribute names this type as its
		// invoker.
		[global::Android.Runtime.RegisterAttribute ("com/miratro/imageloader/ImageRequest$ImageErrorCallback", DoNotGenerateAcw=true)]
		internal class IImageErrorCallbackInvoker : global::Java.Lang.Object, global::Miratro.ImageLoaderLib.ImageRequest.IImageErrorCallback {
			
			/// <summary>
			/// Global reference to the wrapped object's own runtime class. The ImageErrorCallback
			/// interface itself is reached through java_class_ref.
			/// </summary>
			IntPtr class_ref;
			
			/// <summary>
			/// Class handle of the interface, used by Validate to test the incoming object.
			/// </summary>
			static IntPtr java_class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Reports the wrapped object's concrete class, held in class_ref, rather than the
			/// interface class.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Returns the managed view of a handle as IImageErrorCallback, reusing a peer when one
			/// exists.
			/// </summary>
			public static new global::Miratro.ImageLoaderLib.ImageRequest.IImageErrorCallback GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<global::Miratro.ImageLoaderLib.ImageRequest.IImageErrorCallback> (handle, transfer);
			}

			/// <summary>
			/// Rejects handles whose object does not implement the interface, and names the actual
			/// class in the InvalidCastException message. It runs before the base constructor takes
			/// the handle.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.miratro.imageloader.ImageRequest.ImageErrorCallback"));
				return handle;
			}

			/// <summary>
			/// Deletes the class global reference once and zeroes it, so a second Dispose does not
			/// delete it again. Then it lets the base release the object handle.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			/// <summary>
			/// Takes the object's class as a short-lived local reference and keeps a global copy in
			/// class_ref, because a local reference would not stay valid after the current JNI
			/// frame ends.
			/// </summary>
			public IImageErrorCallbackInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			static Delegate cb_onImageLoadingFailure_Lcom_miratro_imageloader_ImageRequest_Ljava_lang_Throwable_;
#pragma warning disable 0169
			static Delegate GetOnImageLoadingFailure_Lcom_miratro_imageloader_ImageRequest_Ljava_lang_Throwable_Handler ()
			{
				if (cb_onImageLoadingFailure_Lcom_miratro_imageloader_ImageRequest_Ljava_lang_Throwable_ == null)
					cb_onImageLoadingFailure_Lcom_miratro_imageloader_ImageRequest_Ljava_lang_Throwable_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_OnImageLoadingFailure_Lcom_miratro_imageloader_ImageRequest_Ljava_lang_Throwable_);
				return cb_onImageLoadingFailure_Lcom_miratro_imageloader_ImageRequest_Ljava_lang_Throwable_;
			}

			/// <summary>
			/// Lets Java call a managed IImageErrorCallback: both arguments are wrapped without
			/// taking ownership and passed to OnImageLoadingFailure.
			/// </summary>
			static void n_OnImageLoadingFailure_Lcom_miratro_imageloader_ImageRequest_Ljava_lang_Throwable_ (IntPtr jnienv, IntPtr native__this, IntPtr native_request, IntPtr native_e)
			{
				global::Miratro.ImageLoaderLib.ImageRequest.IImageErrorCallback __this = global::Java.Lang.Object.GetObject<global::Miratro.ImageLoaderLib.ImageRequest.IImageErrorCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Miratro.ImageLoaderLib.ImageRequest request = global::Java.Lang.Object.GetObject<global::Miratro.ImageLoaderLib.ImageRequest> (native_request, JniHandleOwnership.DoNotTransfer);
				global::Java.Lang.Throwable e = global::Java.Lang.Object.GetObject<global::Java.Lang.Throwable> (native_e, JniHandleOwnership.DoNotTransfer);
				__this.OnImageLoadingFailure (request, e);
			}
#pragma warning restore 0169

			/// <summary>
			/// Per-instance cache of the JNI method id, looked up on the first call only.
			/// </summary>
			IntPtr id_onImageLoadingFailure_Lcom_miratro_imageloader_ImageRequest_Ljava_lang_Throwable_;
			public unsafe void OnImageLoadingFailure (global::Miratro.ImageLoaderLib.ImageRequest request, global::Java.Lang.Throwable e)
			{
				// The method id is resolved against the object's concrete class in class_ref. A
				// zero value means the lookup has not run yet.
				if (id_onImageLoadingFailure_Lcom_miratro_imageloader_ImageRequest_Ljava_lang_Throwable_ == IntPtr.Zero)
					id_onImageLoadingFailure_Lcom_miratro_imageloader_ImageRequest_Ljava_lang_Throwable_ = JNIEnv.GetMethodID (class_ref, "onImageLoadingFailure", "(Lcom/miratro/imageloader/ImageRequest;Ljava/lang/Throwable;)V");
				// JValue slots hold the request and throwable handles. Null arguments become null
				// Java references.
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (request == null ? IntPtr.Zero : ((global::Java.Lang.Object) request).Handle);
				__args [1] = new JValue (e == null ? IntPtr.Zero : ((global::Java.Lang.Object) e).Handle);
				// Calls onImageLoadingFailure on the wrapped Java object. It returns nothing, so
				// there is no result to wrap.
				JNIEnv.CallVoidMethod (Handle, id_onImageLoadingFailure_Lcom_miratro_imageloader_ImageRequest_Ljava_lang_Throwable_, __args);
			}

			/// <summary>
			/// Member table for the callback interface class, separate from the one for
			/// ImageRequest itself.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/miratro/imageloader/ImageRequest$ImageErrorCallback", typeof (global::Miratro.ImageLoaderLib.ImageRequest.IImageErrorCallbackInvoker));
		}

		// Invoker for Java objects implementing ImageSuccessCallback. It has the same layout as
		// the error callback invoker, but a different method and signature.
		[global::Android.Runtime.RegisterAttribute ("com/miratro/imageloader/ImageRequest$ImageSuccessCallback", DoNotGenerateAcw=true)]
		internal class IImageSuccessCallbackInvoker : global::Java.Lang.Object, global::Miratro.ImageLoaderLib.ImageRequest.IImageSuccessCallback {
			
			IntPtr class_ref;
			
			/// <summary>
			/// Interface class handle that Validate uses for the instance check.
			/// </summary>
			static IntPtr java_class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			public static new global::Miratro.ImageLoaderLib.ImageRequest.IImageSuccessCallback GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<global::Miratro.ImageLoaderLib.ImageRequest.IImageSuccessCallback> (handle, transfer);
			}

			/// <summary>
			/// Throws InvalidCastException when the object is not an ImageSuccessCallback, before
			/// the base class stores the handle.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.miratro.imageloader.ImageRequest.ImageSuccessCallback"));
				return handle;
			}

			/// <summary>
			/// Releases the class global reference exactly once by zeroing the field after
			/// deletion.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			/// <summary>
			/// Turns the object's class into a global reference kept for later method-id lookups,
			/// and deletes the temporary local reference.
			/// </summary>
			public IImageSuccessCallbackInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				IntPtr /* java.lang.Class */ local_ref = JNIEnv.GetObjectClass (Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			static Delegate cb_onImageReady_Lcom_miratro_imageloader_ImageRequest_Landroid_graphics_drawable_Drawable_;
#pragma warning disable 0169
			static Delegate GetOnImageReady_Lcom_miratro_imageloader_ImageRequest_Landroid_graphics_drawable_Drawable_Handler ()
			{
				if (cb_onImageReady_Lcom_miratro_imageloader_ImageRequest_Landroid_graphics_drawable_Drawable_ == null)
					cb_onImageReady_Lcom_miratro_imageloader_ImageRequest_Landroid_graphics_drawable_Drawable_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_OnImageReady_Lcom_miratro_imageloader_ImageRequest_Landroid_graphics_drawable_Drawable_);
				return cb_onImageReady_Lcom_miratro_imageloader_ImageRequest_Landroid_graphics_drawable_Drawable_;
			}

			/// <summary>
			/// Java-to-managed entry: wraps the request and the resulting Drawable, then calls the
			/// managed OnImageReady.
			/// </summary>
			static void n_OnImageReady_Lcom_miratro_imageloader_ImageRequest_Landroid_graphics_drawable_Drawable_ (IntPtr jnienv, IntPtr native__this, IntPtr native_request, IntPtr native_result)
			{
				global::Miratro.ImageLoaderLib.ImageRequest.IImageSuccessCallback __this = global::Java.Lang.Object.GetObject<global::Miratro.ImageLoaderLib.ImageRequest.IImageSuccessCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Miratro.ImageLoaderLib.ImageRequest request = global::Java.Lang.Object.GetObject<global::Miratro.ImageLoaderLib.ImageRequest> (native_request, JniHandleOwnership.DoNotTransfer);
				global::Android.Graphics.Drawables.Drawable result = global::Java.Lang.Object.GetObject<global::Android.Graphics.Drawables.Drawable> (native_result, JniHandleOwnership.DoNotTransfer);
				__this.OnImageReady (request, result);
			}
#pragma warning restore 0169

			/// <summary>
			/// Cached id for onImageReady, filled on first use.
			/// </summary>
			IntPtr id_onImageReady_Lcom_miratro_imageloader_ImageRequest_Landroid_graphics_drawable_Drawable_;
			/// <summary>
			/// Looks up onImageReady on first use, puts the request and drawable handles into two
			/// JValue slots, and calls the Java method. A null drawable is passed through as null.
			/// </summary>
			public unsafe void OnImageReady (global::Miratro.ImageLoaderLib.ImageRequest request, global::Android.Graphics.Drawables.Drawable result)
			{
				if (id_onImageReady_Lcom_miratro_imageloader_ImageRequest_Landroid_graphics_drawable_Drawable_ == IntPtr.Zero)
					id_onImageReady_Lcom_miratro_imageloader_ImageRequest_Landroid_graphics_drawable_Drawable_ = JNIEnv.GetMethodID (class_ref, "onImageReady", "(Lcom/miratro/imageloader/ImageRequest;Landroid/graphics/drawable/Drawable;)V");
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (request == null ? IntPtr.Zero : ((global::Java.Lang.Object) request).Handle);
				__args [1] = new JValue (result == null ? IntPtr.Zero : ((global::Java.Lang.Object) result).Handle);
				JNIEnv.CallVoidMethod (Handle, id_onImageReady_Lcom_miratro_imageloader_ImageRequest_Landroid_graphics_drawable_Drawable_, __args);
			}

			/// <summary>
			/// Member table for the ImageSuccessCallback Java interface.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/miratro/imageloader/ImageRequest$ImageSuccessCallback", typeof (global::Miratro.ImageLoaderLib.ImageRequest.IImageSuccessCallbackInvoker));
		}

		// Invoker for Java objects implementing RequestStartedCallback, whose one method takes
		// only the request.
		[global::Android.Runtime.RegisterAttribute ("com/miratro/imageloader/ImageRequest$RequestStartedCallback", DoNotGenerateAcw=true)]
		internal class IRequestStartedCallbackInvoker : global::Java.Lang.Object, global::Miratro.ImageLoaderLib.ImageRequest.IRequestStartedCallback {
			
			IntPtr class_ref;
			
			/// <summary>
			/// Interface class handle used for the instance check in Validate.
			/// </summary>
			static IntPtr java_class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			public static new global::Miratro.ImageLoaderLib.ImageRequest.IRequestStartedCallback GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<global::Miratro.ImageLoaderLib.ImageRequest.IRequestStartedCallback> (handle, transfer);
			}

			/// <summary>
			/// Fails with InvalidCastException for objects that do not implement
			/// RequestStartedCallback.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.miratro.imageloader.ImageRequest.RequestStartedCallback"));
				return handle;
			}

			/// <summary>
			/// Deletes the class global reference once and zeroes it before base disposal.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			/// <summary>
			/// Caches the object's class as a global reference. The local reference from
			/// GetObjectClass is deleted at once.
			/// </summary>
			public IRequestStartedCallbackInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				IntPtr /* java.lang.Class */ local_ref = JNIEnv.GetObjectClass (Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			static Delegate cb_onRequestStarted_Lcom_miratro_imageloader_ImageRequest_;
#pragma warning disable 0169
			static Delegate GetOnRequestStarted_Lcom_miratro_imageloader_ImageRequest_Handler ()
			{
				if (cb_onRequestStarted_Lcom_miratro_imageloader_ImageRequest_ == null)
					cb_onRequestStarted_Lcom_miratro_imageloader_ImageRequest_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnRequestStarted_Lcom_miratro_imageloader_ImageRequest_);
				return cb_onRequestStarted_Lcom_miratro_imageloader_ImageRequest_;
			}

			/// <summary>
			/// Wraps the incoming request and passes it to the managed OnRequestStarted.
			/// </summary>
			static void n_OnRequestStarted_Lcom_miratro_imageloader_ImageRequest_ (IntPtr jnienv, IntPtr native__this, IntPtr native_request)
			{
				global::Miratro.ImageLoaderLib.ImageRequest.IRequestStartedCallback __this = global::Java.Lang.Object.GetObject<global::Miratro.ImageLoaderLib.ImageRequest.IRequestStartedCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Miratro.ImageLoaderLib.ImageRequest request = global::Java.Lang.Object.GetObject<global::Miratro.ImageLoaderLib.ImageRequest> (native_request, JniHandleOwnership.DoNotTransfer);
				__this.OnRequestStarted (request);
			}
#pragma warning restore 0169

			/// <summary>
			/// Cached method id, resolved on the first call against class_ref.
			/// </summary>
			IntPtr id_onRequestStarted_Lcom_miratro_imageloader_ImageRequest_;
			/// <summary>
			/// Calls onRequestStarted with a single JValue holding the request handle, or a null
			/// reference when request is null.
			/// </summary>
			public unsafe void OnRequestStarted (global::Miratro.ImageLoaderLib.ImageRequest request)
			{
				if (id_onRequestStarted_Lcom_miratro_imageloader_ImageRequest_ == IntPtr.Zero)
					id_onRequestStarted_Lcom_miratro_imageloader_ImageRequest_ = JNIEnv.GetMethodID (class_ref, "onRequestStarted", "(Lcom/miratro/imageloader/ImageRequest;)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (request == null ? IntPtr.Zero : ((global::Java.Lang.Object) request).Handle);
				JNIEnv.CallVoidMethod (Handle, id_onRequestStarted_Lcom_miratro_imageloader_ImageRequest_, __args);
			}

			/// <summary>
			/// Member table for the RequestStartedCallback Java interface.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/miratro/imageloader/ImageRequest$RequestStartedCallback", typeof (global::Miratro.ImageLoaderLib.ImageRequest.IRequestStartedCallbackInvoker));
		}

		// Maps the Java ImageErrorCallback interface. The third Register argument names the
		// invoker that wraps Java-side implementations.
		[global::Android.Runtime.Register ("com/miratro/imageloader/ImageRequest$ImageErrorCallback", "", "Miratro.ImageLoaderLib.ImageRequest/IImageErrorCallbackInvoker")]
		public interface IImageErrorCallback : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {
			
			/// <summary>
			/// The connector string joins the handler method name to the invoker type and its
			/// assembly, so the runtime can find the delegate when a managed class implements this
			/// method.
			/// </summary>
			[global::Android.Runtime.Register ("onImageLoadingFailure", "(Lcom/miratro/imageloader/ImageRequest;Ljava/lang/Throwable;)V", "GetOnImageLoadingFailure_Lcom_miratro_imageloader_ImageRequest_Ljava_lang_Throwable_Handler:Miratro.ImageLoaderLib.ImageRequest/IImageErrorCallbackInvoker, GalleZo.ImageLoader")]
			void OnImageLoadingFailure (global::Miratro.ImageLoaderLib.ImageRequest request, global::Java.Lang.Throwable e);
			
		}

		// Maps the Java ImageSuccessCallback interface, whose Java-side implementations are
		// wrapped by IImageSuccessCallbackInvoker.
		[global::Android.Runtime.Register ("com/miratro/imageloader/ImageRequest$ImageSuccessCallback", "", "Miratro.ImageLoaderLib.ImageRequest/IImageSuccessCallbackInvoker")]
		public interface IImageSuccessCallback : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {
			
			/// <summary>
			/// Called with the request and the Drawable produced for it; the JNI signature fixes
			/// that argument order.
			/// </summary>
			[global::Android.Runtime.Register ("onImageReady", "(Lcom/miratro/imageloader/ImageRequest;Landroid/graphics/drawable/Drawable;)V", "GetOnImageReady_Lcom_miratro_imageloader_ImageRequest_Landroid_graphics_drawable_Drawable_Handler:Miratro.ImageLoaderLib.ImageRequest/IImageSuccessCallbackInvoker, GalleZo.ImageLoader")]
			void OnImageReady (global::Miratro.ImageLoaderLib.ImageRequest request, global::Android.Graphics.Drawables.Drawable result);
			
		}

		// Maps the Java RequestStartedCallback interface, whose Java-side implementations are
		// wrapped by IRequestStartedCallbackInvoker.
		[global::Android.Runtime.Register ("com/miratro/imageloader/ImageRequest$RequestStartedCallback", "", "Miratro.ImageLoaderLib.ImageRequest/IRequestStartedCallbackInvoker")]
		public interface IRequestStartedCallback : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {
			
			/// <summary>
			/// Single-method callback that receives the request it is attached to.
			/// </summary>
			[global::Android.Runtime.Register ("onRequestStarted", "(Lcom/miratro/imageloader/ImageRequest;)V", "GetOnRequestStarted_Lcom_miratro_imageloader_ImageRequest_Handler:Miratro.ImageLoaderLib.ImageRequest/IRequestStartedCallbackInvoker, GalleZo.ImageLoader")]
			void OnRequestStarted (global::Miratro.ImageLoaderLib.ImageRequest request);
			
		}
	}
}
