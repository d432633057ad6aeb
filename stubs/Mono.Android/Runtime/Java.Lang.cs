// Stand-in for the core of Java.Lang (Object, Throwable, Enum, Class, IRunnable): peers with handles in the JniRuntime table.
using System;
using Android.Runtime;
using Java.Interop;

namespace Java.Lang
{
    [Register("java/lang/Object", DoNotGenerateAcw = true)]
    public partial class Object
    {
        static readonly JniPeerMembers _members = new XAPeerMembers("java/lang/Object", typeof(Object));
        IntPtr handle;
        bool lazy;

        /// <summary>An object made in C#; it gets its handle when it is first handed to Java.</summary>
        public Object() { lazy = true; }
        public Object(IntPtr handle, JniHandleOwnership transfer) { SetHandle(handle, transfer); }

        public IntPtr Handle
        {
            get
            {
                if (lazy) SetHandle(JniRuntime.NewHandle(this), JniHandleOwnership.DoNotTransfer);
                return handle;
            }
        }
        public JniObjectReference PeerReference => new JniObjectReference(Handle);
        public virtual JniPeerMembers JniPeerMembers => _members;
        // the conversions Mono.Android has for values held as Java objects (View.Tag, animator values…)
        public static implicit operator Object(int value) => new Integer(value);
        public static implicit operator Object(float value) => new Float(value);
        public static implicit operator Object(string value) => value == null ? null : new String(value);
        public static explicit operator int(Object value) => value is Float f ? (int)f.FloatValue() : ((Integer)value).IntValue();
        public static explicit operator float(Object value) => value is Integer i ? i.IntValue() : ((Float)value).FloatValue();
        public static explicit operator string(Object value) => value?.ToString();
        protected virtual IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;
        protected virtual Type ThresholdType => _members.ManagedPeerType;

        protected void SetHandle(IntPtr value, JniHandleOwnership transfer)
        {
            lazy = false;
            handle = value;
            if (value != IntPtr.Zero) JniRuntime.Bind(value, this);
        }

        public static T GetObject<T>(IntPtr handle, JniHandleOwnership transfer) where T : class => (T)JniRuntime.Peer(handle, typeof(T));
        public static T GetObject<T>(IntPtr jnienv, IntPtr handle, JniHandleOwnership transfer) where T : class => (T)JniRuntime.Peer(handle, typeof(T));

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        protected virtual void Dispose(bool disposing)
        {
            if (handle != IntPtr.Zero) JniRuntime.Forget(handle, this);
            handle = IntPtr.Zero;
        }
    }

    [Register("java/lang/Throwable", DoNotGenerateAcw = true)]
    public partial class Throwable
    {
        static readonly JniPeerMembers _members = new XAPeerMembers("java/lang/Throwable", typeof(Throwable));
        IntPtr handle;

        public Throwable() { }
        public Throwable(string message) : base(message) { }
        public Throwable(IntPtr handle, JniHandleOwnership transfer) { this.handle = handle; if (handle != IntPtr.Zero) JniRuntime.Bind(handle, this); }

        public IntPtr Handle
        {
            get
            {
                if (handle == IntPtr.Zero) JniRuntime.Bind(handle = JniRuntime.NewHandle(this), this);
                return handle;
            }
        }
        public JniObjectReference PeerReference => new JniObjectReference(Handle);
        public virtual JniPeerMembers JniPeerMembers => _members;
        /// <summary>
        /// The body is empty here, so the handle stays in the JniRuntime table and the peer stays
        /// bound; in Mono.Android, Dispose releases the peer's Java reference.
        /// </summary>
        public void Dispose() { }


        /// <summary>The binding code hands a Throwable to Java as an Object (`(Java.Lang.Object) throwable`).</summary>
        public static explicit operator Object(Throwable value) => value == null ? null : new Object(value.Handle, JniHandleOwnership.DoNotTransfer);
    }

    [Register("java/lang/Enum", DoNotGenerateAcw = true)]
    public abstract partial class Enum : Object
    {
        protected Enum(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }

    [Register("java/lang/Class", DoNotGenerateAcw = true)]
    public sealed partial class Class : Object
    {
        internal Class(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
        /// <summary>The .NET type this class stands for, when made by FromType (e.g. for a span filter).</summary>
        internal Type Type { get; private set; }
        /// <summary>
        /// The Class made here has no handle: the constructor's SetHandle clears lazy, so Handle
        /// stays zero, and only Type is set. In Mono.Android, FromType wraps the Java class found
        /// for the type.
        /// </summary>
        public static Class FromType(Type type) => new Class(IntPtr.Zero, JniHandleOwnership.DoNotTransfer) { Type = type };
    }

    [Register("java/lang/Runnable", "", "Java.Lang.IRunnableInvoker")]
    public partial interface IRunnable : IJavaObject, IJavaPeerable
    {
        void Run();
    }

