// Stand-in for Android.Runtime (Register, JNIEnv, JValue, Java collection adapters) over the JniRuntime handle table.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using Java.Interop;

namespace Android.Runtime
{
    public enum JniHandleOwnership { DoNotTransfer = 0, TransferLocalRef = 1, TransferGlobalRef = 2 }

    public partial interface IJavaObject { IntPtr Handle { get; } }

    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Method | AttributeTargets.Property | AttributeTargets.Constructor | AttributeTargets.Field | AttributeTargets.Struct | AttributeTargets.Enum)]
    public sealed partial class RegisterAttribute : Attribute
    {
        public RegisterAttribute(string name) { Name = name; }
        public RegisterAttribute(string name, string signature, string connector) { Name = name; Signature = signature; Connector = connector; }
        public string Name { get; }
        public string Signature { get; set; }
        public string Connector { get; set; }
        public bool DoNotGenerateAcw { get; set; }
    }

    public partial class XAPeerMembers : JniPeerMembers
    {
        public XAPeerMembers(string jniPeerTypeName, Type managedPeerType) : base(jniPeerTypeName, managedPeerType) { }
    }

    public static partial class JNINativeWrapper
    {
        /// <summary>
        /// The delegate is returned unchanged, while Xamarin.Android wraps it so that a managed
        /// exception thrown from a Java callback is caught and reported instead of crossing into
        /// Java.
        /// </summary>
        public static Delegate CreateDelegate(Delegate dlg) => dlg;
    }

    /// <summary>One 8-byte argument slot of a JNIEnv call.</summary>
    [StructLayout(LayoutKind.Explicit)]
    public partial struct JValue
    {
        [FieldOffset(0)] bool z; [FieldOffset(0)] int i; [FieldOffset(0)] long j; [FieldOffset(0)] float f; [FieldOffset(0)] double d; [FieldOffset(0)] IntPtr l;
        public JValue(bool value) { this = default; z = value; }
        public JValue(int value) { this = default; i = value; }
        public JValue(long value) { this = default; j = value; }
        public JValue(float value) { this = default; f = value; }
        public JValue(double value) { this = default; d = value; }
        public JValue(IntPtr value) { this = default; l = value; }
        public JValue(IJavaObject value) { this = default; l = value == null ? IntPtr.Zero : value.Handle; }
    }

    public static unsafe partial class JNIEnv
    {
        /// <summary>
        /// Only a TransferLocalRef handle is released; TransferGlobalRef leaves the handle in the
        /// table, whereas Xamarin.Android deletes the global reference in that case.
        /// </summary>
        static void Drop(IntPtr handle, JniHandleOwnership transfer) { if (transfer == JniHandleOwnership.TransferLocalRef) JniRuntime.Release(handle); }

        public static IntPtr NewString(string text) => text == null ? IntPtr.Zero : JniRuntime.NewHandle(text);
        public static string GetString(IntPtr value, JniHandleOwnership transfer)
        {
            var s = JniRuntime.Target(value) as string;
            Drop(value, transfer);
            return s;
        }
        public static IntPtr ToLocalJniHandle(IJavaObject value) => value == null ? IntPtr.Zero : value.Handle;
        public static void DeleteLocalRef(IntPtr jobject) => JniRuntime.Release(jobject);
        /// <summary>
        /// The same handle is returned rather than a new global reference, and DeleteGlobalRef
        /// below does nothing, so creating and deleting global refs never changes the handle table.
        /// </summary>
        public static IntPtr NewGlobalRef(IntPtr jobject) => jobject;
        public static void DeleteGlobalRef(IntPtr jobject) { }
        public static IntPtr GetObjectClass(IntPtr jobject) => JniRuntime.ClassHandle(JniRuntime.ClassNameOf(jobject));
        /// <summary>
        /// This stub always answers true, whereas JNI IsInstanceOf checks the object's class
        /// against clazz.
        /// </summary>
        public static bool IsInstanceOf(IntPtr obj, IntPtr clazz) => true;
        public static string GetClassNameFromInstance(IntPtr jobject) => JniRuntime.ClassNameOf(jobject).Replace('/', '.');
        public static IntPtr GetMethodID(IntPtr kls, string name, string signature) => JniRuntime.MethodId(name, signature);

        static object Call(IntPtr jobject, IntPtr jmethod, JValue* parms) => JniRuntime.Invoke(null, JniRuntime.MethodName(jmethod), JniRuntime.FromHandle(jobject), parms, true);
        public static void CallVoidMethod(IntPtr jobject, IntPtr jmethod) => Call(jobject, jmethod, null);
        public static void CallVoidMethod(IntPtr jobject, IntPtr jmethod, JValue* parms) => Call(jobject, jmethod, parms);
        public static int CallIntMethod(IntPtr jobject, IntPtr jmethod) => Convert.ToInt32(Call(jobject, jmethod, null));
        public static int CallIntMethod(IntPtr jobject, IntPtr jmethod, JValue* parms) => Convert.ToInt32(Call(jobject, jmethod, parms));
        public static bool CallBooleanMethod(IntPtr jobject, IntPtr jmethod) => Call(jobject, jmethod, null) is bool b && b;
        public static bool CallBooleanMethod(IntPtr jobject, IntPtr jmethod, JValue* parms) => Call(jobject, jmethod, parms) is bool b && b;
        public static IntPtr CallObjectMethod(IntPtr jobject, IntPtr jmethod) => JniRuntime.ToHandle(Call(jobject, jmethod, null));
        public static IntPtr CallObjectMethod(IntPtr jobject, IntPtr jmethod, JValue* parms) => JniRuntime.ToHandle(Call(jobject, jmethod, parms));

        public static IntPtr NewArray<T>(T[] array) => array == null ? IntPtr.Zero : JniRuntime.NewHandle(array);
        /// <summary>
        /// element_type is ignored and the stored array itself is returned rather than a fresh
        /// copy, so writing to the result changes the array behind the handle, unlike
        /// Xamarin.Android, which copies the Java array into a new managed array.
        /// </summary>
        public static Array GetArray(IntPtr array_ptr, JniHandleOwnership transfer, Type element_type)
        {
            var a = JniRuntime.Target(array_ptr) as Array;
            Drop(array_ptr, transfer);
            return a;
        }
        public static void CopyArray(IntPtr src, Array dest) { if (JniRuntime.Target(src) is Array a && a != dest) Array.Copy(a, dest, Math.Min(a.Length, dest.Length)); }
        public static void CopyArray(Array src, IntPtr dest) { if (JniRuntime.Target(dest) is Array a && a != src) Array.Copy(src, a, Math.Min(a.Length, src.Length)); }

        /// <summary>The collection behind a handle as <typeparamref name="T"/>; an empty one for a Java object of another kind.</summary>
        internal static T Collection<T>(IntPtr handle, JniHandleOwnership transfer, Func<T> empty) where T : class
        {
            var o = JniRuntime.Target(handle);
            Drop(handle, transfer);
            return o as T ?? (o == null ? null : empty());
        }
    }

    public partial class JavaList : ArrayList
    {
        public static IList FromJniHandle(IntPtr handle, JniHandleOwnership transfer) => JNIEnv.Collection<IList>(handle, transfer, () => new JavaList());
        public static IntPtr ToLocalJniHandle(IList items) => JniRuntime.ToHandle(items);
    }

    public partial class JavaList<T> : List<T>
    {
        public static IList<T> FromJniHandle(IntPtr handle, JniHandleOwnership transfer) => JNIEnv.Collection<IList<T>>(handle, transfer, () => new JavaList<T>());
        public static IntPtr ToLocalJniHandle(IList<T> items) => JniRuntime.ToHandle(items);
    }

    public partial class JavaDictionary : Hashtable
    {
        public static IDictionary FromJniHandle(IntPtr handle, JniHandleOwnership transfer) => JNIEnv.Collection<IDictionary>(handle, transfer, () => new JavaDictionary());
        public static IntPtr ToLocalJniHandle(IDictionary dictionary) => JniRuntime.ToHandle(dictionary);
    }

    public partial class JavaDictionary<K, V> : Dictionary<K, V>
    {
        public static IDictionary<K, V> FromJniHandle(IntPtr handle, JniHandleOwnership transfer) => JNIEnv.Collection<IDictionary<K, V>>(handle, transfer, () => new JavaDictionary<K, V>());
        public static IntPtr ToLocalJniHandle(IDictionary<K, V> dictionary) => JniRuntime.ToHandle(dictionary);
    }

    /// <summary>A Java array seen as a list: a copy is stored, as a Java array is.</summary>
    public static partial class JavaArray<T>
    {
        public static IList<T> FromJniHandle(IntPtr handle, JniHandleOwnership transfer)
        {
            var a = JNIEnv.GetArray(handle, transfer, typeof(T)) as T[];
            return a == null ? null : new List<T>(a);
        }
        public static IntPtr ToLocalJniHandle(IList<T> value) => value == null ? IntPtr.Zero : JniRuntime.NewHandle(new List<T>(value).ToArray());
    }

    public static partial class InputStreamAdapter { public static IntPtr ToLocalJniHandle(Stream s) => JniRuntime.ToHandle(s); }
    public static partial class OutputStreamAdapter { public static IntPtr ToLocalJniHandle(Stream s) => JniRuntime.ToHandle(s); }
}
