// Stand-in for the Java VM behind JNI: the handle table, the Java-side classes found by JNI name, member dispatch and wrapper identity.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using Android.Runtime;

namespace Java.Interop.Emulation
{
    internal static class Jvm
    {
        // A Java object made for a managed subclass; FinishCreateInstance replaces it with the managed peer.
        internal sealed class PendingPeer { }

        internal sealed class ClassObject
        {
            internal ClassObject(string name) { Name = name; }
            internal string Name { get; }
        }

        static readonly object gate = new object();
        static readonly Dictionary<IntPtr, object> refs = new Dictionary<IntPtr, object>();
        static readonly Dictionary<object, IJavaPeerable> peers = new Dictionary<object, IJavaPeerable>(ReferenceEqualityComparer.Instance);
        static readonly Dictionary<string, ClassObject> classes = new Dictionary<string, ClassObject>();
        static readonly Dictionary<string, Type> javaClasses = new Dictionary<string, Type>();
        static readonly Dictionary<string, Type> registered = new Dictionary<string, Type>();
        static readonly HashSet<Assembly> scanned = new HashSet<Assembly>();
        static readonly List<Assembly> pending = new List<Assembly>();
        static long next = 0x1000;
        static int seenAssemblies;
        static bool classpathLoaded;

        // ---- handle table ----
        internal static IntPtr NewLocalRef(object value)
        {
            if (value == null)
                return IntPtr.Zero;
            lock (gate) {
                // Local and global references are the same here: each is a table entry kept until
                // DeleteRef, whereas JNI frees local references when the native frame returns.
                var h = new IntPtr(next += 4);
                refs[h] = value;
                return h;
            }
        }

        internal static IntPtr NewGlobalRef(IntPtr handle) => NewLocalRef(Deref(handle));

        internal static void DeleteRef(IntPtr handle)
        {
            if (handle != IntPtr.Zero)
                lock (gate) refs.Remove(handle);
        }

        internal static object Deref(IntPtr handle)
        {
            if (handle == IntPtr.Zero)
                return null;
            // An unknown or deleted handle throws ArgumentException here, whereas JNI leaves the
            // use of such a reference undefined.
            lock (gate)
                return refs.TryGetValue(handle, out var o) ? o : throw new ArgumentException("Invalid JNI handle 0x" + handle.ToString("x"));
        }

        internal static object ClassRef(string name)
        {
            lock (gate) {
                if (!classes.TryGetValue(name, out var c))
                    classes[name] = c = new ClassObject(name);
                return c;
            }
        }

        // ---- peers and wrappers ----
        internal static void Bind(IJavaPeerable peer, IntPtr handle)
        {
            var obj = Deref(handle);
            lock (gate)
                if (!peers.TryGetValue(obj, out var old) || old.PeerReference.Handle == IntPtr.Zero)
                    peers[obj] = peer;
        }

        internal static void Unbind(IJavaPeerable peer, IntPtr handle)
        {
            lock (gate) {
                if (refs.TryGetValue(handle, out var obj) && peers.TryGetValue(obj, out var p) && p == peer)
                    peers.Remove(obj);
                refs.Remove(handle);
            }
        }

        internal static void FinishPeer(IJavaPeerable self)
        {
            var h = self.PeerReference.Handle;
            lock (gate)
                if (refs.TryGetValue(h, out var o) && o is PendingPeer)
                    refs[h] = self;
        }

        static readonly System.Collections.Concurrent.ConcurrentDictionary<Type, bool> bound = new System.Collections.Concurrent.ConcurrentDictionary<Type, bool>();
        internal static bool IsBoundType(Type t) => bound.GetOrAdd(t, x => x.GetCustomAttribute<RegisterAttribute>(false)?.DoNotGenerateAcw == true);
        internal static string ClassName(Type bound) => bound.GetCustomAttribute<RegisterAttribute>(false).Name;

        internal static T GetObject<T>(IntPtr handle, JniHandleOwnership transfer) where T : class
        {
            if (handle == IntPtr.Zero)
                return null;
            var v = Deref(handle);
            try {
                return (T)ToManaged(v, typeof(T));
            } finally {
                if (transfer == JniHandleOwnership.TransferLocalRef || transfer == JniHandleOwnership.TransferGlobalRef)
                    DeleteRef(handle);
            }
        }

