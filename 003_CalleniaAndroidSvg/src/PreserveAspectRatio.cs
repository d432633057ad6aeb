/*
 * Exposes a Java class for SVG's preserveAspectRatio setting, and its two nested Java enums, to C#
 * by forwarding every member across JNI. Each of the three types keeps a static JniPeerMembers
 * table that its static constructor builds from the Java class name. Every property or method
 * looks up a Java field or method in that table by a "name.descriptor" id string, calls it, and
 * wraps the returned local reference in a managed peer through GetObject. The preset properties
 * read static fields, and Of passes a string to a Java static method. GetAlignment and GetScale
 * return the instance's two parts as Alignment and Scale enum peers, and the static handler pairs
 * let Java calls on managed subclasses reach the C# overrides.
 */
using System;

using Android.Runtime;
using Java.Interop;

namespace Callenia.AndroidSvg
{
	/// <summary>
	/// <para>
	/// Corresponds to SVG's 'preserveAspectRatio' attribute. 
	/// </para>
	/// </summary>
	/// <java-name>
	/// com/callenia/androidsvg/PreserveAspectRatio
	/// </java-name>
	[global::Android.Runtime.Register ("com/callenia/androidsvg/PreserveAspectRatio", DoNotGenerateAcw=true)]
	public class PreserveAspectRatio : global::Java.Lang.Object {
		/// <summary>
		/// Cache of the Java class and its member ids for this type, shared by every member below;
		/// it is assigned only in the static constructor, so the first touch of any static member
		/// builds it.
		/// </summary>
		static readonly JniPeerMembers _members;

