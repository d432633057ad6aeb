// Stand-in for Java.Interop (JniPeerMembers and the member accessors the bindings call), routed through JniRuntime.
using System;
using System.Runtime.InteropServices;

namespace Java.Interop
{
    public partial interface IJavaPeerable
    {
        /// <summary>
        /// Only these two members are declared; the Java.Interop interface also has members for
        /// disposal, finalization, identity hash and setting the peer reference.
        /// </summary>
        JniObjectReference PeerReference { get; }
        JniPeerMembers JniPeerMembers { get; }
    }

    public partial struct JniObjectReference
    {
        public JniObjectReference(IntPtr handle) { Handle = handle; }
        public IntPtr Handle { get; }
    }

    /// <summary>One 8-byte argument slot of a JNI call.</summary>
    [StructLayout(LayoutKind.Explicit)]
    public partial struct JniArgumentValue
    {
        [FieldOffset(0)] bool z; [FieldOffset(0)] int i; [FieldOffset(0)] long j; [FieldOffset(0)] float f; [FieldOffset(0)] double d; [FieldOffset(0)] IntPtr l;
        public JniArgumentValue(bool value) { this = default; z = value; }
        public JniArgumentValue(int value) { this = default; i = value; }
        public JniArgumentValue(long value) { this = default; j = value; }
        public JniArgumentValue(float value) { this = default; f = value; }
        public JniArgumentValue(double value) { this = default; d = value; }
        public JniArgumentValue(IntPtr value) { this = default; l = value; }
        public JniArgumentValue(IJavaPeerable value) { this = default; l = value == null ? IntPtr.Zero : value.PeerReference.Handle; }
    }

    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Method)]
    public sealed partial class JavaTypeParametersAttribute : Attribute
    {
        public JavaTypeParametersAttribute(string[] typeParameters) { TypeParameters = typeParameters; }
        public string[] TypeParameters { get; }
    }

    public sealed partial class JniType
    {
        internal JniType(string name) { Name = name; PeerReference = new JniObjectReference(JniRuntime.ClassHandle(name)); }
        public string Name { get; }
        public JniObjectReference PeerReference { get; }
    }

    public partial class JniPeerMembers
    {
        public JniPeerMembers(string jniPeerTypeName, Type managedPeerType)
        {
            JniPeerTypeName = jniPeerTypeName;
            ManagedPeerType = managedPeerType;
            JniPeerType = new JniType(jniPeerTypeName);
            InstanceMethods = new JniInstanceMethods(this);
            StaticMethods = new JniStaticMethods(this);
            InstanceFields = new JniInstanceFields(this);
            StaticFields = new JniStaticFields(this);
        }
        public string JniPeerTypeName { get; }
        public Type ManagedPeerType { get; }
        public JniType JniPeerType { get; }
        public JniInstanceMethods InstanceMethods { get; }
        public JniStaticMethods StaticMethods { get; }
        public JniInstanceFields InstanceFields { get; }
        public JniStaticFields StaticFields { get; }

        public sealed unsafe partial class JniInstanceMethods
        {
            readonly JniPeerMembers m;
            internal JniInstanceMethods(JniPeerMembers members) { m = members; }
            object Call(string member, IJavaPeerable self, JniArgumentValue* args, bool isVirtual) => JniRuntime.Invoke(m.JniPeerTypeName, member, self, args, isVirtual);
            static JniObjectReference Ref(object value) => new JniObjectReference(JniRuntime.ToHandle(value));

            /// <summary>
            /// The signature and arguments are ignored and the handle made here has no target yet;
            /// the object itself is built only in FinishCreateInstance, whereas Java.Interop's
            /// StartCreateInstance already allocates, and for a bound type also constructs, the
            /// Java instance.
            /// </summary>
            public JniObjectReference StartCreateInstance(string constructorSignature, Type declaringType, JniArgumentValue* parameters)
                => new JniObjectReference(JniRuntime.NewHandle(null));
            public void FinishCreateInstance(string constructorSignature, IJavaPeerable self, JniArgumentValue* parameters)
                => JniRuntime.Create(m.JniPeerTypeName, constructorSignature, self, parameters);

            public void InvokeVirtualVoidMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => Call(encodedMember, self, parameters, true);
            public JniObjectReference InvokeVirtualObjectMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => Ref(Call(encodedMember, self, parameters, true));
            /// <summary>
            /// A result that is not a bool, null included, comes back as false here, where a real
            /// JNI call returns the method's actual boolean value.
            /// </summary>
            public bool InvokeVirtualBooleanMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => Call(encodedMember, self, parameters, true) is bool b && b;
            public int InvokeVirtualInt32Method(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => Convert.ToInt32(Call(encodedMember, self, parameters, true));
            public long InvokeVirtualInt64Method(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => Convert.ToInt64(Call(encodedMember, self, parameters, true));
            public float InvokeVirtualSingleMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => Convert.ToSingle(Call(encodedMember, self, parameters, true));
            public void InvokeNonvirtualVoidMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => Call(encodedMember, self, parameters, false);
            public JniObjectReference InvokeNonvirtualObjectMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => Ref(Call(encodedMember, self, parameters, false));
            public bool InvokeNonvirtualBooleanMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => Call(encodedMember, self, parameters, false) is bool b && b;
            public int InvokeNonvirtualInt32Method(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => Convert.ToInt32(Call(encodedMember, self, parameters, false));
            public long InvokeNonvirtualInt64Method(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => Convert.ToInt64(Call(encodedMember, self, parameters, false));
            public float InvokeNonvirtualSingleMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => Convert.ToSingle(Call(encodedMember, self, parameters, false));
            public void InvokeAbstractVoidMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => Call(encodedMember, self, parameters, true);
            public JniObjectReference InvokeAbstractObjectMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => Ref(Call(encodedMember, self, parameters, true));
        }

        public sealed unsafe partial class JniStaticMethods
        {
            readonly JniPeerMembers m;
            internal JniStaticMethods(JniPeerMembers members) { m = members; }
            public void InvokeVoidMethod(string encodedMember, JniArgumentValue* parameters) => JniRuntime.Invoke(m.JniPeerTypeName, encodedMember, null, parameters, false);
            public JniObjectReference InvokeObjectMethod(string encodedMember, JniArgumentValue* parameters)
                => new JniObjectReference(JniRuntime.ToHandle(JniRuntime.Invoke(m.JniPeerTypeName, encodedMember, null, parameters, false)));
            public int InvokeInt32Method(string encodedMember, JniArgumentValue* parameters) => Convert.ToInt32(JniRuntime.Invoke(m.JniPeerTypeName, encodedMember, null, parameters, false));
        }

        public sealed partial class JniInstanceFields
        {
            readonly JniPeerMembers m;
            internal JniInstanceFields(JniPeerMembers members) { m = members; }
            object Get(string member, IJavaPeerable self) => JniRuntime.GetField(m.JniPeerTypeName, member, self);
            public JniObjectReference GetObjectValue(string encodedMember, IJavaPeerable self) => new JniObjectReference(JniRuntime.ToHandle(Get(encodedMember, self)));
            public bool GetBooleanValue(string encodedMember, IJavaPeerable self) => Get(encodedMember, self) is bool b && b;
            public int GetInt32Value(string encodedMember, IJavaPeerable self) => Convert.ToInt32(Get(encodedMember, self));
            public long GetInt64Value(string encodedMember, IJavaPeerable self) => Convert.ToInt64(Get(encodedMember, self));
            public void SetValue(string encodedMember, IJavaPeerable self, JniObjectReference value) => JniRuntime.SetField(m.JniPeerTypeName, encodedMember, self, JniRuntime.Decode(value.Handle));
            public void SetValue(string encodedMember, IJavaPeerable self, bool value) => JniRuntime.SetField(m.JniPeerTypeName, encodedMember, self, value);
            public void SetValue(string encodedMember, IJavaPeerable self, int value) => JniRuntime.SetField(m.JniPeerTypeName, encodedMember, self, value);
            public void SetValue(string encodedMember, IJavaPeerable self, long value) => JniRuntime.SetField(m.JniPeerTypeName, encodedMember, self, value);
        }

        public sealed partial class JniStaticFields
        {
            readonly JniPeerMembers m;
            internal JniStaticFields(JniPeerMembers members) { m = members; }
            public JniObjectReference GetObjectValue(string encodedMember) => new JniObjectReference(JniRuntime.ToHandle(JniRuntime.GetField(m.JniPeerTypeName, encodedMember, null)));
            public int GetInt32Value(string encodedMember) => Convert.ToInt32(JniRuntime.GetField(m.JniPeerTypeName, encodedMember, null));
            public void SetValue(string encodedMember, JniObjectReference value) => JniRuntime.SetField(m.JniPeerTypeName, encodedMember, null, JniRuntime.Decode(value.Handle));
            public void SetValue(string encodedMember, int value) => JniRuntime.SetField(m.JniPeerTypeName, encodedMember, null, value);
        }
    }
}
