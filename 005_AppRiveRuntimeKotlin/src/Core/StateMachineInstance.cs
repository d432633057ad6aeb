/*
 * Lets .NET code drive a Java app.rive.runtime.kotlin.core.StateMachineInstance through JNI, on
 * top of the PlayableInstance peer it derives from. A static members table keyed by the Java class
 * name resolves every Java member from its "name.signature" string. Each member packs any
 * arguments into a stack buffer, makes a nonvirtual Java call and turns the returned reference
 * into a string, list or peer object. Construction wraps a StateMachine peer's handle. Inputs and
 * changed layer states can then be read as whole lists or one at a time by index or name, and
 * Advance passes an artboard with an elapsed time. Nothing beyond the inherited handle is kept
 * here, so every read goes back to Java.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace App.Rive.Runtime.Kotlin.Core
{
    /// <summary>
    /// C# peer for app.rive.runtime.kotlin.core.StateMachineInstance
    /// </summary>
    [global::Android.Runtime.Register("app/rive/runtime/kotlin/core/StateMachineInstance", DoNotGenerateAcw = true)]
    public sealed class StateMachineInstance : global::App.Rive.Runtime.Kotlin.Core.PlayableInstance
    {
        /// <summary>
        /// This is the same class handle the members table holds, exposed internally for code that
        /// needs the raw JNI class.
        /// </summary>
        internal static IntPtr class_ref
        {
            get => _members.JniPeerType.PeerReference.Handle;
        }

        /// <summary>
        /// This table belongs to this class and is separate from the one PlayableInstance uses, so
        /// the calls below resolve against StateMachineInstance and not its parent.
        /// </summary>
        static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers(
            "app/rive/runtime/kotlin/core/StateMachineInstance",
            typeof(StateMachineInstance)
        );

        /// <summary>
        /// Overriding this makes the base classes' machinery use this table for lookups on this
        /// peer.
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
        /// Wraps an existing Java reference. Because it is internal and the class is sealed,
        /// outside code can neither call it directly nor reach it through a subclass.
        /// </summary>
        internal StateMachineInstance(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        [Register(".ctor", "(Lapp/rive/runtime/kotlin/core/StateMachine;)V", "")]
        public unsafe StateMachineInstance(global::App.Rive.Runtime.Kotlin.Core.StateMachine p0)
            : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A non-zero Handle means the Java object was created first and this call is attaching
            // its managed peer, so no new Java object is made.
            if (((global::Java.Lang.Object)this).Handle != IntPtr.Zero)
                return;

            const string __id = "(Lapp/rive/runtime/kotlin/core/StateMachine;)V";
            try
            {
                var __args = stackalloc JniArgumentValue[1];
                // A null StateMachine is passed to Java as a null reference (IntPtr.Zero) rather
                // than being rejected on this side.
                __args[0] = new JniArgumentValue((((object)p0) == null) ? IntPtr.Zero : ((global::Java.Lang.Object)p0).Handle);
                // Start yields the new object's local reference, SetHandle gives this peer
                // ownership of it, and Finish completes construction. The peer must own the handle
                // before Finish runs.
                var __r = _members.InstanceMethods.StartCreateInstance(__id, ((object)this).GetType(), __args);
                SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance(__id, this, __args);
            }
            finally
            {
                // Keeps p0 reachable until the Java constructor has returned, so a collection
                // cannot release its handle while Java is still using it.
                GC.KeepAlive(p0);
            }
        }

        //
        // BOUND METHODS START HERE
        //
        public unsafe int InputCount
        {
            // Metadata.xml XPath method reference: path="/api/package[@name='app.rive.runtime.kotlin.core']/class[@name='StateMachineInstance']/method[@name='getInputCount' and count(parameter)=0]"
            [Register("getInputCount", "()I", "")]
            get => _members.InstanceMethods.InvokeNonvirtualInt32Method("getInputCount.()I", this, null);
        }

        /// <summary>
        /// FromJniHandle wraps the returned java.util.List reference as an IList&lt;string&gt;, and
        /// with TransferLocalRef it takes over that local reference.
        /// </summary>
        public unsafe global::System.Collections.Generic.IList<string> InputNames
        {
            // Metadata.xml XPath method reference: path="/api/package[@name='app.rive.runtime.kotlin.core']/class[@name='StateMachineInstance']/method[@name='getInputNames' and count(parameter)=0]"
            [Register("getInputNames", "()Ljava/util/List;", "")]
            get => global::Android.Runtime.JavaList<string>.FromJniHandle(_members.InstanceMethods.InvokeNonvirtualObjectMethod("getInputNames.()Ljava/util/List;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// Elements come back as SMIInput peers through the same list wrapper. Input(int) and
        /// Input(string) fetch a single one instead.
        /// </summary>
        public unsafe global::System.Collections.Generic.IList<global::App.Rive.Runtime.Kotlin.Core.SMIInput> Inputs
        {
            // Metadata.xml XPath method reference: path="/api/package[@name='app.rive.runtime.kotlin.core']/class[@name='StateMachineInstance']/method[@name='getInputs' and count(parameter)=0]"
            [Register("getInputs", "()Ljava/util/List;", "")]
            get => global::Android.Runtime.JavaList<global::App.Rive.Runtime.Kotlin.Core.SMIInput>.FromJniHandle(_members.InstanceMethods.InvokeNonvirtualObjectMethod("getInputs.()Ljava/util/List;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// Each read is a fresh Java call, because no count is cached on this side.
        /// </summary>
        public unsafe int StateChangedCount
        {
            // Metadata.xml XPath method reference: path="/api/package[@name='app.rive.runtime.kotlin.core']/class[@name='StateMachineInstance']/method[@name='getStateChangedCount' and count(parameter)=0]"
            [Register("getStateChangedCount", "()I", "")]
            get => _members.InstanceMethods.InvokeNonvirtualInt32Method("getStateChangedCount.()I", this, null);
        }

        /// <summary>
        /// GetObject returns the managed peer for the Java StateMachine, reusing one already
        /// registered for that object or creating a wrapper, and it releases the local reference.
        /// </summary>
        public unsafe global::App.Rive.Runtime.Kotlin.Core.StateMachine StateMachine
        {
            // Metadata.xml XPath method reference: path="/api/package[@name='app.rive.runtime.kotlin.core']/class[@name='StateMachineInstance']/method[@name='getStateMachine' and count(parameter)=0]"
            [Register("getStateMachine", "()Lapp/rive/runtime/kotlin/core/StateMachine;", "")]
            get => global::Java.Lang.Object.GetObject<global::App.Rive.Runtime.Kotlin.Core.StateMachine>(_members.InstanceMethods.InvokeNonvirtualObjectMethod("getStateMachine.()Lapp/rive/runtime/kotlin/core/StateMachine;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// Same list wrapping as Inputs, with LayerState peers as elements. StateChanged(index)
        /// reads a single one.
        /// </summary>
        public unsafe global::System.Collections.Generic.IList<global::App.Rive.Runtime.Kotlin.Core.LayerState> StatesChanged
        {
            // Metadata.xml XPath method reference: path="/api/package[@name='app.rive.runtime.kotlin.core']/class[@name='StateMachineInstance']/method[@name='getStatesChanged' and count(parameter)=0]"
            [Register("getStatesChanged", "()Ljava/util/List;", "")]
            get => global::Android.Runtime.JavaList<global::App.Rive.Runtime.Kotlin.Core.LayerState>.FromJniHandle(_members.InstanceMethods.InvokeNonvirtualObjectMethod("getStatesChanged.()Ljava/util/List;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='app.rive.runtime.kotlin.core']/class[@name='StateMachineInstance']/method[@name='_convertInput' and count(parameter)=1 and parameter[1][@type='app.rive.runtime.kotlin.core.SMIInput']]"
        [Register("_convertInput", "(Lapp/rive/runtime/kotlin/core/SMIInput;)Lapp/rive/runtime/kotlin/core/SMIInput;", "")]
        public unsafe global::App.Rive.Runtime.Kotlin.Core.SMIInput? _convertInput(global::App.Rive.Runtime.Kotlin.Core.SMIInput? input)
        {
            // The try/finally exists only so GC.KeepAlive runs after the Java call, whether that
            // call returns or throws.
            try
            {
                var __args = stackalloc JniArgumentValue[1];
                // A null input is sent to Java as a null reference.
                __args[0] = new JniArgumentValue((((object)input) == null) ? IntPtr.Zero : ((global::Java.Lang.Object)input).Handle);
                var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod("_convertInput.(Lapp/rive/runtime/kotlin/core/SMIInput;)Lapp/rive/runtime/kotlin/core/SMIInput;", this, __args);
                // GetObject turns a null returned reference into null, which is why the return
                // type is nullable.
                return global::Java.Lang.Object.GetObject<global::App.Rive.Runtime.Kotlin.Core.SMIInput>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                GC.KeepAlive(input);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='app.rive.runtime.kotlin.core']/class[@name='StateMachineInstance']/method[@name='_convertLayerState' and count(parameter)=1 and parameter[1][@type='app.rive.runtime.kotlin.core.LayerState']]"
        [Register("_convertLayerState", "(Lapp/rive/runtime/kotlin/core/LayerState;)Lapp/rive/runtime/kotlin/core/LayerState;", "")]
        public unsafe global::App.Rive.Runtime.Kotlin.Core.LayerState? _convertLayerState(global::App.Rive.Runtime.Kotlin.Core.LayerState? state)
        {
            try
            {
                var __args = stackalloc JniArgumentValue[1];
                // Null handling here matches _convertInput: a null state becomes a Java null
                // reference.
                __args[0] = new JniArgumentValue((((object)state) == null) ? IntPtr.Zero : ((global::Java.Lang.Object)state).Handle);
                var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod("_convertLayerState.(Lapp/rive/runtime/kotlin/core/LayerState;)Lapp/rive/runtime/kotlin/core/LayerState;", this, __args);
                return global::Java.Lang.Object.GetObject<global::App.Rive.Runtime.Kotlin.Core.LayerState>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                GC.KeepAlive(state);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='app.rive.runtime.kotlin.core']/class[@name='StateMachineInstance']/method[@name='advance' and count(parameter)=2 and parameter[1][@type='app.rive.runtime.kotlin.core.Artboard'] and parameter[2][@type='float']]"
        [Register("advance", "(Lapp/rive/runtime/kotlin/core/Artboard;F)Z", "")]
        public unsafe bool Advance(global::App.Rive.Runtime.Kotlin.Core.Artboard artboard, float elapsedTime)
        {
            try
            {
                // There are two slots, the artboard's handle (null becomes a Java null) and the
                // elapsed time as a JNI float. They follow the order of the
                // "(Lapp/rive/runtime/kotlin/core/Artboard;F)Z" signature.
                var __args = stackalloc JniArgumentValue[2];
                __args[0] = new JniArgumentValue((((object)artboard) == null) ? IntPtr.Zero : ((global::Java.Lang.Object)artboard).Handle);
                __args[1] = new JniArgumentValue(elapsedTime);
                // The Java boolean comes back as is. Only artboard needs KeepAlive, because
                // elapsedTime is passed by value.
                return _members.InstanceMethods.InvokeNonvirtualBooleanMethod("advance.(Lapp/rive/runtime/kotlin/core/Artboard;F)Z", this, __args);
            }
            finally
            {
                GC.KeepAlive(artboard);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='app.rive.runtime.kotlin.core']/class[@name='StateMachineInstance']/method[@name='input' and count(parameter)=1 and parameter[1][@type='int']]"
        [Register("input", "(I)Lapp/rive/runtime/kotlin/core/SMIInput;", "")]
        public unsafe global::App.Rive.Runtime.Kotlin.Core.SMIInput? Input(int index)
        {
            // No range check happens here, and the int goes to Java unchanged.
            var __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(index);
            var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod("input.(I)Lapp/rive/runtime/kotlin/core/SMIInput;", this, __args);
            return global::Java.Lang.Object.GetObject<global::App.Rive.Runtime.Kotlin.Core.SMIInput>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='app.rive.runtime.kotlin.core']/class[@name='StateMachineInstance']/method[@name='input' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [Register("input", "(Ljava/lang/String;)Lapp/rive/runtime/kotlin/core/SMIInput;", "")]
        public unsafe global::App.Rive.Runtime.Kotlin.Core.SMIInput? Input(string? name)
        {
            // The .NET string is copied into a new Java string local reference, which this method
            // owns and must free.
            var native_name = JNIEnv.NewString(name);
            try
            {
                var __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(native_name);
                var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod("input.(Ljava/lang/String;)Lapp/rive/runtime/kotlin/core/SMIInput;", this, __args);
                return global::Java.Lang.Object.GetObject<global::App.Rive.Runtime.Kotlin.Core.SMIInput>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                // Deleting in finally frees the local reference even when the Java call throws.
                // Without it, repeated lookups would pile up JNI local references for the rest of
                // the native frame.
                JNIEnv.DeleteLocalRef(native_name);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='app.rive.runtime.kotlin.core']/class[@name='StateMachineInstance']/method[@name='stateChanged' and count(parameter)=1 and parameter[1][@type='int']]"
        [Register("stateChanged", "(I)Lapp/rive/runtime/kotlin/core/LayerState;", "")]
        public unsafe global::App.Rive.Runtime.Kotlin.Core.LayerState? StateChanged(int index)
        {
            // As in Input(int), the index goes to Java unchanged and the result is wrapped as a
            // peer or null.
            var __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(index);
            var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod("stateChanged.(I)Lapp/rive/runtime/kotlin/core/LayerState;", this, __args);
            return global::Java.Lang.Object.GetObject<global::App.Rive.Runtime.Kotlin.Core.LayerState>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }

    }
}
