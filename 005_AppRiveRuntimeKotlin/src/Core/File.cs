/*
 * Wraps the Java app/rive/runtime/kotlin/core/File class, which is built from a byte array and
 * then hands out Artboard wrappers and artboard metadata. The public constructor copies the bytes
 * into a Java array, creates the Java object and binds this wrapper to it. The getters and the two
 * Artboard overloads then invoke instance methods nonvirtually through the shared _members table.
 * Java results are wrapped with TransferLocalRef, so each returned wrapper owns the local
 * reference it was given.
 */
using System;
using System.Collections.Generic;
using Android;
using Android.Runtime;
using Java.Interop;

namespace App.Rive.Runtime.Kotlin.Core
{
	// Metadata.xml XPath class reference: path="/api/package[@name='app.rive.runtime.kotlin.core']/class[@name='File']"
	[global::Android.Runtime.Register ("app/rive/runtime/kotlin/core/File", DoNotGenerateAcw=true)]
	public sealed partial class File : global::Java.Lang.Object {
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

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
		/// Wraps an already existing Java File reference instead of creating a new Java object.
		/// </summary>
		internal File (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
		// Metadata.xml XPath constructor reference: path="/api/package[@name='app.rive.runtime.kotlin.core']/class[@name='File']/constructor[@name='File' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register (".ctor", "([B)V", "")]
		public unsafe File (byte[] p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means the wrapper is already bound to a Java object, so no second
			// Java instance is created.
			if (Handle != IntPtr.Zero) {
				return;
			}
			// Copies the managed bytes into a new Java byte[] local reference that the ([B)V
			// constructor receives.
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				// StartCreateInstance and FinishCreateInstance together construct the Java object
				// for the runtime type; SetHandle binds this wrapper to the new reference between
				// the two steps.
				var __r = _members.InstanceMethods.StartCreateInstance ("([B)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("([B)V", this, __args);
			} finally {
					// After construction the Java array's contents are copied back into p0, so the
					// managed array reflects any writes, and only then is the local reference
					// deleted; a null p0 skips both.
					if (p0 != null) {
						JNIEnv.CopyArray (native_p0, p0);
						JNIEnv.DeleteLocalRef (native_p0);
					}
					// Keeps p0 reachable until all the JNI work above has finished.
					GC.KeepAlive (p0);
			}

		}

		// Metadata.xml XPath method reference: path="/api/package[@name='app.rive.runtime.kotlin.core']/class[@name='File']/method[@name='getArtboardCount' and count(parameter)=0]"
		public unsafe int ArtboardCount {
			[Register ("getArtboardCount", "()I", "")]
			get {
				const string __id = "getArtboardCount.()I";
				// Each read makes a nonvirtual JNI call to getArtboardCount; nothing is cached
				// here.
				return _members.InstanceMethods.InvokeNonvirtualInt32Method (__id, this, null);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='app.rive.runtime.kotlin.core']/class[@name='File']/method[@name='getArtboardNames' and count(parameter)=0]"
		public unsafe IList<string> ArtboardNames {
			[Register ("getArtboardNames", "()Ljava/util/List;", "")]
			get {
				const string __id = "getArtboardNames.()Ljava/util/List;";
				// The returned java.util.List is wrapped as an IList<string> through JavaList,
				// which takes over the local reference.
				return global::Android.Runtime.JavaList<string>.FromJniHandle (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='app.rive.runtime.kotlin.core']/class[@name='File']/method[@name='getFirstArtboard' and count(parameter)=0]"
		public unsafe global::App.Rive.Runtime.Kotlin.Core.Artboard FirstArtboard {
			[Register ("getFirstArtboard", "()Lapp/rive/runtime/kotlin/core/Artboard;", "")]
			get {
				const string __id = "getFirstArtboard.()Lapp/rive/runtime/kotlin/core/Artboard;";
				// Returns a wrapper around whatever Artboard object getFirstArtboard yields.
				return global::Java.Lang.Object.GetObject<global::App.Rive.Runtime.Kotlin.Core.Artboard> (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='app.rive.runtime.kotlin.core']/class[@name='File']/method[@name='artboard' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("artboard", "(I)Lapp/rive/runtime/kotlin/core/Artboard;", "")]
		public unsafe global::App.Rive.Runtime.Kotlin.Core.Artboard Artboard (int index)
		{
			// The (I) signature selects the int overload of artboard; index is passed through
			// unchanged.
			const string __id = "artboard.(I)Lapp/rive/runtime/kotlin/core/Artboard;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (index);
			return global::Java.Lang.Object.GetObject<global::App.Rive.Runtime.Kotlin.Core.Artboard> (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='app.rive.runtime.kotlin.core']/class[@name='File']/method[@name='artboard' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("artboard", "(Ljava/lang/String;)Lapp/rive/runtime/kotlin/core/Artboard;", "")]
		public unsafe global::App.Rive.Runtime.Kotlin.Core.Artboard Artboard (string name)
		{
			const string __id = "artboard.(Ljava/lang/String;)Lapp/rive/runtime/kotlin/core/Artboard;";
			// The name becomes a Java string local reference that the finally block releases after
			// the call, while the result reference is owned by the returned wrapper.
			IntPtr native_name = JNIEnv.NewString (name);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_name);
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::App.Rive.Runtime.Kotlin.Core.Artboard> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_name);
			}
		}

		/// <summary>
		/// Shared peer-member table for the Java File class, used by the constructor and every
		/// accessor.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("app/rive/runtime/kotlin/core/File", typeof (File));
	}
}
