using Android.Runtime;

namespace Miratro.ImageLoaderLib
{
	/// <summary>
	/// Binds the Java interface com/miratro/imageloader/StubHolder; Java objects implementing it
	/// reach managed code through the named invoker type, so renaming that type breaks the binding.
	/// </summary>
	[Register ("com/miratro/imageloader/StubHolder", "", "Miratro.ImageLoaderLib.IStubHolderInvoker")]
	public interface IStubHolder : global::Android.Runtime.IJavaObject {

		/// <summary>
		/// The JNI signature must match the Java method exactly, taking a Context and returning a
		/// Drawable, or the native lookup fails at runtime.
		/// </summary>
		[Register ("getErrorDrawable", "(Landroid/content/Context;)Landroid/graphics/drawable/Drawable;", "GetGetErrorDrawable_Landroid_content_Context_Handler:Miratro.ImageLoaderLib.IStubHolderInvoker, GalleZo.ImageLoader")]
		global::Android.Graphics.Drawables.Drawable GetErrorDrawable (global::Android.Content.Context context);

		[Register ("getLoadingDrawable", "(Landroid/content/Context;)Landroid/graphics/drawable/Drawable;", "GetGetLoadingDrawable_Landroid_content_Context_Handler:Miratro.ImageLoaderLib.IStubHolderInvoker, GalleZo.ImageLoader")]
		global::Android.Graphics.Drawables.Drawable GetLoadingDrawable (global::Android.Content.Context context);

	}
}
