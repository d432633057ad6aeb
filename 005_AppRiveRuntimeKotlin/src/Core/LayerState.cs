/*
 * Wraps the Java class app/rive/runtime/kotlin/core/LayerState, which is built from a long value
 * and then queried for what kind of state it is. The public constructor passes the long to the
 * Java (J)V constructor, and CppPointer reads a long back through getCppPointer. Seven boolean
 * properties each call one is…State method on the Java object. All calls go through the shared
 * _members table and are nonvirtual. This class is not sealed and has a protected wrapping
 * constructor, so derived wrapper types can build on it.
 */
using System;
using Android;
using Android.Runtime;
using Java.Interop;

namespace App.Rive.Runtime.Kotlin.Core
{
	// Metadata.xml XPath class reference: path="/api/package[@name='app.rive.runtime.kotlin.core']/class[@name='LayerState']"
	[global::Android.Runtime.Register ("app/rive/runtime/kotlin/core/LayerState", DoNotGenerateAcw=true)]
	public partial class LayerState : global::Java.Lang.Object {
		/// <summary>
		/// Internal access to the jclass handle held by _members.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returning the shared _members lets the base machinery resolve members against the Java
		/// LayerState class.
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
		/// Protected, so derived wrapper types can pass an existing Java reference up the
		/// constructor chain.
		/// </summary>
		protected LayerState (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
		// Metadata.xml XPath constructor reference: path="/api/package[@name='app.rive.runtime.kotlin.core']/class[@name='LayerState']/constructor[@name='LayerState' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register (".ctor", "(J)V", "")]
		public unsafe LayerState (long p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips Java construction when the wrapper already holds a handle.
			if (Handle != IntPtr.Zero) {
				return;
			}
			// p0 is the single argument that matches the (J)V signature; it is a primitive and
			// creates no local reference, so no finally block is needed.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			var __r = _members.InstanceMethods.StartCreateInstance ("(J)V", GetType (), __args);
			// The wrapper is bound to the new Java object before FinishCreateInstance completes
			// construction.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(J)V", this, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='app.rive.runtime.kotlin.core']/class[@name='LayerState']/method[@name='getCppPointer' and count(parameter)=0]"
		public unsafe long CppPointer {
			[Register ("getCppPointer", "()J", "")]
			get {
				const string __id = "getCppPointer.()J";
				// Reads a 64-bit value via getCppPointer with a nonvirtual call and returns it as
				// a C# long without interpretation.
				return _members.InstanceMethods.InvokeNonvirtualInt64Method (__id, this, null);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='app.rive.runtime.kotlin.core']/class[@name='LayerState']/method[@name='isAnimationState' and count(parameter)=0]"
		public unsafe bool IsAnimationState {
			[Register ("isAnimationState", "()Z", "")]
			get {
				const string __id = "isAnimationState.()Z";
				// Each of these boolean properties is its own ()Z JNI call, so reading several in
				// a row queries the Java object each time.
				return _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='app.rive.runtime.kotlin.core']/class[@name='LayerState']/method[@name='isAnyState' and count(parameter)=0]"
		public unsafe bool IsAnyState {
			[Register ("isAnyState", "()Z", "")]
			get {
				const string __id = "isAnyState.()Z";
				return _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='app.rive.runtime.kotlin.core']/class[@name='LayerState']/method[@name='isBlendState' and count(parameter)=0]"
		public unsafe bool IsBlendState {
			[Register ("isBlendState", "()Z", "")]
			get {
				const string __id = "isBlendState.()Z";
				// IsBlendState, IsBlendState1D and IsBlendStateDirect are separate Java queries;
				// this code derives none of them from another.
				return _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='app.rive.runtime.kotlin.core']/class[@name='LayerState']/method[@name='isBlendState1D' and count(parameter)=0]"
		public unsafe bool IsBlendState1D {
			[Register ("isBlendState1D", "()Z", "")]
			get {
				const string __id = "isBlendState1D.()Z";
				return _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='app.rive.runtime.kotlin.core']/class[@name='LayerState']/method[@name='isBlendStateDirect' and count(parameter)=0]"
		public unsafe bool IsBlendStateDirect {
			[Register ("isBlendStateDirect", "()Z", "")]
			get {
				const string __id = "isBlendStateDirect.()Z";
				return _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='app.rive.runtime.kotlin.core']/class[@name='LayerState']/method[@name='isEntryState' and count(parameter)=0]"
		public unsafe bool IsEntryState {
			[Register ("isEntryState", "()Z", "")]
			get {
				const string __id = "isEntryState.()Z";
				return _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='app.rive.runtime.kotlin.core']/class[@name='LayerState']/method[@name='isExitState' and count(parameter)=0]"
		public unsafe bool IsExitState {
			[Register ("isExitState", "()Z", "")]
			get {
				const string __id = "isExitState.()Z";
				return _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
			}
		}

		/// <summary>
		/// Peer-member table keyed by the JNI class name, used by the constructor and every
		/// property.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("app/rive/runtime/kotlin/core/LayerState", typeof (LayerState));
	}
}