    [Register("java/lang/Runnable", DoNotGenerateAcw = true)]
    internal sealed partial class IRunnableInvoker : Object, IRunnable
    {
        public IRunnableInvoker(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
        public unsafe void Run() => JniRuntime.Invoke("java/lang/Runnable", "run.()V", this, null, true);
    }
}

namespace Java.Lang
{
    public partial interface ICharSequence : IJavaObject, IJavaPeerable
    {
        int Length();
        string ToString();
    }

    [Register("java/lang/String", DoNotGenerateAcw = true)]
    public sealed partial class String : Object, ICharSequence
    {
        readonly string value;
        public String(string value) { this.value = value ?? ""; }
        public int Length() => value.Length;
        public override string ToString() => value;
    }
}

namespace Java.Lang
{
    public partial class Exception { public Exception() { } public Exception(string message) : base(message) { } }
    public partial class RuntimeException { public RuntimeException() { } public RuntimeException(string message) : base(message) { } }
    [Register("java/lang/NullPointerException", DoNotGenerateAcw = true)]
    public partial class NullPointerException : RuntimeException { public NullPointerException() { } public NullPointerException(string message) : base(message) { } }
    [Register("java/lang/IllegalStateException", DoNotGenerateAcw = true)]
    public partial class IllegalStateException : RuntimeException { public IllegalStateException() { } public IllegalStateException(string message) : base(message) { } }
    [Register("java/lang/IllegalArgumentException", DoNotGenerateAcw = true)]
    public partial class IllegalArgumentException : RuntimeException { public IllegalArgumentException() { } public IllegalArgumentException(string message) : base(message) { } }
    [Register("java/lang/NoSuchFieldException", DoNotGenerateAcw = true)]
    public partial class NoSuchFieldException : Exception { }
    [Register("java/lang/IllegalAccessException", DoNotGenerateAcw = true)]
    public partial class IllegalAccessException : Exception { }
    [Register("java/lang/IndexOutOfBoundsException", DoNotGenerateAcw = true)]
    public partial class IndexOutOfBoundsException : RuntimeException { public IndexOutOfBoundsException() { } public IndexOutOfBoundsException(string message) : base(message) { } }

    [Register("java/lang/Float", DoNotGenerateAcw = true)]
    public sealed partial class Float : Object
    {
        readonly float value;
        public Float(float value) { this.value = value; }
        public float FloatValue() => value;
        /// <summary>
        /// For whole numbers this gives "1" where Java's Float.toString gives "1.0", and very large
        /// or small values are not written in Java's exponent form.
        /// </summary>
        public override string ToString() => value.ToString(System.Globalization.CultureInfo.InvariantCulture);
    }

    [Register("java/lang/Integer", DoNotGenerateAcw = true)]
    public sealed partial class Integer : Object
    {
        readonly int value;
        public Integer(int value) { this.value = value; }
        public int IntValue() => value;
        public override string ToString() => value.ToString(System.Globalization.CultureInfo.InvariantCulture);
    }

    [Register("java/lang/Thread", DoNotGenerateAcw = true)]
    public partial class Thread : Object
    {
        /// <summary>
        /// Java's sleep throws IllegalArgumentException for a negative time; here -1 makes .NET
        /// sleep without end, and other negatives throw ArgumentOutOfRangeException.
        /// </summary>
        public static void Sleep(long millis) => System.Threading.Thread.Sleep((int)millis);
    }

    [Register("java/lang/Math", DoNotGenerateAcw = true)]
    public sealed partial class Math : Object
    {
        /// <summary>
        /// Java's Math.round(float) gives 0 for NaN and clamps out-of-range results to the int
        /// limits; this cast from floor(a + 0.5) does neither.
        /// </summary>
        public static int Round(float a) => (int)System.Math.Floor(a + 0.5f);
    }

    [Register("java/lang/System", DoNotGenerateAcw = true)]
    public sealed partial class JavaSystem : Object
    {
        /// <summary>Ends the program, as the Android process would end.</summary>
        public static void Exit(int status) => Environment.Exit(status);
    }
}

namespace Android.Runtime
{
    public static partial class CharSequence
    {
        public static Java.Lang.ICharSequence[] ArrayFromStringArray(string[] val)
            => val == null ? null : System.Array.ConvertAll(val, v => (Java.Lang.ICharSequence)new Java.Lang.String(v));
    }

    [AttributeUsage(AttributeTargets.Parameter | AttributeTargets.ReturnValue)]
    public sealed partial class GeneratedEnumAttribute : Attribute { }
}

namespace Java.Interop
{
    /// <summary>Marks a method that Java (here: a WebView's JavaScript) may call by name.</summary>
    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Constructor)]
    public sealed partial class ExportAttribute : Attribute
    {
        public ExportAttribute() { }
        public ExportAttribute(string name) { Name = name; }
        public string Name { get; }
    }
}
