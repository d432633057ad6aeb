/*
 * Mirrors the Java enum app/rive/runtime/kotlin/core/Fit in C#, with seven static properties for
 * its constants CONTAIN, COVER, FILL, FIT_HEIGHT, FIT_WIDTH, NONE and SCALE_DOWN. Static ValueOf
 * and Values call the enum's own valueOf and values methods. Each constant property reads its
 * static field through the shared _members table, using the field name plus the JNI descriptor of
 * Fit. It then wraps the resulting local reference with GetObject under TransferLocalRef. No
 * constant is cached in managed code, so each read crosses JNI again.
 */
using System;
using Android;
using Android.Runtime;
using Java.Interop;

namespace App.Rive.Runtime.Kotlin.Core
{
	// Metadata.xml XPath class reference: path="/api/package[@name='app.rive.runtime.kotlin.core']/class[@name='Fit']"
	[global::Android.Runtime.Register ("app/rive/runtime/kotlin/core/Fit", DoNotGenerateAcw=true)]
	public sealed partial class Fit : global::Java.Lang.Enum {


		// Metadata.xml XPath field reference: path="/api/package[@name='app.rive.runtime.kotlin.core']/class[@name='Fit']/field[@name='CONTAIN']"
		[Register ("CONTAIN")]
		public static global::App.Rive.Runtime.Kotlin.Core.Fit Contain {
			get {
				// The field key is name.descriptor, and the descriptor
				// Lapp/rive/runtime/kotlin/core/Fit; must match the field's Java type or the field
				// cannot be found.
				return global::Java.Lang.Object.GetObject<global::App.Rive.Runtime.Kotlin.Core.Fit> (_members.StaticFields.GetObjectValue ("CONTAIN.Lapp/rive/runtime/kotlin/core/Fit;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='app.rive.runtime.kotlin.core']/class[@name='Fit']/field[@name='COVER']"
		[Register ("COVER")]
		public static global::App.Rive.Runtime.Kotlin.Core.Fit Cover {
			get {
				return global::Java.Lang.Object.GetObject<global::App.Rive.Runtime.Kotlin.Core.Fit> (_members.StaticFields.GetObjectValue ("COVER.Lapp/rive/runtime/kotlin/core/Fit;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='app.rive.runtime.kotlin.core']/class[@name='Fit']/field[@name='FILL']"
		[Register ("FILL")]
		public static global::App.Rive.Runtime.Kotlin.Core.Fit Fill {
			get {
				return global::Java.Lang.Object.GetObject<global::App.Rive.Runtime.Kotlin.Core.Fit> (_members.StaticFields.GetObjectValue ("FILL.Lapp/rive/runtime/kotlin/core/Fit;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='app.rive.runtime.kotlin.core']/class[@name='Fit']/field[@name='FIT_HEIGHT']"
		[Register ("FIT_HEIGHT")]
		public static global::App.Rive.Runtime.Kotlin.Core.Fit FitHeight {
			get {
				// The C# name FitHeight maps to the Java constant FIT_HEIGHT; both the Register
				// attribute and the field key carry the Java spelling.
				return global::Java.Lang.Object.GetObject<global::App.Rive.Runtime.Kotlin.Core.Fit> (_members.StaticFields.GetObjectValue ("FIT_HEIGHT.Lapp/rive/runtime/kotlin/core/Fit;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='app.rive.runtime.kotlin.core']/class[@name='Fit']/field[@name='FIT_WIDTH']"
		[Register ("FIT_WIDTH")]
		public static global::App.Rive.Runtime.Kotlin.Core.Fit FitWidth {
			get {
				return global::Java.Lang.Object.GetObject<global::App.Rive.Runtime.Kotlin.Core.Fit> (_members.StaticFields.GetObjectValue ("FIT_WIDTH.Lapp/rive/runtime/kotlin/core/Fit;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='app.rive.runtime.kotlin.core']/class[@name='Fit']/field[@name='NONE']"
		[Register ("NONE")]
		public static global::App.Rive.Runtime.Kotlin.Core.Fit None {
			get {
				return global::Java.Lang.Object.GetObject<global::App.Rive.Runtime.Kotlin.Core.Fit> (_members.StaticFields.GetObjectValue ("NONE.Lapp/rive/runtime/kotlin/core/Fit;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='app.rive.runtime.kotlin.core']/class[@name='Fit']/field[@name='SCALE_DOWN']"
		[Register ("SCALE_DOWN")]
		public static global::App.Rive.Runtime.Kotlin.Core.Fit ScaleDown {
			get {
				// SCALE_DOWN follows the same lookup as the other six constants; only the field
				// name in the key differs.
				return global::Java.Lang.Object.GetObject<global::App.Rive.Runtime.Kotlin.Core.Fit> (_members.StaticFields.GetObjectValue ("SCALE_DOWN.Lapp/rive/runtime/kotlin/core/Fit;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		/// <summary>
		/// Internal access to the jclass handle held by _members.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returning the shared _members lets the base Java.Lang.Object machinery resolve members
		/// against the Java Fit class.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Gives the base class this binding's class handle; ThresholdType below gives the matching
		/// managed type, both from _members.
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
		/// Wraps an existing Java Fit reference; transfer says whether this wrapper takes ownership
		/// of javaReference.
		/// </summary>
		internal Fit (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='app.rive.runtime.kotlin.core']/class[@name='Fit']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("valueOf", "(Ljava/lang/String;)Lapp/rive/runtime/kotlin/core/Fit;", "")]
		public static unsafe global::App.Rive.Runtime.Kotlin.Core.Fit ValueOf (string p0)
		{
			// A name that matches none of the seven Java constant names makes Java's valueOf
			// throw; the finally block still deletes the string local reference.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				var __id = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lapp/rive/runtime/kotlin/core/Fit;", __args);
				return global::Java.Lang.Object.GetObject<global::App.Rive.Runtime.Kotlin.Core.Fit> (__id.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='app.rive.runtime.kotlin.core']/class[@name='Fit']/method[@name='values' and count(parameter)=0]"
		[Register ("values", "()[Lapp/rive/runtime/kotlin/core/Fit;", "")]
		public static unsafe global::App.Rive.Runtime.Kotlin.Core.Fit[] Values ()
		{
			// Converts the Java array returned by values() into a managed Fit[], with GetArray
			// taking over the array's local reference.
			return (global::App.Rive.Runtime.Kotlin.Core.Fit[]) JNIEnv.GetArray (_members.StaticMethods.InvokeObjectMethod ("values.()[Lapp/rive/runtime/kotlin/core/Fit;", null).Handle, JniHandleOwnership.TransferLocalRef, typeof (global::App.Rive.Runtime.Kotlin.Core.Fit));
		}

		/// <summary>
		/// Peer-member table keyed by the JNI class name, shared by every constant lookup and
		/// method call above.
		/// </summary>
		static readonly JniPeerMembers _members =  new XAPeerMembers ("app/rive/runtime/kotlin/core/Fit", typeof (Fit));
	}
}
