using System;
using Android.Runtime;

namespace App.Rive.Runtime.Kotlin {
	// Metadata.xml XPath interface reference: path="/api/package[@name='app.rive.runtime.kotlin']/interface[@name='Observable']"
	[Register ("app/rive/runtime/kotlin/Observable", "", "App.Rive.Runtime.Kotlin.IObservableInvoker")]
	[global::Java.Interop.JavaTypeParameters (new string [] {"ListenerType"})]
	public interface IObservable : IJavaObject, IDisposable, global::Java.Interop.IJavaPeerable
	{
		// Metadata.xml XPath method reference: path="/api/package[@name='app.rive.runtime.kotlin']/interface[@name='Observable']/method[@name='registerListener' and count(parameter)=1 and parameter[1][@type='ListenerType']]"
		[Register ("registerListener", "(Ljava/lang/Object;)V", "GetRegisterListener_Ljava_lang_Object_Handler:App.Rive.Runtime.Kotlin.IObservableInvoker, rive_animation")]
		void RegisterListener (global::Java.Lang.Object listener);

		// Metadata.xml XPath method reference: path="/api/package[@name='app.rive.runtime.kotlin']/interface[@name='Observable']/method[@name='unregisterListener' and count(parameter)=1 and parameter[1][@type='ListenerType']]"
		[Register ("unregisterListener", "(Ljava/lang/Object;)V", "GetUnregisterListener_Ljava_lang_Object_Handler:App.Rive.Runtime.Kotlin.IObservableInvoker, rive_animation")]
		void UnregisterListener (global::Java.Lang.Object listener);

	}
}