        // A Java value as the managed side sees it: the most-derived wrapper, kept once per Java object.
        internal static object ToManaged(object v, Type t)
        {
            if (v == null)
                return null;
            if (t == typeof(string))
                return v.ToString();
            var u = Nullable.GetUnderlyingType(t) ?? t;
            if (u.IsPrimitive || u.IsEnum)
                return Convert.ChangeType(v, u);
            if (v is IJavaPeerable && t.IsInstanceOfType(v))
                return v;
            if (!typeof(IJavaObject).IsAssignableFrom(t) && t.IsInstanceOfType(v))
                return v;
            lock (gate)
                if (peers.TryGetValue(v, out var w) && w.PeerReference.Handle != IntPtr.Zero && t.IsInstanceOfType(w))
                    return w;
            var type = WrapperTypeFor(v);
            if (type == null || !t.IsAssignableFrom(type))
                type = t;
            if (type.IsAbstract || type.IsInterface)
                type = type.Assembly.GetType(type.FullName + "Invoker") ?? throw new InvalidCastException("No invoker for " + t.FullName);
            var ctor = type.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null,
                new[] { typeof(IntPtr), typeof(JniHandleOwnership) }, null) ?? throw new InvalidCastException("No activation constructor on " + type.FullName);
            try {
                return ctor.Invoke(new object[] { NewLocalRef(v), JniHandleOwnership.TransferLocalRef });
            } catch (TargetInvocationException e) {
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                throw;
            }
        }

        // A managed value as the Java side sees it.
        internal static object ToJava(object m)
        {
            switch (m) {
                case IJavaPeerable p: return Deref(p.PeerReference.Handle);
                case IJavaObject o: return Deref(o.Handle);
                default: return m;
            }
        }

        static Type WrapperTypeFor(object v)
        {
            if (v is JavaValueObject jv)
                return ManagedTypeFor(jv.ClassName);
            for (var t = v.GetType(); t != null && t != typeof(object); t = t.BaseType) {
                var a = t.GetCustomAttribute<JavaClassAttribute>(false);
                var mt = a != null ? ManagedTypeFor(a.JniName) : null;
                if (mt != null)
                    return mt;
            }
            return ManagedTypeFor(ClassName(v));
        }

        // ---- class names ----
        internal static string ClassName(object v)
        {
            switch (v) {
                case null: return null;
                case JavaValueObject jv: return jv.ClassName;
                case JavaEnumConstant ec: return ec.ClassName;
                case ClassObject _: return "java/lang/Class";
                case string _: return "java/lang/String";
                case int _: return "java/lang/Integer";
                case bool _: return "java/lang/Boolean";
                case long _: return "java/lang/Long";
                case float _: return "java/lang/Float";
                case double _: return "java/lang/Double";
                case Guid _: return "java/util/UUID";
                case int[] _: return "[I";
                // Every array other than int[] is named Object[], whereas Java keeps the element
                // type; for example, a String array is [Ljava/lang/String; in Java.
                case Array _: return "[Ljava/lang/Object;";
                case IDictionary _: return "java/util/HashMap";
                case IList _: return "java/util/ArrayList";
            }
            for (var t = v.GetType(); t != null; t = t.BaseType) {
                var name = t.GetCustomAttribute<JavaClassAttribute>(false)?.JniName ?? t.GetCustomAttribute<RegisterAttribute>(false)?.Name;
                if (name != null)
                    return name;
            }
            // Values with no mapping, such as short or char, are named java/lang/Object here,
            // whereas Java boxes them as Short or Character.
            return "java/lang/Object";
        }

        internal static bool IsInstanceOf(object v, string className)
        {
            if (v == null)
                return false;
            if (className == "java/lang/Object" || className == ClassName(v))
                return true;
            var names = new HashSet<string>();
            if (v is IList) names.UnionWith(new[] { "java/util/List", "java/util/Collection" });
            if (v is IDictionary) names.Add("java/util/Map");
            var types = new List<Type>();
            for (var t = v.GetType(); t != null; t = t.BaseType) types.Add(t);
            for (var t = WrapperTypeFor(v); t != null; t = t.BaseType) types.Add(t);
            foreach (var t in types.ToArray()) types.AddRange(t.GetInterfaces());
            foreach (var t in types) {
                var jc = t.GetCustomAttribute<JavaClassAttribute>(false);
                if (jc != null) names.Add(jc.JniName);
                var r = t.GetCustomAttribute<RegisterAttribute>(false);
                if (r != null) names.Add(r.Name);
            }
            return names.Contains(className);
        }

        // ---- class lookup (lazy; the "classpath" is the loaded assemblies plus the *.dll beside the app) ----
        internal static void NoteAssembly(Assembly a)
        {
            lock (gate)
                if (!scanned.Contains(a) && !pending.Contains(a))
                    pending.Add(a);
        }

