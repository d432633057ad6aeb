/*
 * Binds a Java interface whose one method builds a Drawable from an Android Context.
 */
using Android.Runtime;

namespace Miratro.ImageLoaderLib.Stubs.Builders
{
	[Register ("com/miratro/imageloader/stubs/builders/StubBuilder", "", "Miratro.ImageLoaderLib.Stubs.Builders.IStubBuilderInvoker")]
	public interface IStubBuilder : global::Android.Runtime.IJavaObject {

		/// <summary>
		/// The JNI descriptor must match the Java method exactly, or the binding lookup fails.
		/// </summary>
		[Register ("build", "(Landroid/content/Context;)Landroid/graphics/drawable/Drawable;", "GetBuild_Landroid_content_Context_Handler:Miratro.ImageLoaderLib.Stubs.Builders.IStubBuilderInvoker, GalleZo.ImageLoader")]
		global::Android.Graphics.Drawables.Drawable Build (global::Android.Content.Context context);

	}
}
