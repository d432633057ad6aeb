// Stand-in for app/rive/runtime/kotlin/RiveAnimationView (missing from this folder): nothing is drawn; it records what it is told and tells its listeners, a one-shot play ending on the next turn of the UI queue.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Runtime;
using Android.Util;
using App.Rive.Runtime.Kotlin.Core;

namespace App.Rive.Runtime.Kotlin {
	// Metadata.xml XPath class reference: path="/api/package[@name='app.rive.runtime.kotlin']/class[@name='RiveAnimationView']"
	[global::Android.Runtime.Register ("app/rive/runtime/kotlin/RiveAnimationView", DoNotGenerateAcw=true)]
	public partial class RiveAnimationView : global::Android.Views.View {

		/// <summary>
		/// RegisterListener appends without checking for duplicates, so a listener added twice is
		/// notified twice for each event.
		/// </summary>
		readonly List<RiveDrawable.IListener> listeners = new List<RiveDrawable.IListener> ();
		/// <summary>
		/// run counts Play, Pause and Stop calls, and a posted one-shot stop fires only if no such
		/// call happened since. For example, Play(Oneshot) captures 1, Pause makes run 2, and the
		/// posted action sees that 1 ≠ 2 and skips Stop.
		/// </summary>
		int resourceId, run;
		string animationName, stateMachineName, firedInput;
		Fit fit;
		Alignment alignment;
		Loop loop;
		Direction direction;
		bool playing;

		[Register (".ctor", "(Landroid/content/Context;)V", "")]
		public RiveAnimationView (Context context) : base (context) {}

		[Register (".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;)V", "")]
		public RiveAnimationView (Context context, IAttributeSet attrs) : base (context, attrs) {}

		[Register ("setRiveResource", "(I)V", "")]
		public void SetRiveResource (int resId)
		{
			// Defaults are no artboard, animation or state machine name, autoplay on, Fit.Contain,
			// Alignment.Center and Loop.Auto.
			SetRiveResource (resId, null, null, null, true, Fit.Contain, Alignment.Center, Loop.Auto);
		}

		[Register ("setRiveResource", "(ILjava/lang/String;Ljava/lang/String;Ljava/lang/String;ZLapp/rive/runtime/kotlin/core/Fit;Lapp/rive/runtime/kotlin/core/Alignment;Lapp/rive/runtime/kotlin/core/Loop;)V", "")]
		public void SetRiveResource (int resId, string artboardName, string animationName, string stateMachineName, bool autoplay, Fit fit, Alignment alignment, Loop loop)
		{
			resourceId = resId;
			this.animationName = animationName;
			this.stateMachineName = stateMachineName;
			this.fit = fit;
			this.alignment = alignment;
			this.loop = loop;
			// Autoplay only sets the flag, and no listener is notified.
			playing = autoplay;
		}

		[Register ("fireState", "(Ljava/lang/String;Ljava/lang/String;)V", "")]
		public void FireState (string stateMachineName, string inputName)
		{
			this.stateMachineName = stateMachineName;
			firedInput = inputName;
		}

		[Register ("play", "(Ljava/lang/String;Lapp/rive/runtime/kotlin/core/Loop;Lapp/rive/runtime/kotlin/core/Direction;Z)V", "")]
		public void Play (string animationName, Loop loop, Direction direction, bool isStateMachine)
		{
			this.animationName = animationName;
			Play (loop, direction);
		}

		[Register ("play", "(Lapp/rive/runtime/kotlin/core/Loop;Lapp/rive/runtime/kotlin/core/Direction;)V", "")]
		public void Play (Loop loop, Direction direction)
		{
			this.loop = loop;
			this.direction = direction;
			playing = true;
			// Captured before listeners run, so a listener that pauses or stops inside NotifyPlay
			// also cancels the one-shot stop.
			int current = ++run;
			// Iterating a copy lets a listener register other listeners during the callback, but
			// those new listeners are not told about this event.
			foreach (var l in listeners.ToArray ())
				l.NotifyPlay (null);
			// Listeners get NotifyPlay now and NotifyStop later from the posted action. Every
			// notification here passes null as the animation.
			if (loop == Loop.Oneshot)
				Post (() => { if (current == run) Stop (); });
		}

		[Register ("pause", "()V", "")]
		public void Pause ()
		{
			run++;
			// Pausing while stopped notifies nobody, though run still advances. Stop, by contrast,
			// notifies listeners even when already stopped.
			if (!playing)
				return;
			playing = false;
			foreach (var l in listeners.ToArray ())
				l.NotifyPause (null);
		}

		[Register ("stop", "()V", "")]
		public void Stop ()
		{
			run++;
			playing = false;
			foreach (var l in listeners.ToArray ())
				l.NotifyStop (null);
		}

		[Register ("registerListener", "(Lapp/rive/runtime/kotlin/RiveDrawable$Listener;)V", "")]
		public void RegisterListener (RiveDrawable.IListener listener)
		{
			listeners.Add (listener);
		}
	}
}