        static void Scan()
        {
            var loaded = AppDomain.CurrentDomain.GetAssemblies();
            List<Assembly> todo;
            lock (gate) {
                if (loaded.Length != seenAssemblies) {
                    seenAssemblies = loaded.Length;
                    pending.AddRange(loaded.Where(a => !scanned.Contains(a) && !pending.Contains(a)));
                }
                todo = pending.ToList();
                pending.Clear();
                scanned.UnionWith(todo);
            }
            var self = typeof(Jvm).Assembly;
            foreach (var a in todo) {
                if (a != self && !a.GetReferencedAssemblies().Any(n => n.Name == self.GetName().Name))
                    continue;
                Type[] types;
                try { types = a.GetTypes(); } catch (ReflectionTypeLoadException e) { types = e.Types.Where(t => t != null).ToArray(); }
                lock (gate)
                    foreach (var t in types) {
                        var jc = t.GetCustomAttribute<JavaClassAttribute>(false);
                        if (jc != null && !javaClasses.ContainsKey(jc.JniName))
                            javaClasses[jc.JniName] = t;
                        var r = t.GetCustomAttribute<RegisterAttribute>(false);
                        if (r != null && (t.IsInterface || typeof(IJavaObject).IsAssignableFrom(t))
                            && (!registered.TryGetValue(r.Name, out var old) || old.Name.EndsWith("Invoker")))
                            registered[r.Name] = t;
                    }
                a.GetType("Java.Interop.__TypeRegistrations")?.GetMethod("RegisterPackages", BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(null, null);
            }
        }

        static void LoadClasspath()
        {
            lock (gate) {
                if (classpathLoaded)
                    return;
                classpathLoaded = true;
            }
            var loaded = new HashSet<string>(AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetName().Name));
            var self = typeof(Jvm).Assembly.GetName().Name;
            foreach (var path in Directory.GetFiles(AppContext.BaseDirectory, "*.dll")) {
                try {
                    using (var pe = new System.Reflection.PortableExecutable.PEReader(File.OpenRead(path))) {
                        if (!pe.HasMetadata) continue;
                        var md = System.Reflection.Metadata.PEReaderExtensions.GetMetadataReader(pe);
                        if (!md.IsAssembly || loaded.Contains(md.GetString(md.GetAssemblyDefinition().Name))
                            || !md.AssemblyReferences.Any(r => md.GetString(md.GetAssemblyReference(r).Name) == self))
                            continue;
                    }
                    Assembly.LoadFrom(path);
                } catch (BadImageFormatException) {
                } catch (FileLoadException) {
                }
            }
        }

        static Type Find(Dictionary<string, Type> map, string name, bool packages)
        {
            for (int pass = 0; pass < 3; pass++) {
                if (pass == 2) LoadClasspath();
                if (pass > 0) Scan();
                if (packages && pass > 0 && TypeManager.Lookup(name) is Type t)
                    return t;
                lock (gate)
                    if (map.TryGetValue(name, out var found))
                        return found;
            }
            return null;
        }

        internal static Type ManagedTypeFor(string className) => className == null ? null : Find(registered, className, true);
        internal static Type JavaClassFor(string className) => Find(javaClasses, className, false);

        // ---- dispatch ----
        internal static Exception Unknown(string className, string id) =>
            new Java.Lang.Exception("java.lang.NoSuchMethodError: " + className + " has no member " + id);

        internal static unsafe object Invoke(string className, string id, object target, bool isStatic, JniArgumentValue* args)
        {
            int dot = id.IndexOf('.');
            string name = id.Substring(0, dot), sig = id.Substring(dot + 1);
            var values = Decode(sig, args);
            if (!isStatic)
                return CallMethod(target, name, values, className, id);
            var type = JavaClassFor(className);
            if (type != null && TryCall(type, null, name, values, out var r))
                return r;
            if (type == null && JavaValueObject.TryStatic(className, name, values, out r))
                return r;
            throw Unknown(className, id);
        }

        internal static unsafe object Construct(string className, Type managedPeerType, string sig, JniArgumentValue* args)
            => New(className, Decode(sig, args), managedPeerType, sig);

