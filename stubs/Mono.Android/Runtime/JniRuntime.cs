// Stand-in for the JNI runtime under Java.Interop: one table of Java handles, and C# replacements of Java members.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace Java.Interop
{
    /// <summary>A C# replacement of a Java member. <paramref name="self"/> is the target peer (null for static
    /// members); <paramref name="args"/> are the arguments decoded by the member's JNI signature (primitives boxed,
    /// strings as string, arrays as .NET arrays, objects as their peers). The result is encoded back by the
    /// signature (ignored for void; a peer, string or array for object results).</summary>
    public delegate object JniReplacement(object self, object[] args);

    /// <summary>
    /// The JNI stand-in. Every Java object the program sees has a handle in one table (a peer, a string, an array,
    /// or a Java object with no peer yet). Calls that the bindings make through <see cref="JniPeerMembers"/> and
    /// <c>JNIEnv</c> go to the replacement registered with
    /// <c>JniRuntime.Register("io/socket/client/Socket", "connect.()Lio/socket/client/Socket;", (self, args) => …)</c>
    /// (constructors as <c>"&lt;init&gt;.(…)V"</c>, fields as <c>"name.Type"</c>, called with no argument to read and
    /// one to write). Virtual calls look for a replacement on the Java classes of the target (most derived
    /// first, by the [Register] names of its managed type and its bases), then on the class that declares the
    /// member. Without a replacement a method does nothing and returns a default: false/0, null for strings and
    /// arrays, the target itself when its class is the result type (fluent setters), otherwise a new Java object;
    /// a field keeps the value last written.
    /// </summary>
    public static partial class JniRuntime
    {
        sealed class JavaInstance { public string JavaClass; public string ClassName; public IntPtr Handle; }

        static readonly object gate = new object();
        static readonly Dictionary<IntPtr, object> handles = new Dictionary<IntPtr, object>();
        static readonly Dictionary<string, JniReplacement> replacements = new Dictionary<string, JniReplacement>();
        static readonly Dictionary<string, IntPtr> classes = new Dictionary<string, IntPtr>();
        static readonly List<string> methodIds = new List<string>();
        static readonly ConditionalWeakTable<object, Dictionary<string, object>> fields = new ConditionalWeakTable<object, Dictionary<string, object>>();
        static readonly Dictionary<string, object> staticFields = new Dictionary<string, object>();
        static long next;

        public static void Register(string javaClass, string member, JniReplacement replacement)
        {
            lock (gate) replacements[javaClass + " " + member] = replacement;
        }

        /// <summary>A new Java object of the given class with no peer yet, for a replacement to return
        /// (the caller's GetObject then makes its peer).</summary>
        public static object NewObject(string javaClass) => new JavaInstance { JavaClass = javaClass };

        internal static IntPtr NewHandle(object value)
        {
            lock (gate) { var h = (IntPtr)(++next); handles[h] = value; return h; }
        }

        internal static object Target(IntPtr handle)
        {
            lock (gate) return handles.TryGetValue(handle, out var o) ? o : null;
        }

        /// <summary>Binds a peer to its handle; a live peer already bound keeps the handle.</summary>
        internal static void Bind(IntPtr handle, object peer)
        {
            lock (gate) if (!(handles.TryGetValue(handle, out var o) && o is IJavaPeerable && o != peer)) handles[handle] = peer;
        }

        internal static void Forget(IntPtr handle, object peer)
        {
            lock (gate) if (handles.TryGetValue(handle, out var o) && o == peer) handles.Remove(handle);
        }

        /// <summary>Drops a local reference to a plain value (string, array, collection); peers and Java objects keep their handle.</summary>
        internal static void Release(IntPtr handle)
        {
            lock (gate) if (handles.TryGetValue(handle, out var o) && o != null && !(o is IJavaPeerable || o is JavaInstance)) handles.Remove(handle);
        }

        /// <summary>The handle of a value: a peer's own, a Java object's (from NewObject) own, else a new one.</summary>
        public static IntPtr ToHandle(object value)
        {
            if (value == null) return IntPtr.Zero;
            if (value is Android.Runtime.IJavaObject j) return j.Handle;
            if (value is JavaInstance ji)
                lock (gate) return ji.Handle != IntPtr.Zero ? ji.Handle : ji.Handle = NewHandle(ji);
            return NewHandle(value);
        }

        /// <summary>The value behind a handle: a peer, string or array; a Java object with no peer gets a
        /// <see cref="Java.Lang.Object"/> peer.</summary>
        public static object FromHandle(IntPtr handle)
        {
            var o = Target(handle);
            return o is JavaInstance ji ? Peer(handle, ji.ClassName != null ? typeof(Java.Lang.Class) : typeof(Java.Lang.Object)) : o;
        }

        /// <summary>The peer of a handle as <paramref name="type"/>; made through the type's (or its
        /// <c>…Invoker</c>'s) (IntPtr, JniHandleOwnership) constructor when the handle has none of that type.</summary>
        internal static object Peer(IntPtr handle, Type type)
        {
            if (handle == IntPtr.Zero) return null;
            var o = Target(handle);
            if (o != null && type.IsInstanceOfType(o)) return o;
            if (o is string s && type.IsAssignableFrom(typeof(Java.Lang.String))) return new Java.Lang.String(s);
            var t = type.IsInterface || type.IsAbstract ? type.Assembly.GetType(type.FullName + "Invoker") : type;
            if (t == null) throw new InvalidCastException("No peer of type " + type.FullName + " for handle " + handle);
            return Activator.CreateInstance(t, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null,
                new object[] { handle, Android.Runtime.JniHandleOwnership.DoNotTransfer }, null);
        }

        internal static IntPtr ClassHandle(string name)
        {
            lock (gate)
            {
                if (!classes.TryGetValue(name, out var h))
                {
                    h = (IntPtr)(++next);
                    handles[h] = new JavaInstance { JavaClass = "java/lang/Class", ClassName = name, Handle = h };
                    classes[name] = h;
                }
                return h;
            }
        }

        /// <summary>The Java classes of the object behind a handle, most derived first.</summary>
        internal static List<string> ClassesOf(object target)
        {
            var list = new List<string>();
            if (target is JavaInstance ji) list.Add(ji.JavaClass);
            else if (target is string) list.Add("java/lang/String");
            else if (target != null)
                for (var t = target.GetType(); t != null; t = t.BaseType)
                    if (t.GetCustomAttribute<Android.Runtime.RegisterAttribute>(false) is Android.Runtime.RegisterAttribute r && !list.Contains(r.Name))
                        list.Add(r.Name);
            return list;
        }

        internal static string ClassNameOf(IntPtr handle)
        {
            var o = Target(handle);
            if (o is JavaInstance ji && ji.ClassName != null) return ji.ClassName;
            var l = ClassesOf(o);
            return l.Count > 0 ? l[0] : "java/lang/Object";
        }

        internal static IntPtr MethodId(string name, string signature)
        {
            lock (gate) { methodIds.Add(name + "." + signature); return (IntPtr)methodIds.Count; }
        }

        internal static string MethodName(IntPtr id)
        {
            lock (gate) return methodIds[(int)id - 1];
        }

        static JniReplacement Find(string member, object self, string declaringClass, bool isVirtual)
        {
            var names = isVirtual ? ClassesOf(self) : new List<string>();
            names.Add(declaringClass);
            lock (gate)
                foreach (var c in names)
                    if (c != null && replacements.TryGetValue(c + " " + member, out var r)) return r;
            return null;
        }

        /// <summary>Calls a Java method: its replacement, or the default result described on the class.
        /// <paramref name="args"/> points at 8-byte argument slots (JniArgumentValue or JValue).</summary>
        internal static unsafe object Invoke(string declaringClass, string member, object self, void* args, bool isVirtual)
        {
            var sig = member.Substring(member.IndexOf('('));
            var ret = sig.Substring(sig.IndexOf(')') + 1);
            var r = Find(member, self, declaringClass, isVirtual);
            if (r != null) return r(self, Decode(sig, (long*)args));
            if (ret[0] != 'L' || ret == "Ljava/lang/String;") return null;
            var cls = ret.Substring(1, ret.Length - 2);
            if (self is Android.Runtime.IJavaObject j && (cls == declaringClass || ClassesOf(self).Contains(cls))) return self;
            return new JavaInstance { JavaClass = cls };
        }

        internal static unsafe void Create(string declaringClass, string signature, object self, void* args)
        {
            var r = Find("<init>." + signature, null, declaringClass, false);
            if (r != null) r(self, Decode(signature, (long*)args));
        }

        internal static object GetField(string declaringClass, string member, object self)
        {
            var r = Find(member, self, declaringClass, self != null);
            if (r != null) return r(self, Array.Empty<object>());
            var store = self == null ? staticFields : fields.GetOrCreateValue(self);
            var key = self == null ? declaringClass + " " + member : member;
            lock (store)
            {
                if (store.TryGetValue(key, out var v)) return v;
                var type = member.Substring(member.IndexOf('.') + 1);
                return type[0] == 'L' && type != "Ljava/lang/String;" ? store[key] = new JavaInstance { JavaClass = type.Substring(1, type.Length - 2) } : null;
            }
        }

        internal static void SetField(string declaringClass, string member, object self, object value)
        {
            var r = Find(member, self, declaringClass, self != null);
            if (r != null) { r(self, new[] { value }); return; }
            var store = self == null ? staticFields : fields.GetOrCreateValue(self);
            lock (store) store[self == null ? declaringClass + " " + member : member] = value;
        }


        /// <summary>A field value stored as given: a handle's value (its Java object when it has no peer yet).</summary>
        internal static object Decode(IntPtr handle) => handle == IntPtr.Zero ? null : Target(handle);

        static unsafe object[] Decode(string sig, long* p)
        {
            var list = new List<object>();
            for (int i = 1; sig[i] != ')'; i++, p++)
            {
                char c = sig[i];
                int start = i;
                while (sig[i] == '[') i++;
                if (sig[i] == 'L') i = sig.IndexOf(';', i);
                if (sig[start] == '[' || c == 'L') { list.Add(FromHandle(*(IntPtr*)p)); continue; }
                list.Add(c switch
                {
                    'Z' => *(byte*)p != 0, 'B' => *(sbyte*)p, 'C' => *(char*)p, 'S' => *(short*)p, 'I' => *(int*)p,
                    'J' => *p, 'F' => *(float*)p, _ => (object)*(double*)p,
                });
            }
            return list.ToArray();
        }
    }
}
