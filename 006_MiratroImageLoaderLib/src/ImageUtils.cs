/*
 * Exposes a Java class of static image helpers to C# through JNI. Each public static method does
 * the same steps: it packs its arguments into a stack array of JNI values, calls the Java static
 * method that the shared _members cache finds by a name-plus-signature key, wraps any returned
 * Java object in a managed peer, and keeps the managed arguments alive until the call returns.
 * Strings and .NET streams become temporary Java local references first and are deleted
 * afterwards. The nested ImageType mirrors a Java enum: its constants are read as static fields,
 * and values and valueOf are called as static methods. The only state kept on this side is the two
 * per-class member caches.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Miratro.ImageLoaderLib {
	/// <summary>
	/// DoNotGenerateAcw means no Java wrapper class is made for this type, so the Java class
	/// com/miratro/imageloader/ImageUtils must already ship in the bound library. This name must
	/// match the one given to _members below, or every lookup goes to a different class.
	/// </summary>
	[global::Android.Runtime.Register ("com/miratro/imageloader/ImageUtils", DoNotGenerateAcw=true)]
	public class ImageUtils : global::Java.Lang.Object {
		/// <summary>
		/// Raw JNI class handle for the Java class, read from the member cache; internal, so other
		/// code in this assembly can reach the jclass without doing its own lookup.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands the base Java.Lang.Object this class's member cache, so lookups made through the
		/// base resolve against this Java class and not java.lang.Object.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType report the Java class and the managed type this binding
		/// stands for, so the base machinery can tell this exact type apart from managed
		/// subclasses.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists; transfer says whether this peer takes over the
		/// reference (TransferLocalRef) or leaves it with the caller (DoNotTransfer).
		/// </summary>
		protected ImageUtils (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Bound to the Java no-argument constructor; being protected, it can only be reached from
		/// subclasses.
		/// </summary>
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		protected unsafe ImageUtils () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The base call starts the peer with no handle; if one is present by now, a Java
			// object is already bound to this peer, so returning early avoids making a second one.
			if (Handle != IntPtr.Zero)
				return;

			global::Java.Interop.JniObjectReference reference;

			// Passing GetType() instead of typeof(ImageUtils) lets a managed subclass be created
			// as its own Java class.
			reference = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			// TransferLocalRef makes the peer own the returned reference from here on, so it must
			// not be deleted by this code afterwards.
			SetHandle (reference.Handle, JniHandleOwnership.TransferLocalRef);
			// Runs the Java ()V constructor on the new instance; it comes after SetHandle because
			// it works through this peer's handle.
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		/// <summary>
		/// The JNI signature reads: takes a Context and an SVG, returns a BitmapDrawable. It must
		/// match the Java method exactly, and the same text reappears in the lookup key below.
		/// </summary>
		[global::Android.Runtime.Register ("buildBitmapDrawable", "(Landroid/content/Context;Lcom/callenia/androidsvg/SVG;)Landroid/graphics/drawable/BitmapDrawable;", "")]
		public static unsafe global::Android.Graphics.Drawables.BitmapDrawable BuildBitmapDrawable (global::Android.Content.Context context, global::Callenia.AndroidSvg.SVG svg)
		{
			// stackalloc gives a fixed two-slot argument block with no heap allocation; slot order
			// must follow the parameter order in the signature.
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			// A null managed argument is sent as a zero handle, which Java receives as null;
			// whether null is accepted is decided by the Java method.
			__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
			__args [1] = new JniArgumentValue ((svg == null) ? IntPtr.Zero : ((global::Java.Lang.Object) svg).Handle);
			// The key is the method name, a dot, then the signature; _members caches the resolved
			// method ID under it, so the lookup happens on first use and later calls reuse the ID.
			var __rm = _members.StaticMethods.InvokeObjectMethod ("buildBitmapDrawable.(Landroid/content/Context;Lcom/callenia/androidsvg/SVG;)Landroid/graphics/drawable/BitmapDrawable;", __args);
			// GetObject takes ownership of the returned local reference and yields the managed
			// BitmapDrawable peer; a Java null comes back as null.
			var __r = global::Java.Lang.Object.GetObject<global::Android.Graphics.Drawables.BitmapDrawable> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			// Keeps the argument wrappers reachable until the Java call has returned; otherwise
			// the collector could finalize one and release its Java reference while Java was still
			// using the handle.
			GC.KeepAlive (context);
			GC.KeepAlive (svg);
			return __r;
		}

		/// <summary>
		/// Two-SVG overload; Java tells the two buildStateListDrawable methods apart only by
		/// signature, so this key and the Drawable overload's key must stay distinct.
		/// </summary>
		[global::Android.Runtime.Register ("buildStateListDrawable", "(Landroid/content/Context;Lcom/callenia/androidsvg/SVG;Lcom/callenia/androidsvg/SVG;)Landroid/graphics/drawable/StateListDrawable;", "")]
		public static unsafe global::Android.Graphics.Drawables.StateListDrawable BuildStateListDrawable (global::Android.Content.Context context, global::Callenia.AndroidSvg.SVG svgAssetNormal, global::Callenia.AndroidSvg.SVG svgAssetPressed)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
			__args [1] = new JniArgumentValue ((svgAssetNormal == null) ? IntPtr.Zero : ((global::Java.Lang.Object) svgAssetNormal).Handle);
			__args [2] = new JniArgumentValue ((svgAssetPressed == null) ? IntPtr.Zero : ((global::Java.Lang.Object) svgAssetPressed).Handle);
			var __rm = _members.StaticMethods.InvokeObjectMethod ("buildStateListDrawable.(Landroid/content/Context;Lcom/callenia/androidsvg/SVG;Lcom/callenia/androidsvg/SVG;)Landroid/graphics/drawable/StateListDrawable;", __args);
			var __r = global::Java.Lang.Object.GetObject<global::Android.Graphics.Drawables.StateListDrawable> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			GC.KeepAlive (context);
			GC.KeepAlive (svgAssetNormal);
			GC.KeepAlive (svgAssetPressed);
			return __r;
		}

		/// <summary>
		/// Same Java name as the SVG overload; it is selected by the signature alone, which takes
		/// two Drawables and returns a StateListDrawable.
		/// </summary>
		[global::Android.Runtime.Register ("buildStateListDrawable", "(Landroid/graphics/drawable/Drawable;Landroid/graphics/drawable/Drawable;)Landroid/graphics/drawable/StateListDrawable;", "")]
		public static unsafe global::Android.Graphics.Drawables.StateListDrawable BuildStateListDrawable (global::Android.Graphics.Drawables.Drawable dNormal, global::Android.Graphics.Drawables.Drawable dPressed)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue ((dNormal == null) ? IntPtr.Zero : ((global::Java.Lang.Object) dNormal).Handle);
			__args [1] = new JniArgumentValue ((dPressed == null) ? IntPtr.Zero : ((global::Java.Lang.Object) dPressed).Handle);
			var __rm = _members.StaticMethods.InvokeObjectMethod ("buildStateListDrawable.(Landroid/graphics/drawable/Drawable;Landroid/graphics/drawable/Drawable;)Landroid/graphics/drawable/StateListDrawable;", __args);
			var __r = global::Java.Lang.Object.GetObject<global::Android.Graphics.Drawables.StateListDrawable> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			GC.KeepAlive (dNormal);
			GC.KeepAlive (dPressed);
			return __r;
		}

		[global::Android.Runtime.Register ("calculateInSampleSize", "(Landroid/graphics/BitmapFactory$Options;II)I", "")]
		public static unsafe int CalculateInSampleSize (global::Android.Graphics.BitmapFactory.Options options, int requiredWidth, int reductionFactor)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue ((options == null) ? IntPtr.Zero : ((global::Java.Lang.Object) options).Handle);
			// Ints go into the slots by value; they hold no references, so only options needs to
			// be kept alive afterwards.
			__args [1] = new JniArgumentValue (requiredWidth);
			__args [2] = new JniArgumentValue (reductionFactor);
			// InvokeInt32Method returns the Java int directly, so no peer wrapping or ownership
			// transfer follows.
			var __rm = _members.StaticMethods.InvokeInt32Method ("calculateInSampleSize.(Landroid/graphics/BitmapFactory$Options;II)I", __args);
			GC.KeepAlive (options);
			return __rm;
		}

		/// <summary>
		/// The Java method takes java.io streams, while the C# method takes System.IO.Stream, so
		/// each stream is wrapped in an adapter before the call.
		/// </summary>
		[global::Android.Runtime.Register ("copyStream", "(Ljava/io/InputStream;Ljava/io/OutputStream;)V", "")]
		public static unsafe void CopyStream (global::System.IO.Stream @is, global::System.IO.Stream os)
		{
			// ToLocalJniHandle wraps the .NET stream in a Java InputStream and returns a local
			// reference that this method owns and must delete.
			IntPtr native_is = global::Android.Runtime.InputStreamAdapter.ToLocalJniHandle (@is);
			IntPtr native_os = global::Android.Runtime.OutputStreamAdapter.ToLocalJniHandle (os);
			// The try/finally frees both local references and keeps the streams alive even when
			// the Java call throws; leaked local references fill the thread's limited local
			// reference table.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_is);
				__args [1] = new JniArgumentValue (native_os);
				_members.StaticMethods.InvokeVoidMethod ("copyStream.(Ljava/io/InputStream;Ljava/io/OutputStream;)V", __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_is);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_os);
				GC.KeepAlive (@is);
				GC.KeepAlive (os);
			}
		}

		/// <summary>
		/// Takes an SVG object handle and an int width; the Bitmap result is wrapped the same way
		/// as in the drawable builders.
		/// </summary>
		[global::Android.Runtime.Register ("decodeBitmap", "(Lcom/callenia/androidsvg/SVG;I)Landroid/graphics/Bitmap;", "")]
		public static unsafe global::Android.Graphics.Bitmap DecodeBitmap (global::Callenia.AndroidSvg.SVG svg, int requiredWidth)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue ((svg == null) ? IntPtr.Zero : ((global::Java.Lang.Object) svg).Handle);
			__args [1] = new JniArgumentValue (requiredWidth);
			var __rm = _members.StaticMethods.InvokeObjectMethod ("decodeBitmap.(Lcom/callenia/androidsvg/SVG;I)Landroid/graphics/Bitmap;", __args);
			var __r = global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			GC.KeepAlive (svg);
			return __r;
		}

		[global::Android.Runtime.Register ("decodeBitmapAsset", "(Landroid/content/Context;Ljava/lang/String;I)Landroid/graphics/Bitmap;", "")]
		public static unsafe global::Android.Graphics.Bitmap DecodeBitmapAsset (global::Android.Content.Context context, string asset, int requiredWidth)
		{
			// JNIEnv.NewString creates a Java string holding asset as a local reference, which is
			// deleted once the result has been wrapped.
			IntPtr native_asset = global::Android.Runtime.JNIEnv.NewString (asset);
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
			__args [1] = new JniArgumentValue (native_asset);
			__args [2] = new JniArgumentValue (requiredWidth);
			var __rm = _members.StaticMethods.InvokeObjectMethod ("decodeBitmapAsset.(Landroid/content/Context;Ljava/lang/String;I)Landroid/graphics/Bitmap;", __args);
			var __r = global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_asset);
			GC.KeepAlive (context);
			return __r;
		}

		/// <summary>
		/// The two ints are sent in the order resId, then requiredWidth, matching the II in the
		/// signature.
		/// </summary>
		[global::Android.Runtime.Register ("decodeBitmapResource", "(Landroid/content/res/Resources;II)Landroid/graphics/Bitmap;", "")]
		public static unsafe global::Android.Graphics.Bitmap DecodeBitmapResource (global::Android.Content.Res.Resources resources, int resId, int requiredWidth)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue ((resources == null) ? IntPtr.Zero : ((global::Java.Lang.Object) resources).Handle);
			__args [1] = new JniArgumentValue (resId);
			__args [2] = new JniArgumentValue (requiredWidth);
			var __rm = _members.StaticMethods.InvokeObjectMethod ("decodeBitmapResource.(Landroid/content/res/Resources;II)Landroid/graphics/Bitmap;", __args);
			var __r = global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			GC.KeepAlive (resources);
			return __r;
		}

		/// <summary>
		/// This overload adds reductionFactor; only the signature (…III) versus (…II) decides which
		/// Java method runs.
		/// </summary>
		[global::Android.Runtime.Register ("decodeBitmapResource", "(Landroid/content/res/Resources;III)Landroid/graphics/Bitmap;", "")]
		public static unsafe global::Android.Graphics.Bitmap DecodeBitmapResource (global::Android.Content.Res.Resources resources, int resId, int requiredWidth, int reductionFactor)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [4];
			__args [0] = new JniArgumentValue ((resources == null) ? IntPtr.Zero : ((global::Java.Lang.Object) resources).Handle);
			__args [1] = new JniArgumentValue (resId);
			__args [2] = new JniArgumentValue (requiredWidth);
			__args [3] = new JniArgumentValue (reductionFactor);
			var __rm = _members.StaticMethods.InvokeObjectMethod ("decodeBitmapResource.(Landroid/content/res/Resources;III)Landroid/graphics/Bitmap;", __args);
			var __r = global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			GC.KeepAlive (resources);
			return __r;
		}

		/// <summary>
		/// Takes a Context where DecodeBitmapResource takes Resources; the int slots again follow
		/// resId, then requiredWidth.
		/// </summary>
		[global::Android.Runtime.Register ("decodeDrawableResource", "(Landroid/content/Context;II)Landroid/graphics/Bitmap;", "")]
		public static unsafe global::Android.Graphics.Bitmap DecodeDrawableResource (global::Android.Content.Context context, int resId, int requiredWidth)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
			__args [1] = new JniArgumentValue (resId);
			__args [2] = new JniArgumentValue (requiredWidth);
			var __rm = _members.StaticMethods.InvokeObjectMethod ("decodeDrawableResource.(Landroid/content/Context;II)Landroid/graphics/Bitmap;", __args);
			var __r = global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			GC.KeepAlive (context);
			return __r;
		}

		/// <summary>
		/// java.io.File is already a Java object, so its handle is passed directly, or a zero
		/// handle if file is null.
		/// </summary>
		[global::Android.Runtime.Register ("decodeFile", "(Ljava/io/File;I)Landroid/graphics/Bitmap;", "")]
		public static unsafe global::Android.Graphics.Bitmap DecodeFile (global::Java.IO.File file, int requiredWidth)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue ((file == null) ? IntPtr.Zero : ((global::Java.Lang.Object) file).Handle);
			__args [1] = new JniArgumentValue (requiredWidth);
			var __rm = _members.StaticMethods.InvokeObjectMethod ("decodeFile.(Ljava/io/File;I)Landroid/graphics/Bitmap;", __args);
			var __r = global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			GC.KeepAlive (file);
			return __r;
		}

		/// <summary>
		/// This overload has no requiredWidth, so the two-argument Java decodeSVGAsset is called.
		/// </summary>
		[global::Android.Runtime.Register ("decodeSVGAsset", "(Landroid/content/Context;Ljava/lang/String;)Landroid/graphics/Bitmap;", "")]
		public static unsafe global::Android.Graphics.Bitmap DecodeSVGAsset (global::Android.Content.Context context, string assetFileName)
		{
			IntPtr native_assetFileName = global::Android.Runtime.JNIEnv.NewString (assetFileName);
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
			__args [1] = new JniArgumentValue (native_assetFileName);
			var __rm = _members.StaticMethods.InvokeObjectMethod ("decodeSVGAsset.(Landroid/content/Context;Ljava/lang/String;)Landroid/graphics/Bitmap;", __args);
			var __r = global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_assetFileName);
			GC.KeepAlive (context);
			return __r;
		}

		/// <summary>
		/// Same string handling as the overload above, with requiredWidth added as the third slot.
		/// </summary>
		[global::Android.Runtime.Register ("decodeSVGAsset", "(Landroid/content/Context;Ljava/lang/String;I)Landroid/graphics/Bitmap;", "")]
		public static unsafe global::Android.Graphics.Bitmap DecodeSVGAsset (global::Android.Content.Context context, string assetFileName, int requiredWidth)
		{
			IntPtr native_assetFileName = global::Android.Runtime.JNIEnv.NewString (assetFileName);
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
			__args [1] = new JniArgumentValue (native_assetFileName);
			__args [2] = new JniArgumentValue (requiredWidth);
			var __rm = _members.StaticMethods.InvokeObjectMethod ("decodeSVGAsset.(Landroid/content/Context;Ljava/lang/String;I)Landroid/graphics/Bitmap;", __args);
			var __r = global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_assetFileName);
			GC.KeepAlive (context);
			return __r;
		}

		[global::Android.Runtime.Register ("decodeSvgResource", "(Landroid/content/Context;II)Landroid/graphics/Bitmap;", "")]
		public static unsafe global::Android.Graphics.Bitmap DecodeSvgResource (global::Android.Content.Context context, int resourceId, int requiredWidth)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
			__args [1] = new JniArgumentValue (resourceId);
			__args [2] = new JniArgumentValue (requiredWidth);
			var __rm = _members.StaticMethods.InvokeObjectMethod ("decodeSvgResource.(Landroid/content/Context;II)Landroid/graphics/Bitmap;", __args);
			var __r = global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			GC.KeepAlive (context);
			return __r;
		}

		/// <summary>
		/// Returns a peer of the nested ImageType; the return type in the signature names
		/// ImageUtils$ImageType, which must equal the Register name on the nested class.
		/// </summary>
		[global::Android.Runtime.Register ("getImageType", "(Landroid/content/Context;Ljava/lang/String;)Lcom/miratro/imageloader/ImageUtils$ImageType;", "")]
		public static unsafe global::Miratro.ImageLoaderLib.ImageUtils.ImageType GetImageType (global::Android.Content.Context context, string url)
		{
			// The url becomes a Java string local reference, freed after the returned enum peer
			// has been wrapped.
			IntPtr native_url = global::Android.Runtime.JNIEnv.NewString (url);
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
			__args [1] = new JniArgumentValue (native_url);
			var __rm = _members.StaticMethods.InvokeObjectMethod ("getImageType.(Landroid/content/Context;Ljava/lang/String;)Lcom/miratro/imageloader/ImageUtils$ImageType;", __args);
			var __r = global::Java.Lang.Object.GetObject<global::Miratro.ImageLoaderLib.ImageUtils.ImageType> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_url);
			GC.KeepAlive (context);
			return __r;
		}

		/// <summary>
		/// The message string's local reference is freed in finally, so it is released even if Java
		/// throws.
		/// </summary>
		[global::Android.Runtime.Register ("log", "(Landroid/content/Context;Ljava/lang/String;)V", "")]
		public static unsafe void Log (global::Android.Content.Context context, string message)
		{
			IntPtr native_message = global::Android.Runtime.JNIEnv.NewString (message);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue (native_message);
				_members.StaticMethods.InvokeVoidMethod ("log.(Landroid/content/Context;Ljava/lang/String;)V", __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_message);
				GC.KeepAlive (context);
			}
		}

		/// <summary>
		/// Throwable overload; both arguments are already Java objects, so nothing is converted or
		/// freed.
		/// </summary>
		[global::Android.Runtime.Register ("log", "(Landroid/content/Context;Ljava/lang/Throwable;)V", "")]
		public static unsafe void Log (global::Android.Content.Context context, global::Java.Lang.Throwable e)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
			__args [1] = new JniArgumentValue ((e == null) ? IntPtr.Zero : ((global::Java.Lang.Object) e).Handle);
			_members.StaticMethods.InvokeVoidMethod ("log.(Landroid/content/Context;Ljava/lang/Throwable;)V", __args);
			GC.KeepAlive (context);
			GC.KeepAlive (e);
		}

		/// <summary>
		/// Passes three object handles; the GC.KeepAlive calls cover only the time until the Java
		/// method returns, and the wrappers are not held beyond it.
		/// </summary>
		[global::Android.Runtime.Register ("saveBitmapAsync", "(Landroid/content/Context;Ljava/io/File;Landroid/graphics/Bitmap;)V", "")]
		public static unsafe void SaveBitmapAsync (global::Android.Content.Context context, global::Java.IO.File imageFile, global::Android.Graphics.Bitmap bitmap)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
			__args [1] = new JniArgumentValue ((imageFile == null) ? IntPtr.Zero : ((global::Java.Lang.Object) imageFile).Handle);
			__args [2] = new JniArgumentValue ((bitmap == null) ? IntPtr.Zero : ((global::Java.Lang.Object) bitmap).Handle);
			_members.StaticMethods.InvokeVoidMethod ("saveBitmapAsync.(Landroid/content/Context;Ljava/io/File;Landroid/graphics/Bitmap;)V", __args);
			GC.KeepAlive (context);
			GC.KeepAlive (imageFile);
			GC.KeepAlive (bitmap);
		}

		/// <summary>
		/// Only the stream needs an adapter here, because the File is already a Java object.
		/// </summary>
		[global::Android.Runtime.Register ("saveStream", "(Ljava/io/File;Ljava/io/InputStream;)V", "")]
		public static unsafe void SaveStream (global::Java.IO.File file, global::System.IO.Stream @is)
		{
			IntPtr native_is = global::Android.Runtime.InputStreamAdapter.ToLocalJniHandle (@is);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((file == null) ? IntPtr.Zero : ((global::Java.Lang.Object) file).Handle);
				__args [1] = new JniArgumentValue (native_is);
				_members.StaticMethods.InvokeVoidMethod ("saveStream.(Ljava/io/File;Ljava/io/InputStream;)V", __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_is);
				GC.KeepAlive (file);
				GC.KeepAlive (@is);
			}
		}

		/// <summary>
		/// Built once in the static initializer and used by every member above; its class name must
		/// be the slash-separated JNI form used in the Register attribute.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/miratro/imageloader/ImageUtils", typeof (ImageUtils));

		/// <summary>
		/// Nested Java classes are named with $ in JNI form, so this name pairs with the return
		/// type in GetImageType's signature.
		/// </summary>
		[global::Android.Runtime.Register ("com/miratro/imageloader/ImageUtils$ImageType", DoNotGenerateAcw=true)]
		public sealed class ImageType : global::Java.Lang.Enum {
			/// <summary>
			/// Each read fetches the Java static field BITMAP and wraps the returned local
			/// reference; no value is cached on the managed side.
			/// </summary>
			[global::Android.Runtime.Register ("BITMAP")]
			public static global::Miratro.ImageLoaderLib.ImageUtils.ImageType Bitmap {
				get {
					return global::Java.Lang.Object.GetObject<global::Miratro.ImageLoaderLib.ImageUtils.ImageType> (_members.StaticFields.GetObjectValue ("BITMAP.Lcom/miratro/imageloader/ImageUtils$ImageType;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[global::Android.Runtime.Register ("CUSTOM")]
			public static global::Miratro.ImageLoaderLib.ImageUtils.ImageType Custom {
				get {
					return global::Java.Lang.Object.GetObject<global::Miratro.ImageLoaderLib.ImageUtils.ImageType> (_members.StaticFields.GetObjectValue ("CUSTOM.Lcom/miratro/imageloader/ImageUtils$ImageType;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[global::Android.Runtime.Register ("GIF")]
			public static global::Miratro.ImageLoaderLib.ImageUtils.ImageType Gif {
				get {
					return global::Java.Lang.Object.GetObject<global::Miratro.ImageLoaderLib.ImageUtils.ImageType> (_members.StaticFields.GetObjectValue ("GIF.Lcom/miratro/imageloader/ImageUtils$ImageType;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// The Java constant is named SVG; only the C# property is spelled Svg, while the field
			/// key keeps the Java spelling.
			/// </summary>
			[global::Android.Runtime.Register ("SVG")]
			public static global::Miratro.ImageLoaderLib.ImageUtils.ImageType Svg {
				get {
					return global::Java.Lang.Object.GetObject<global::Miratro.ImageLoaderLib.ImageUtils.ImageType> (_members.StaticFields.GetObjectValue ("SVG.Lcom/miratro/imageloader/ImageUtils$ImageType;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Separate from the outer class_ref: ImageType has its own _members, so this returns
			/// the enum's jclass.
			/// </summary>
			internal static IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Internal, so code outside this assembly gets ImageType values only through the
			/// getters, ValueOf, Values or GetImageType.
			/// </summary>
			internal ImageType (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			[global::Android.Runtime.Register ("valueOf", "(Ljava/lang/String;)Lcom/miratro/imageloader/ImageUtils$ImageType;", "")]
			public static unsafe global::Miratro.ImageLoaderLib.ImageUtils.ImageType ValueOf (string name)
			{
				// The name is passed as a Java string; an unknown name makes Java's valueOf throw,
				// and finally still frees the string.
				IntPtr native_name = global::Android.Runtime.JNIEnv.NewString (name);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_name);
					var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/miratro/imageloader/ImageUtils$ImageType;", __args);
					return global::Java.Lang.Object.GetObject<global::Miratro.ImageLoaderLib.ImageUtils.ImageType> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_name);
				}
			}

			[global::Android.Runtime.Register ("values", "()[Lcom/miratro/imageloader/ImageUtils$ImageType;", "")]
			public static unsafe global::Miratro.ImageLoaderLib.ImageUtils.ImageType[] Values ()
			{
				// The method takes no arguments, so null is passed instead of an argument block.
				const string __id = "values.()[Lcom/miratro/imageloader/ImageUtils$ImageType;";
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				// GetArray takes over the returned array reference and copies its elements into a
				// new managed ImageType array.
				return (global::Miratro.ImageLoaderLib.ImageUtils.ImageType[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Miratro.ImageLoaderLib.ImageUtils.ImageType));
			}

			/// <summary>
			/// A separate cache for the enum class, because each member cache is bound to a single
			/// Java class.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/miratro/imageloader/ImageUtils$ImageType", typeof (ImageType));
		}

	}
}