        internal static object New(string className, object[] values, Type managedPeerType = null, string sig = null)
        {
            switch (className) {
                // An int argument, which Java takes as the initial capacity, fails the IEnumerable
                // cast here.
                case "java/util/ArrayList": return values.Length == 0 ? new List<object>() : new List<object>(((IEnumerable)values[0]).Cast<object>());
                // Arguments are ignored, so new HashMap(otherMap) starts empty here, whereas Java
                // copies the given map's entries.
                case "java/util/HashMap": return new Dictionary<object, object>();
                case "java/lang/Integer": return Convert.ToInt32(values[0]);
                case "java/lang/Boolean": return Convert.ToBoolean(values[0]);
                // Any argument is turned into text by its ToString, so a char or byte array gives
                // the array's .NET type name rather than its characters, as Java's String
                // constructors would.
                case "java/lang/String": return values.Length == 0 ? "" : values[0].ToString();
            }
            var type = JavaClassFor(className);
            if (type != null) {
                var ctor = Pick(type.GetConstructors(), values, out var conv);
                if (ctor == null)
                    throw Unknown(className, sig ?? "<init>/" + values.Length);
                return Run(() => ((ConstructorInfo)ctor).Invoke(conv));
            }
            managedPeerType ??= ManagedTypeFor(className);
            if (managedPeerType == null)
                throw new Java.Lang.Exception("java.lang.NoClassDefFoundError: " + className);
            return JavaValueObject.Create(className, managedPeerType, sig, values);
        }

        internal static object GetStaticField(string className, string encodedMember)
        {
            int dot = encodedMember.IndexOf('.');
            string name = encodedMember.Substring(0, dot);
            // For a class with no Java-side class, any static field typed as the class itself
            // yields an enum constant of that name, whereas Java throws NoSuchFieldError for a
            // field the class does not declare.
            var type = JavaClassFor(className);
            if (type != null) {
                var f = type.GetField(name, BindingFlags.Public | BindingFlags.Static);
                if (f != null) return f.GetValue(null);
                var p = type.GetProperty(name, BindingFlags.Public | BindingFlags.Static);
                if (p != null) return Run(() => p.GetValue(null));
            } else if (encodedMember.Substring(dot + 1) == "L" + className + ";")
                return JavaEnumConstant.Get(className, name);
            throw Unknown(className, encodedMember);
        }

        // Calls a Java method on any Java value.
        internal static object CallMethod(object target, string name, object[] args, string className, string id)
        {
            switch (target) {
                case null:
                    throw new Java.Lang.Exception("java.lang.NullPointerException: " + className + "." + id + " on null");
                case JavaValueObject jv:
                    if (jv.TryInvoke(name, args, out var r)) return r;
                    break;
                case IJavaPeerable peer:
                    if (TryCallPeer(peer, name, args, out r) || TryBuiltin(target, name, args, out r)) return r;
                    break;
                default:
                    if (TryCall(target.GetType(), target, name, args, out r) || TryBuiltin(target, name, args, out r)) return r;
                    break;
            }
            throw Unknown(className ?? ClassName(target), id);
        }

        static bool TryCall(Type type, object target, string name, object[] args, out object result)
        {
            var flags = BindingFlags.Public | (target == null ? BindingFlags.Static : BindingFlags.Instance);
            var m = Pick(type.GetMethods(flags).Where(x => x.Name == name), args, out var conv);
            result = m == null ? null : Run(() => ((MethodInfo)m).Invoke(target, conv));
            return m != null;
        }

        // A managed peer answers through the methods its class or interfaces [Register] under the Java name.
        static bool TryCallPeer(IJavaPeerable peer, string name, object[] args, out object result)
        {
            var t = peer.GetType();
            const BindingFlags all = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
            var m = t.GetMethods(all).Concat(t.GetInterfaces().SelectMany(i => i.GetMethods()))
                .FirstOrDefault(x => x.GetParameters().Length == args.Length && RegisterOf(x)?.Name == name);
            result = null;
            if (m == null)
                return false;
            var ps = m.GetParameters();
            var margs = new object[args.Length];
            for (int n = 0; n < args.Length; n++)
                margs[n] = ToManaged(args[n], ps[n].ParameterType);
            result = ToJava(Run(() => m.Invoke(peer, margs)));
            return true;
        }

        // The [Register] of a method or of the bound method it overrides.
        static RegisterAttribute RegisterOf(MethodInfo m)
        {
            while (m != null) {
                var r = m.GetCustomAttribute<RegisterAttribute>(false);
                if (r != null || m.GetBaseDefinition() == m)
                    return r;
                m = m.DeclaringType.BaseType?.GetMethod(m.Name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null,
                    m.GetParameters().Select(p => p.ParameterType).ToArray(), null);
            }
            return null;
        }

