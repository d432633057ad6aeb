// Stand-in for the generated binding of app/rive/runtime/kotlin/RiveDrawable (missing from this folder): its Listener interface.
using System;
using Android.Runtime;
using Java.Interop;

namespace App.Rive.Runtime.Kotlin {
	// Metadata.xml XPath class reference: path="/api/package[@name='app.rive.runtime.kotlin']/class[@name='RiveDrawable']"
	[global::Android.Runtime.Register ("app/rive/runtime/kotlin/RiveDrawable", DoNotGenerateAcw=true)]
	public partial class RiveDrawable : global::Android.Graphics.Drawables.Drawable {

		// Metadata.xml XPath interface reference: path="/api/package[@name='app.rive.runtime.kotlin']/interface[@name='RiveDrawable.Listener']"
		[Register ("app/rive/runtime/kotlin/RiveDrawable$Listener", "", "App.Rive.Runtime.Kotlin.RiveDrawable/IListenerInvoker")]
		public partial interface IListener : IJavaObject, IDisposable, global::Java.Interop.IJavaPeerable {

			/// <summary>
			/// Maps to Java notifyLoop. The third Register argument names the handler getter on
			/// IListenerInvoker in the rive_animation assembly, which routes Java calls to a
			/// managed implementation.
			/// </summary>
			[Register ("notifyLoop", "(Lapp/rive/runtime/kotlin/core/PlayableInstance;)V", "GetNotifyLoop_Lapp_rive_runtime_kotlin_core_PlayableInstance_Handler:App.Rive.Runtime.Kotlin.RiveDrawable/IListenerInvoker, rive_animation")]
			void NotifyLoop (global::App.Rive.Runtime.Kotlin.Core.PlayableInstance animation);

			/// <summary>
			/// RiveAnimationView.Pause calls this only when the view was playing, and it passes
			/// null as the animation.
			/// </summary>
			[Register ("notifyPause", "(Lapp/rive/runtime/kotlin/core/PlayableInstance;)V", "GetNotifyPause_Lapp_rive_runtime_kotlin_core_PlayableInstance_Handler:App.Rive.Runtime.Kotlin.RiveDrawable/IListenerInvoker, rive_animation")]
			void NotifyPause (global::App.Rive.Runtime.Kotlin.Core.PlayableInstance animation);

			/// <summary>
			/// Sent by RiveAnimationView.Play on every call, even if the view is already playing,
			/// with a null animation.
			/// </summary>
			[Register ("notifyPlay", "(Lapp/rive/runtime/kotlin/core/PlayableInstance;)V", "GetNotifyPlay_Lapp_rive_runtime_kotlin_core_PlayableInstance_Handler:App.Rive.Runtime.Kotlin.RiveDrawable/IListenerInvoker, rive_animation")]
			void NotifyPlay (global::App.Rive.Runtime.Kotlin.Core.PlayableInstance animation);

			/// <summary>
			/// Carries the state machine and state names as strings and has no PlayableInstance
			/// argument. FireState in RiveAnimationView records its input without calling this
			/// method.
			/// </summary>
			[Register ("notifyStateChanged", "(Ljava/lang/String;Ljava/lang/String;)V", "GetNotifyStateChanged_Ljava_lang_String_Ljava_lang_String_Handler:App.Rive.Runtime.Kotlin.RiveDrawable/IListenerInvoker, rive_animation")]
			void NotifyStateChanged (string stateMachineName, string stateName);

			/// <summary>
			/// Sent by RiveAnimationView.Stop on every call, including the posted stop that ends a
			/// one-shot play. The animation argument is null there.
			/// </summary>
			[Register ("notifyStop", "(Lapp/rive/runtime/kotlin/core/PlayableInstance;)V", "GetNotifyStop_Lapp_rive_runtime_kotlin_core_PlayableInstance_Handler:App.Rive.Runtime.Kotlin.RiveDrawable/IListenerInvoker, rive_animation")]
			void NotifyStop (global::App.Rive.Runtime.Kotlin.Core.PlayableInstance animation);
		}
	}
}
