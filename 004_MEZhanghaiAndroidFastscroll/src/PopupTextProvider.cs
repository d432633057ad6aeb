// Stand-in for the generated bindings of me/zhanghai/android/fastscroll/PopupTextProvider and Predicate (missing from this folder).
using System;
using Android.Runtime;
using Java.Interop;

namespace ME.Zhanghai.Android.Fastscroll {

	// Metadata.xml XPath interface reference: path="/api/package[@name='me.zhanghai.android.fastscroll']/interface[@name='PopupTextProvider']"
	[Register ("me/zhanghai/android/fastscroll/PopupTextProvider", "", "ME.Zhanghai.Android.Fastscroll.IPopupTextProviderInvoker")]
	public partial interface IPopupTextProvider : IJavaObject, IDisposable, IJavaPeerable
	{
		/// <summary>
		/// Maps to Java getPopupText(int), which returns a String. The third Register argument
		/// names the invoker's handler getter in the ScrollPopup assembly, through which Java calls
		/// reach a managed implementation.
		/// </summary>
		[Register ("getPopupText", "(I)Ljava/lang/String;", "GetGetPopupText_IHandler:ME.Zhanghai.Android.Fastscroll.IPopupTextProviderInvoker, ScrollPopup")]
		string GetPopupText (int position);
	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='me.zhanghai.android.fastscroll']/interface[@name='Predicate']"
	[Register ("me/zhanghai/android/fastscroll/Predicate", "", "ME.Zhanghai.Android.Fastscroll.IPredicateInvoker")]
	[global::Java.Interop.JavaTypeParameters (new string [] {"T"})]
	public partial interface IPredicate : IJavaObject, IDisposable, IJavaPeerable
	{
		// The type parameter T is erased in the Java signature, so the argument arrives as
		// Java.Lang.Object and implementations must cast it themselves. The boolean result goes
		// back to Java.
		[Register ("test", "(Ljava/lang/Object;)Z", "GetTest_Ljava_lang_Object_Handler:ME.Zhanghai.Android.Fastscroll.IPredicateInvoker, ScrollPopup")]
		bool Test (global::Java.Lang.Object t);
	}
}