        static bool TryBuiltin(object target, string name, object[] a, out object r)
        {
            r = null;
            switch (target) {
                case string s when name == "toString": r = s; return true;
                case string s when name == "length": r = s.Length; return true;
                case IList l when !(l is Array):
                    switch (name) {
                        case "size": r = l.Count; return true;
                        // For a List<T>, an index out of range throws .NET's
                        // ArgumentOutOfRangeException, not Java's IndexOutOfBoundsException.
                        case "get": r = l[Convert.ToInt32(a[0])]; return true;
                        case "isEmpty": r = l.Count == 0; return true;
                        case "add" when a.Length == 1: l.Add(a[0]); r = true; return true;
                        case "toArray": var arr = new object[l.Count]; l.CopyTo(arr, 0); r = arr; return true;
                    }
                    break;
                case IDictionary d:
                    switch (name) {
                        case "size": r = d.Count; return true;
                        // A null key throws here, because .NET dictionaries reject null keys,
                        // whereas Java's HashMap accepts one.
                        case "get": r = d.Contains(a[0]) ? d[a[0]] : null; return true;
                        case "containsKey": r = d.Contains(a[0]); return true;
                        case "put": r = d.Contains(a[0]) ? d[a[0]] : null; d[a[0]] = a[1]; return true;
                    }
                    break;
                case int i when name == "intValue": r = i; return true;
                case bool b when name == "booleanValue": r = b; return true;
            }
            switch (name) {
                // Lists, maps and booleans print in .NET style here, whereas Java prints contents
                // and lowercase. For example, a List gives its type name instead of [a, b], and
                // true gives True.
                case "toString" when a.Length == 0: r = target.ToString(); return true;
                // Lists and maps compare by reference here, whereas Java's List and Map equals
                // compare contents.
                case "equals" when a.Length == 1: r = Equals(target, a[0]); return true;
                // Values come from .NET's GetHashCode, so a string's hash differs from Java's
                // specified formula and can change from one process to the next.
                case "hashCode" when a.Length == 0: r = target.GetHashCode(); return true;
                case "getClass" when a.Length == 0: r = ClassRef(ClassName(target)); return true;
            }
            return false;
        }

        // Overloads by arity, ties broken by how well the argument kinds fit.
        static MethodBase Pick(IEnumerable<MethodBase> candidates, object[] args, out object[] converted)
        {
            // JNI calls the exact method named by its signature, but here the overload is chosen
            // by arity and fit. For example, with an int argument, foo(int) scores 3 and foo(long)
            // scores 1 after conversion, so foo(int) wins; on equal scores the first candidate is
            // kept.
            MethodBase best = null;
            int bestScore = -1;
            converted = null;
            foreach (var c in candidates) {
                var ps = c.GetParameters();
                if (ps.Length != args.Length)
                    continue;
                int score = 0;
                var conv = new object[args.Length];
                for (int n = 0; n < ps.Length && score >= 0; n++) {
                    var pt = ps[n].ParameterType;
                    var a = args[n];
                    conv[n] = a;
                    if (a == null)
                        score += !pt.IsValueType || Nullable.GetUnderlyingType(pt) != null ? 1 : -1000;
                    else if (pt.IsInstanceOfType(a))
                        score += pt == a.GetType() ? 3 : 2;
                    else if (a is IConvertible && (Nullable.GetUnderlyingType(pt) ?? pt).IsPrimitive) {
                        try { conv[n] = Convert.ChangeType(a, Nullable.GetUnderlyingType(pt) ?? pt); score += 1; } catch (Exception) { score = -1; }
                    } else
                        score = -1;
                }
                if (score > bestScore) {
                    best = c;
                    bestScore = score;
                    converted = conv;
                }
            }
            return best;
        }

        static object Run(Func<object> call)
        {
            try {
                return call();
            } catch (TargetInvocationException e) {
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                throw;
            }
        }

        // ---- signatures ----
        internal static List<string> ParameterTypes(string sig)
        {
            var list = new List<string>();
            int i = sig.IndexOf('(') + 1;
            while (i > 0 && i < sig.Length && sig[i] != ')') {
                int start = i;
                while (sig[i] == '[') i++;
                i = sig[i] == 'L' ? sig.IndexOf(';', i) + 1 : i + 1;
                list.Add(sig.Substring(start, i - start));
            }
            return list;
        }

        internal static unsafe object[] Decode(string sig, JniArgumentValue* args)
        {
            var types = ParameterTypes(sig);
            var values = new object[types.Count];
            for (int n = 0; n < values.Length; n++) {
                var a = args[n];
                switch (types[n][0]) {
                    case 'Z': values[n] = a.z; break;
                    case 'I': case 'S': case 'B': case 'C': values[n] = a.i; break;
                    case 'J': values[n] = a.j; break;
                    case 'F': values[n] = a.f; break;
                    case 'D': values[n] = a.d; break;
                    default: values[n] = Deref(a.l); break;
                }
            }
            return values;
        }
    }
}