		/// <summary>
		/// Raw JNI handle of the Java class, read from the same table, so it always matches the
		/// class used for member lookups.
		/// </summary>
		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Wraps an existing Java object rather than creating one; transfer tells the wrapper
		/// whether it takes over the caller's handle (TransferLocalRef) or leaves it to the caller
		/// (DoNotTransfer).
		/// </summary>
		protected PreserveAspectRatio (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <java-name>
		/// BOTTOM
		/// </java-name>
		[Register ("BOTTOM")]
		public static global::Callenia.AndroidSvg.PreserveAspectRatio Bottom {
			// Nothing is cached on the C# side: each get reads the Java static field again and
			// maps it to its peer.
			get {
				// The id is the Java field name, a dot, then the field's JNI type descriptor,
				// where "L...;" names an object type in slash form; a mismatch with the Java field
				// fails the lookup at run time.
				const string __id = "BOTTOM.Lcom/callenia/androidsvg/PreserveAspectRatio;";
				try {
					// Returns a JNI local reference to the field's current value.
					var __rm = _members.StaticFields.GetObjectValue (__id);
					// GetObject takes over the local reference and releases it, reusing the
					// managed peer already registered for that Java object or creating one; a null
					// field gives a zero handle and a null result.
					return global::Java.Lang.Object.GetObject<global::Callenia.AndroidSvg.PreserveAspectRatio> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <java-name>
		/// END
		/// </java-name>
		[Register ("END")]
		public static global::Callenia.AndroidSvg.PreserveAspectRatio End {
			get {
				// Same field-read pattern as Bottom; only the field name in the id differs.
				const string __id = "END.Lcom/callenia/androidsvg/PreserveAspectRatio;";
				try {
					var __rm = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Callenia.AndroidSvg.PreserveAspectRatio> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <java-name>
		/// FULLSCREEN
		/// </java-name>
		[Register ("FULLSCREEN")]
		public static global::Callenia.AndroidSvg.PreserveAspectRatio Fullscreen {
			get {
				// The Java field name is upper case with underscores, while the C# property uses
				// Pascal case; only the id string ties them together.
				const string __id = "FULLSCREEN.Lcom/callenia/androidsvg/PreserveAspectRatio;";
				try {
					var __rm = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Callenia.AndroidSvg.PreserveAspectRatio> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <java-name>
		/// FULLSCREEN_START
		/// </java-name>
		[Register ("FULLSCREEN_START")]
		public static global::Callenia.AndroidSvg.PreserveAspectRatio FullscreenStart {
			get {
				// Reads the Java static field FULLSCREEN_START; renaming either side requires
				// keeping this id in step with the Java class.
				const string __id = "FULLSCREEN_START.Lcom/callenia/androidsvg/PreserveAspectRatio;";
				try {
					var __rm = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Callenia.AndroidSvg.PreserveAspectRatio> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <java-name>
		/// LETTERBOX
		/// </java-name>
		[Register ("LETTERBOX")]
		public static global::Callenia.AndroidSvg.PreserveAspectRatio Letterbox {
			get {
				// Reads the LETTERBOX static field; the returned object is whatever the Java class
				// holds there, so its alignment and scale come from the Java side.
				const string __id = "LETTERBOX.Lcom/callenia/androidsvg/PreserveAspectRatio;";
				try {
					var __rm = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Callenia.AndroidSvg.PreserveAspectRatio> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <java-name>
		/// START
		/// </java-name>
		[Register ("START")]
		public static global::Callenia.AndroidSvg.PreserveAspectRatio Start {
			get {
				// Same pattern; repeated reads return the same peer as long as the Java field
				// refers to the same object.
				const string __id = "START.Lcom/callenia/androidsvg/PreserveAspectRatio;";
				try {
					var __rm = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Callenia.AndroidSvg.PreserveAspectRatio> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <java-name>
		/// STRETCH
		/// </java-name>
		[Register ("STRETCH")]
		public static global::Callenia.AndroidSvg.PreserveAspectRatio Stretch {
			get {
				// Reads the STRETCH static field through the shared _members table.
				const string __id = "STRETCH.Lcom/callenia/androidsvg/PreserveAspectRatio;";
				try {
					var __rm = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Callenia.AndroidSvg.PreserveAspectRatio> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <java-name>
		/// TOP
		/// </java-name>
		[Register ("TOP")]
		public static global::Callenia.AndroidSvg.PreserveAspectRatio Top {
			get {
				// Reads the TOP static field; its descriptor type must match the declared return
				// type, or the lookup fails at run time.
				const string __id = "TOP.Lcom/callenia/androidsvg/PreserveAspectRatio;";
				try {
					var __rm = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Callenia.AndroidSvg.PreserveAspectRatio> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <java-name>
		/// UNSCALED
		/// </java-name>
		[Register ("UNSCALED")]
		public static global::Callenia.AndroidSvg.PreserveAspectRatio Unscaled {
			get {
				// Reads the UNSCALED static field, the last of the preset fields exposed here.
				const string __id = "UNSCALED.Lcom/callenia/androidsvg/PreserveAspectRatio;";
				try {
					var __rm = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Callenia.AndroidSvg.PreserveAspectRatio> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate handed to the runtime for the Java getAlignment method; it stays null until
		/// GetGetAlignmentHandler is first asked for it.
		/// </summary>
		static Delegate cb_getAlignment;
#pragma warning disable 0169
		/// <summary>
		/// The runtime finds this method through the third argument of GetAlignment's Register
		/// attribute and calls it when a managed subclass needs its Java method bound; the delegate
		/// is built once and then reused.
		/// </summary>
		static Delegate GetGetAlignmentHandler ()
		{
			// The cast fixes the delegate's shape to match n_GetAlignment: JNI environment and
			// this pointers in, an object handle out.
			if (cb_getAlignment == null)
				cb_getAlignment = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetAlignment);
			return cb_getAlignment;
		}

		/// <summary>
		/// Entry point Java reaches when getAlignment is called on a managed subclass instance; it
		/// turns the raw pointers back into managed objects and back again.
		/// </summary>
		static IntPtr n_GetAlignment (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer because native__this belongs to the calling JNI frame; taking it over
			// would free a reference Java still uses.
			global::Callenia.AndroidSvg.PreserveAspectRatio __this = global::Java.Lang.Object.GetObject<global::Callenia.AndroidSvg.PreserveAspectRatio> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Calls the virtual method so a C# override runs, then hands Java a new local
			// reference to the result; a null result gives a zero handle.
			return JNIEnv.ToLocalJniHandle (__this.GetAlignment ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.callenia.androidsvg']/class[@name='PreserveAspectRatio']/method[@name='getAlignment' and count(parameter)=0]"
		[Register ("getAlignment", "()Lcom/callenia/androidsvg/PreserveAspectRatio$Alignment;", "GetGetAlignmentHandler")]
		public virtual unsafe global::Callenia.AndroidSvg.PreserveAspectRatio.Alignment GetAlignment ()
		{
			// Method id: Java name, a dot, then the JNI signature, here no parameters and an
			// Alignment return, with "$" marking the nested class.
			const string __id = "getAlignment.()Lcom/callenia/androidsvg/PreserveAspectRatio$Alignment;";
			try {
				// Virtual call on the Java object with no arguments, so the args pointer is null.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Maps the returned Java enum constant to its Alignment peer and releases the
				// local reference.
				return global::Java.Lang.Object.GetObject<global::Callenia.AndroidSvg.PreserveAspectRatio.Alignment> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Delegate for the Java getScale method, created on first request exactly as
		/// cb_getAlignment is.
		/// </summary>
		static Delegate cb_getScale;
#pragma warning disable 0169
		static Delegate GetGetScaleHandler ()
		{
			if (cb_getScale == null)
				cb_getScale = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetScale);
			return cb_getScale;
		}

		/// <summary>
		/// Mirrors n_GetAlignment for getScale: finds the peer without taking the reference, runs
		/// the virtual GetScale, and returns a fresh local handle.
		/// </summary>
		static IntPtr n_GetScale (IntPtr jnienv, IntPtr native__this)
		{
			global::Callenia.AndroidSvg.PreserveAspectRatio __this = global::Java.Lang.Object.GetObject<global::Callenia.AndroidSvg.PreserveAspectRatio> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.GetScale ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.callenia.androidsvg']/class[@name='PreserveAspectRatio']/method[@name='getScale' and count(parameter)=0]"
		[Register ("getScale", "()Lcom/callenia/androidsvg/PreserveAspectRatio$Scale;", "GetGetScaleHandler")]
		public virtual unsafe global::Callenia.AndroidSvg.PreserveAspectRatio.Scale GetScale ()
		{
			const string __id = "getScale.()Lcom/callenia/androidsvg/PreserveAspectRatio$Scale;";
			try {
				// No parameters, so no argument buffer is passed; the result is a Java Scale enum
				// constant.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Callenia.AndroidSvg.PreserveAspectRatio.Scale> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.callenia.androidsvg']/class[@name='PreserveAspectRatio']/method[@name='of' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("of", "(Ljava/lang/String;)Lcom/callenia/androidsvg/PreserveAspectRatio;", "")]
		public static unsafe global::Callenia.AndroidSvg.PreserveAspectRatio Of (string value)
		{
			// Static method id: the parameter list holds one java.lang.String and the return type
			// is this class.
			const string __id = "of.(Ljava/lang/String;)Lcom/callenia/androidsvg/PreserveAspectRatio;";
			// Copies the C# string into a new Java string local reference; the finally block must
			// free it whether the call returns or throws.
			IntPtr native_value = JNIEnv.NewString (value);
			try {
				// One JNI argument slot on the stack, matching the single parameter; it is gone
				// when the method returns, so nothing needs freeing.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_value);
				// An exception thrown by the Java method surfaces here as a managed exception; the
				// finally block still runs.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::Callenia.AndroidSvg.PreserveAspectRatio> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Frees the string reference; JNI local references are limited per native frame,
				// so leaving them would build up when Of is called repeatedly.
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		/// <summary>
		/// Runs before the first use of any static member, so _members and class_ref are set before
		/// any field or method lookup.
		/// </summary>
		static PreserveAspectRatio ()
		{
			_members = new XAPeerMembers ("com/callenia/androidsvg/PreserveAspectRatio", typeof (PreserveAspectRatio));
		}

		/// <summary>
		/// Points the base class at this type's table, so calls made through it resolve against
		/// this Java class and not a parent.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Java class handle and managed type this binding covers; both come from _members, so they
		/// always describe the same pair.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}
		/// <java-name>
		/// com/callenia/androidsvg/PreserveAspectRatio$Alignment
		/// </java-name>
		[global::Android.Runtime.Register ("com/callenia/androidsvg/PreserveAspectRatio$Alignment", DoNotGenerateAcw=true)]
		public sealed class Alignment : global::Java.Lang.Enum {
			/// <summary>
			/// Separate lookup table for the nested Java enum; it must not share the outer class's
			/// table, because member ids resolve per class.
			/// </summary>
			static readonly JniPeerMembers _members;

			internal static IntPtr class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			/// <summary>
			/// Internal, so outside code cannot make new constants; instances only appear when a
			/// Java constant is wrapped.
			/// </summary>
			internal Alignment (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.callenia.androidsvg']/class[@name='PreserveAspectRatio.Alignment']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("valueOf", "(Ljava/lang/String;)Lcom/callenia/androidsvg/PreserveAspectRatio$Alignment;", "")]
			public static unsafe global::Callenia.AndroidSvg.PreserveAspectRatio.Alignment ValueOf (string name)
			{
				// Calls the Java enum's valueOf, which matches the exact constant name, e.g.
				// "xMidYMid" yields the constant XMidYMid returns; any other string makes the Java
				// call throw.
				const string __id = "valueOf.(Ljava/lang/String;)Lcom/callenia/androidsvg/PreserveAspectRatio$Alignment;";
				// Same string handling as Of: a Java string local reference that the finally block
				// releases.
				IntPtr native_name = JNIEnv.NewString (name);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_name);
					var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
					return global::Java.Lang.Object.GetObject<global::Callenia.AndroidSvg.PreserveAspectRatio.Alignment> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_name);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.callenia.androidsvg']/class[@name='PreserveAspectRatio.Alignment']/method[@name='values' and count(parameter)=0]"
			[Register ("values", "()[Lcom/callenia/androidsvg/PreserveAspectRatio$Alignment;", "")]
			public static unsafe global::Callenia.AndroidSvg.PreserveAspectRatio.Alignment[] Values ()
			{
				const string __id = "values.()[Lcom/callenia/androidsvg/PreserveAspectRatio$Alignment;";
				try {
					// The Java values method returns a fresh array in declaration order; GetArray
					// copies it into a managed array of peers and releases the Java array
					// reference.
					return (global::Callenia.AndroidSvg.PreserveAspectRatio.Alignment[]) JNIEnv.GetArray (_members.StaticMethods.InvokeObjectMethod (__id, null).Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Callenia.AndroidSvg.PreserveAspectRatio.Alignment));
				} finally {
				}
			}

			/// <java-name>
			/// none
			/// </java-name>
			[Register ("none")]
			public static global::Callenia.AndroidSvg.PreserveAspectRatio.Alignment None {
				get {
					// The Java constant is lower case "none" while the property is None; the id
					// must use the Java spelling.
					const string __id = "none.Lcom/callenia/androidsvg/PreserveAspectRatio$Alignment;";
					try {
						var __rm = _members.StaticFields.GetObjectValue (__id);
						return global::Java.Lang.Object.GetObject<global::Callenia.AndroidSvg.PreserveAspectRatio.Alignment> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
					} finally {
					}
				}
			}

			/// <java-name>
			/// xMaxYMax
			/// </java-name>
			[Register ("xMaxYMax")]
			public static global::Callenia.AndroidSvg.PreserveAspectRatio.Alignment XMaxYMax {
				get {
					// The constant names follow SVG's align keywords, pairing an x position with a
					// y position; each property reads one Java constant.
					const string __id = "xMaxYMax.Lcom/callenia/androidsvg/PreserveAspectRatio$Alignment;";
					try {
						var __rm = _members.StaticFields.GetObjectValue (__id);
						return global::Java.Lang.Object.GetObject<global::Callenia.AndroidSvg.PreserveAspectRatio.Alignment> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
					} finally {
					}
				}
			}

			/// <java-name>
			/// xMaxYMid
			/// </java-name>
			[Register ("xMaxYMid")]
			public static global::Callenia.AndroidSvg.PreserveAspectRatio.Alignment XMaxYMid {
				get {
					// Same static-field pattern as None; only the constant name in the id changes.
					const string __id = "xMaxYMid.Lcom/callenia/androidsvg/PreserveAspectRatio$Alignment;";
					try {
						var __rm = _members.StaticFields.GetObjectValue (__id);
						return global::Java.Lang.Object.GetObject<global::Callenia.AndroidSvg.PreserveAspectRatio.Alignment> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
					} finally {
					}
				}
			}

			/// <java-name>
			/// xMaxYMin
			/// </java-name>
			[Register ("xMaxYMin")]
			public static global::Callenia.AndroidSvg.PreserveAspectRatio.Alignment XMaxYMin {
				get {
					// Reads the xMaxYMin constant; comparing two reads gives the same peer because
					// the enum constant is a single Java object.
					const string __id = "xMaxYMin.Lcom/callenia/androidsvg/PreserveAspectRatio$Alignment;";
					try {
						var __rm = _members.StaticFields.GetObjectValue (__id);
						return global::Java.Lang.Object.GetObject<global::Callenia.AndroidSvg.PreserveAspectRatio.Alignment> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
					} finally {
					}
				}
			}

			/// <java-name>
			/// xMidYMax
			/// </java-name>
			[Register ("xMidYMax")]
			public static global::Callenia.AndroidSvg.PreserveAspectRatio.Alignment XMidYMax {
				get {
					// Reads the xMidYMax constant through the Alignment table, not the outer
					// class's table.
					const string __id = "xMidYMax.Lcom/callenia/androidsvg/PreserveAspectRatio$Alignment;";
					try {
						var __rm = _members.StaticFields.GetObjectValue (__id);
						return global::Java.Lang.Object.GetObject<global::Callenia.AndroidSvg.PreserveAspectRatio.Alignment> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
					} finally {
					}
				}
			}

			/// <java-name>
			/// xMidYMid
			/// </java-name>
			[Register ("xMidYMid")]
			public static global::Callenia.AndroidSvg.PreserveAspectRatio.Alignment XMidYMid {
				get {
					// Reads the xMidYMid constant; ValueOf("xMidYMid") returns this same constant.
					const string __id = "xMidYMid.Lcom/callenia/androidsvg/PreserveAspectRatio$Alignment;";
					try {
						var __rm = _members.StaticFields.GetObjectValue (__id);
						return global::Java.Lang.Object.GetObject<global::Callenia.AndroidSvg.PreserveAspectRatio.Alignment> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
					} finally {
					}
				}
			}

			/// <java-name>
			/// xMidYMin
			/// </java-name>
			[Register ("xMidYMin")]
			public static global::Callenia.AndroidSvg.PreserveAspectRatio.Alignment XMidYMin {
				get {
					// Reads the xMidYMin constant from the nested enum class.
					const string __id = "xMidYMin.Lcom/callenia/androidsvg/PreserveAspectRatio$Alignment;";
					try {
						var __rm = _members.StaticFields.GetObjectValue (__id);
						return global::Java.Lang.Object.GetObject<global::Callenia.AndroidSvg.PreserveAspectRatio.Alignment> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
					} finally {
					}
				}
			}

			/// <java-name>
			/// xMinYMax
			/// </java-name>
			[Register ("xMinYMax")]
			public static global::Callenia.AndroidSvg.PreserveAspectRatio.Alignment XMinYMax {
				get {
					// Reads the xMinYMax constant; a renamed Java constant would make this lookup
					// fail at run time.
					const string __id = "xMinYMax.Lcom/callenia/androidsvg/PreserveAspectRatio$Alignment;";
					try {
						var __rm = _members.StaticFields.GetObjectValue (__id);
						return global::Java.Lang.Object.GetObject<global::Callenia.AndroidSvg.PreserveAspectRatio.Alignment> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
					} finally {
					}
				}
			}

			/// <java-name>
			/// xMinYMid
			/// </java-name>
			[Register ("xMinYMid")]
			public static global::Callenia.AndroidSvg.PreserveAspectRatio.Alignment XMinYMid {
				get {
					// Reads the xMinYMid constant from the nested enum class.
					const string __id = "xMinYMid.Lcom/callenia/androidsvg/PreserveAspectRatio$Alignment;";
					try {
						var __rm = _members.StaticFields.GetObjectValue (__id);
						return global::Java.Lang.Object.GetObject<global::Callenia.AndroidSvg.PreserveAspectRatio.Alignment> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
					} finally {
					}
				}
			}

			/// <java-name>
			/// xMinYMin
			/// </java-name>
			[Register ("xMinYMin")]
			public static global::Callenia.AndroidSvg.PreserveAspectRatio.Alignment XMinYMin {
				get {
					// Reads the xMinYMin constant, the last Alignment constant exposed here.
					const string __id = "xMinYMin.Lcom/callenia/androidsvg/PreserveAspectRatio$Alignment;";
					try {
						var __rm = _members.StaticFields.GetObjectValue (__id);
						return global::Java.Lang.Object.GetObject<global::Callenia.AndroidSvg.PreserveAspectRatio.Alignment> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
					} finally {
					}
				}
			}

			/// <summary>
			/// Builds the Alignment table from the "$" nested-class name before any of its static
			/// members run.
			/// </summary>
			static Alignment ()
			{
				_members = new XAPeerMembers ("com/callenia/androidsvg/PreserveAspectRatio$Alignment", typeof (Alignment));
			}

			/// <summary>
			/// Makes calls inherited from Java.Lang.Enum resolve against the Alignment class.
			/// </summary>
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Reports the Alignment class handle and managed type from the same table, keeping the
			/// two in step.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}
		}

		/// <java-name>
		/// com/callenia/androidsvg/PreserveAspectRatio$Scale
		/// </java-name>
		[global::Android.Runtime.Register ("com/callenia/androidsvg/PreserveAspectRatio$Scale", DoNotGenerateAcw=true)]
		public sealed class Scale : global::Java.Lang.Enum {
			/// <summary>
			/// Lookup table for the nested Scale enum, kept apart from the other two classes'
			/// tables.
			/// </summary>
			static readonly JniPeerMembers _members;

			internal static IntPtr class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			/// <summary>
			/// Internal, as with Alignment: Scale values come only from wrapping existing Java
			/// constants.
			/// </summary>
			internal Scale (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.callenia.androidsvg']/class[@name='PreserveAspectRatio.Scale']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("valueOf", "(Ljava/lang/String;)Lcom/callenia/androidsvg/PreserveAspectRatio$Scale;", "")]
			public static unsafe global::Callenia.AndroidSvg.PreserveAspectRatio.Scale ValueOf (string name)
			{
				// Java enum valueOf by exact constant name, e.g. "slice" returns the constant
				// Slice returns; other strings make the Java call throw.
				const string __id = "valueOf.(Ljava/lang/String;)Lcom/callenia/androidsvg/PreserveAspectRatio$Scale;";
				IntPtr native_name = JNIEnv.NewString (name);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_name);
					var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
					return global::Java.Lang.Object.GetObject<global::Callenia.AndroidSvg.PreserveAspectRatio.Scale> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Releases the name string even when valueOf throws.
					JNIEnv.DeleteLocalRef (native_name);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.callenia.androidsvg']/class[@name='PreserveAspectRatio.Scale']/method[@name='values' and count(parameter)=0]"
			[Register ("values", "()[Lcom/callenia/androidsvg/PreserveAspectRatio$Scale;", "")]
			public static unsafe global::Callenia.AndroidSvg.PreserveAspectRatio.Scale[] Values ()
			{
				const string __id = "values.()[Lcom/callenia/androidsvg/PreserveAspectRatio$Scale;";
				try {
					// New managed array of peers on each call, in Java declaration order; changing
					// it does not affect the Java enum.
					return (global::Callenia.AndroidSvg.PreserveAspectRatio.Scale[]) JNIEnv.GetArray (_members.StaticMethods.InvokeObjectMethod (__id, null).Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Callenia.AndroidSvg.PreserveAspectRatio.Scale));
				} finally {
				}
			}

			/// <java-name>
			/// meet
			/// </java-name>
			[Register ("meet")]
			public static global::Callenia.AndroidSvg.PreserveAspectRatio.Scale Meet {
				get {
					// Lower-case Java constant "meet" mapped to the property Meet.
					const string __id = "meet.Lcom/callenia/androidsvg/PreserveAspectRatio$Scale;";
					try {
						var __rm = _members.StaticFields.GetObjectValue (__id);
						return global::Java.Lang.Object.GetObject<global::Callenia.AndroidSvg.PreserveAspectRatio.Scale> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
					} finally {
					}
				}
			}

			/// <java-name>
			/// slice
			/// </java-name>
			[Register ("slice")]
			public static global::Callenia.AndroidSvg.PreserveAspectRatio.Scale Slice {
				get {
					// Lower-case Java constant "slice" mapped to the property Slice, read fresh on
					// each access.
					const string __id = "slice.Lcom/callenia/androidsvg/PreserveAspectRatio$Scale;";
					try {
						var __rm = _members.StaticFields.GetObjectValue (__id);
						return global::Java.Lang.Object.GetObject<global::Callenia.AndroidSvg.PreserveAspectRatio.Scale> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
					} finally {
					}
				}
			}

			/// <summary>
			/// Builds the Scale table before any Scale static member runs.
			/// </summary>
			static Scale ()
			{
				_members = new XAPeerMembers ("com/callenia/androidsvg/PreserveAspectRatio$Scale", typeof (Scale));
			}

			/// <summary>
			/// Makes calls inherited from Java.Lang.Enum resolve against the Scale class.
			/// </summary>
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Scale's class handle and managed type, taken from the same table so they describe
			/// the same pair.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}
		}
	}
}
