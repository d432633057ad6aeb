/*
 * Lets .NET code hold and read a Java app.rive.runtime.kotlin.core.StateMachineInput object
 * through JNI. A static members table keyed by the Java class name serves every instance and
 * routes each property read to a Java getter found by its "name.signature" string. Apart from the
 * inherited handle nothing is kept on the managed side, so the pointer value, the three type flags
 * and the name are fetched from Java on each access.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace App.Rive.Runtime.Kotlin.Core
{
    /// <summary>
    /// C# peer for app.rive.runtime.kotlin.core.StateMachineInput
    /// </summary>
    [global::Android.Runtime.Register("app/rive/runtime/kotlin/core/StateMachineInput", DoNotGenerateAcw = true)]
    public class StateMachineInput : global::Java.Lang.Object
    {
        internal static IntPtr class_ref
        {
            get => _members.JniPeerType.PeerReference.Handle;
        }

        /// <summary>
        /// One table per class rather than per instance, and the "name.signature" strings below are
        /// resolved through it.
        /// </summary>
        static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers(
            "app/rive/runtime/kotlin/core/StateMachineInput",
            typeof(StateMachineInput)
        );

        /// <summary>
        /// Giving the base Java.Lang.Object this table makes its lookups use StateMachineInput
        /// rather than java.lang.Object.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers
        {
            get => _members;
        }

        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass
        {
            get => _members.JniPeerType.PeerReference.Handle;
        }

        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType
        {
            get => _members.ManagedPeerType;
        }

        /// <summary>
        /// Wraps a Java object that already exists, and transfer says whether this peer takes over
        /// the given reference.
        /// </summary>
        protected StateMachineInput(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        [Register(".ctor", "(J)V", "")]
        public unsafe StateMachineInput(long p0)
            : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A non-zero Handle means the Java object came first and this call only attaches its
            // managed peer, so returning here avoids creating a second Java object.
            if (((global::Java.Lang.Object)this).Handle != IntPtr.Zero)
                return;

            const string __id = "(J)V";
            // Arguments live in a stack buffer, which is why the constructor is unsafe. The "(J)V"
            // signature means one long in and nothing out.
            var __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(p0);
            // SetHandle sits between start and finish so the peer already owns the new local
            // reference, swapping it for its own, before construction completes.
            var __r = _members.InstanceMethods.StartCreateInstance(__id, ((object)this).GetType(), __args);
            SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance(__id, this, __args);
        }

        //
        // BOUND METHODS START HERE
        //
        public unsafe long CppPointer
        {
            // Metadata.xml XPath method reference: path="/api/package[@name='app.rive.runtime.kotlin.core']/class[@name='StateMachineInput']/method[@name='getCppPointer' and count(parameter)=0]"
            [Register("getCppPointer", "()J", "")]
            get => _members.InstanceMethods.InvokeNonvirtualInt64Method("getCppPointer.()J", this, null);
        }

        /// <summary>
        /// Nonvirtual calls run this Java class's getter even if a Java subclass overrides it.
        /// </summary>
        public unsafe bool IsBoolean
        {
            // Metadata.xml XPath method reference: path="/api/package[@name='app.rive.runtime.kotlin.core']/class[@name='StateMachineInput']/method[@name='isBoolean' and count(parameter)=0]"
            [Register("isBoolean", "()Z", "")]
            get => _members.InstanceMethods.InvokeNonvirtualBooleanMethod("isBoolean.()Z", this, null);
        }

        public unsafe bool IsNumber
        {
            // Metadata.xml XPath method reference: path="/api/package[@name='app.rive.runtime.kotlin.core']/class[@name='StateMachineInput']/method[@name='isNumber' and count(parameter)=0]"
            [Register("isNumber", "()Z", "")]
            get => _members.InstanceMethods.InvokeNonvirtualBooleanMethod("isNumber.()Z", this, null);
        }

        public unsafe bool IsTrigger
        {
            // Metadata.xml XPath method reference: path="/api/package[@name='app.rive.runtime.kotlin.core']/class[@name='StateMachineInput']/method[@name='isTrigger' and count(parameter)=0]"
            [Register("isTrigger", "()Z", "")]
            get => _members.InstanceMethods.InvokeNonvirtualBooleanMethod("isTrigger.()Z", this, null);
        }

        /// <summary>
        /// TransferLocalRef lets GetString release the returned Java string reference once it has
        /// been converted.
        /// </summary>
        public unsafe string Name
        {
            // Metadata.xml XPath method reference: path="/api/package[@name='app.rive.runtime.kotlin.core']/class[@name='StateMachineInput']/method[@name='getName' and count(parameter)=0]"
            [Register("getName", "()Ljava/lang/String;", "")]
            get => JNIEnv.GetString(_members.InstanceMethods.InvokeNonvirtualObjectMethod("getName.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
        }

    }
}
