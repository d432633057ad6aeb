/*
 * Wraps the Java class app/rive/runtime/kotlin/core/LinearAnimationInstance, a PlayableInstance
 * built from an Animation. After construction, a caller can read or set Direction and Loop, read
 * Time, and call Advance with an elapsed time to get a Loop back. Apply pushes the instance's
 * state onto an Artboard with a mix factor, and InvokeTime passes a time value to Java. Every
 * member calls the Java method of the same name nonvirtually through the shared _members table.
 * Object arguments go across as their Java handles, and GC.KeepAlive holds each managed wrapper
 * until its call returns.
 */
using System;
using Android;
using Android.Runtime;
using Java.Interop;

namespace App.Rive.Runtime.Kotlin.Core
{
	// Metadata.xml XPath class reference: path="/api/package[@name='app.rive.runtime.kotlin.core']/class[@name='LinearAnimationInstance']"
	[global::Android.Runtime.Register ("app/rive/runtime/kotlin/core/LinearAnimationInstance", DoNotGenerateAcw=true)]
	public sealed partial class LinearAnimationInstance : global::App.Rive.Runtime.Kotlin.Core.PlayableInstance {
		/// <summary>
		/// Internal access to the jclass handle held by _members.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returning this class's own _members, not the base PlayableInstance table, makes lookups
		/// resolve against LinearAnimationInstance.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Gives the base class this binding's class handle; ThresholdType below gives the managed
		/// type.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override System.IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java LinearAnimationInstance reference; transfer says whether this
		/// wrapper takes ownership of it.
		/// </summary>
		internal LinearAnimationInstance (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='app.rive.runtime.kotlin.core']/class[@name='LinearAnimationInstance']/constructor[@name='LinearAnimationInstance' and count(parameter)=1 and parameter[1][@type='app.rive.runtime.kotlin.core.Animation']]"
		[Register (".ctor", "(Lapp/rive/runtime/kotlin/core/Animation;)V", "")]
		public unsafe LinearAnimationInstance (global::App.Rive.Runtime.Kotlin.Core.Animation p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips Java construction when the wrapper already holds a handle.
			if (Handle != IntPtr.Zero) {
				return;
			}
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null animation is passed as a null Java reference; whether the Java
				// constructor accepts that is decided on the Java side.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lapp/rive/runtime/kotlin/core/Animation;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lapp/rive/runtime/kotlin/core/Animation;)V", this, __args);
			} finally {
				// Keeps p0's wrapper, and so the handle copied into the argument array, alive
				// until construction has finished.
				GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='app.rive.runtime.kotlin.core']/class[@name='LinearAnimationInstance']/method[@name='getAnimation' and count(parameter)=0]"
		public unsafe global::App.Rive.Runtime.Kotlin.Core.Animation Animation {
			[Register ("getAnimation", "()Lapp/rive/runtime/kotlin/core/Animation;", "")]
			get {
				const string __id = "getAnimation.()Lapp/rive/runtime/kotlin/core/Animation;";
				// Returns a wrapper for the Animation object that getAnimation yields.
				return global::Java.Lang.Object.GetObject<global::App.Rive.Runtime.Kotlin.Core.Animation> (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='app.rive.runtime.kotlin.core']/class[@name='LinearAnimationInstance']/method[@name='getDirection' and count(parameter)=0]"
		public unsafe global::App.Rive.Runtime.Kotlin.Core.Direction Direction {
			[Register ("getDirection", "()Lapp/rive/runtime/kotlin/core/Direction;", "")]
			get {
				const string __id = "getDirection.()Lapp/rive/runtime/kotlin/core/Direction;";
				// Getter and setter are separate Java calls, getDirection and setDirection;
				// reading back after a set makes a new JNI call.
				return global::Java.Lang.Object.GetObject<global::App.Rive.Runtime.Kotlin.Core.Direction> (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setDirection", "(Lapp/rive/runtime/kotlin/core/Direction;)V", "")]
			set {
				const string __id = "setDirection.(Lapp/rive/runtime/kotlin/core/Direction;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// The setter passes value's handle, or a null Java reference when value is
					// null.
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
				} finally {
					// Keeps value alive until setDirection has returned, so its handle stays valid
					// during the call.
					GC.KeepAlive (value);
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='app.rive.runtime.kotlin.core']/class[@name='LinearAnimationInstance']/method[@name='getLoop' and count(parameter)=0]"
		public unsafe global::App.Rive.Runtime.Kotlin.Core.Loop Loop {
			[Register ("getLoop", "()Lapp/rive/runtime/kotlin/core/Loop;", "")]
			get {
				const string __id = "getLoop.()Lapp/rive/runtime/kotlin/core/Loop;";
				// Loop follows the same get and set pattern as Direction, through getLoop and
				// setLoop.
				return global::Java.Lang.Object.GetObject<global::App.Rive.Runtime.Kotlin.Core.Loop> (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setLoop", "(Lapp/rive/runtime/kotlin/core/Loop;)V", "")]
			set {
				const string __id = "setLoop.(Lapp/rive/runtime/kotlin/core/Loop;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null Loop is sent as a null Java reference.
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
				} finally {
					GC.KeepAlive (value);
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='app.rive.runtime.kotlin.core']/class[@name='LinearAnimationInstance']/method[@name='getTime' and count(parameter)=0]"
		public unsafe float Time {
			[Register ("getTime", "()F", "")]
			get {
				const string __id = "getTime.()F";
				// Time has only a getter here; the Java time(float) method is exposed separately
				// as InvokeTime.
				return _members.InstanceMethods.InvokeNonvirtualSingleMethod (__id, this, null);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='app.rive.runtime.kotlin.core']/class[@name='LinearAnimationInstance']/method[@name='advance' and count(parameter)=1 and parameter[1][@type='float']]"
		[Register ("advance", "(F)Lapp/rive/runtime/kotlin/core/Loop;", "")]
		public unsafe global::App.Rive.Runtime.Kotlin.Core.Loop Advance (float elapsedTime)
		{
			const string __id = "advance.(F)Lapp/rive/runtime/kotlin/core/Loop;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// elapsedTime is passed as a Java float, and the Loop that advance returns is wrapped
			// and handed back to the caller.
			__args [0] = new JniArgumentValue (elapsedTime);
			return global::Java.Lang.Object.GetObject<global::App.Rive.Runtime.Kotlin.Core.Loop> (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='app.rive.runtime.kotlin.core']/class[@name='LinearAnimationInstance']/method[@name='apply' and count(parameter)=2 and parameter[1][@type='app.rive.runtime.kotlin.core.Artboard'] and parameter[2][@type='float']]"
		[Register ("apply", "(Lapp/rive/runtime/kotlin/core/Artboard;F)V", "")]
		public unsafe void Apply (global::App.Rive.Runtime.Kotlin.Core.Artboard artboard, float mix)
		{
			const string __id = "apply.(Lapp/rive/runtime/kotlin/core/Artboard;F)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// The artboard handle, or a null reference, comes first and mix second, matching
				// the (Artboard;F) order of the signature.
				__args [0] = new JniArgumentValue ((artboard == null) ? IntPtr.Zero : artboard.Handle);
				__args [1] = new JniArgumentValue (mix);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps artboard alive until apply has returned.
				GC.KeepAlive (artboard);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='app.rive.runtime.kotlin.core']/class[@name='LinearAnimationInstance']/method[@name='time' and count(parameter)=1 and parameter[1][@type='float']]"
		[Register ("time", "(F)V", "")]
		public unsafe void InvokeTime (float time)
		{
			const string __id = "time.(F)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (time);
			// Sends time as a Java float to the time(F)V method, which returns nothing.
			_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Peer-member table keyed by the JNI class name, used by the constructor and every member
		/// above.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("app/rive/runtime/kotlin/core/LinearAnimationInstance", typeof (LinearAnimationInstance));
	}
}
