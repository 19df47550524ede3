// Stand-in for the Java.Interop value types and registration helpers (JniObjectReference, JniArgumentValue, TypeManager ...).
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Java.Interop.Emulation;

namespace Java.Interop
{
    public interface IJavaPeerable : IDisposable
    {
        JniObjectReference PeerReference { get; }
    }

    /// <summary>
    /// Holds only a handle, whereas the Java.Interop struct also records whether the reference is
    /// local, global or weak global.
    /// </summary>
    public struct JniObjectReference
    {
        public JniObjectReference(IntPtr handle) { Handle = handle; }
        public IntPtr Handle { get; }
    }

    // A union of one JNI argument; the encoded signature says which field holds the value.
    [StructLayout(LayoutKind.Explicit)]
    public struct JniArgumentValue
    {
        [FieldOffset(0)] internal bool z;
        [FieldOffset(0)] internal int i;
        [FieldOffset(0)] internal long j;
        [FieldOffset(0)] internal float f;
        [FieldOffset(0)] internal double d;
        [FieldOffset(0)] internal IntPtr l;

        /// <summary>
        /// Only bool, int and handle values can be built here; the long, float and double fields
        /// have no constructor, unlike Java.Interop, which has one for each JNI type.
        /// </summary>
        public JniArgumentValue(bool value) : this() { z = value; }
        public JniArgumentValue(int value) : this() { i = value; }
        public JniArgumentValue(IntPtr value) : this() { l = value; }
    }

    public sealed class JniType
    {
        readonly string name;
        IntPtr handle;

        internal JniType(string jniName) { name = jniName; }

        public string Name => name;

        // A global reference to the class object, made on first use.
        public JniObjectReference PeerReference {
            get {
                if (handle == IntPtr.Zero)
                    handle = Jvm.NewLocalRef(Jvm.ClassRef(name));
                return new JniObjectReference(handle);
            }
        }
    }

    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Constructor)]
    public sealed class JavaTypeParametersAttribute : Attribute
    {
        public JavaTypeParametersAttribute(string[] typeParameters) { TypeParameters = typeParameters; }
        public string[] TypeParameters { get; }
    }

    public static class TypeManager
    {
        static readonly Dictionary<string, List<Converter<string, Type>>> packages = new Dictionary<string, List<Converter<string, Type>>>();

        public static void RegisterPackages(string[] packages, Converter<string, Type>[] lookups)
        {
            lock (TypeManager.packages)
                for (int n = 0; n < packages.Length; n++) {
                    if (!TypeManager.packages.TryGetValue(packages[n], out var list))
                        TypeManager.packages[packages[n]] = list = new List<Converter<string, Type>>();
                    list.Add(lookups[n]);
                }
        }

        // Entries are "java/Name:Managed.Name", sorted by the Java part; nested types are written Outer/Inner.
        public static string LookupTypeMapping(string[] mappings, string javaType)
        {
            int lo = 0, hi = mappings.Length - 1;
            while (lo <= hi) {
                int mid = (lo + hi) / 2;
                string entry = mappings[mid];
                int colon = entry.IndexOf(':');
                int c = string.CompareOrdinal(entry.Substring(0, colon), javaType);
                if (c == 0)
                    return entry.Substring(colon + 1).Replace('/', '+');
                if (c < 0) lo = mid + 1; else hi = mid - 1;
            }
            return null;
        }

        internal static Type Lookup(string javaType)
        {
            int slash = javaType.LastIndexOf('/');
            List<Converter<string, Type>> list;
            lock (packages)
                if (slash < 0 || !packages.TryGetValue(javaType.Substring(0, slash), out list))
                    return null;
            foreach (var lookup in list.ToArray()) {
                var t = lookup(javaType);
                if (t != null)
                    return t;
            }
            return null;
        }
    }
}
