// Stand-in for Android.Runtime.JNIEnv, JValue and JNINativeWrapper of the Xamarin.Android runtime, over the emulated handle table.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Java.Interop;
using Java.Interop.Emulation;

namespace Android.Runtime
{
    [StructLayout(LayoutKind.Explicit)]
    public struct JValue
    {
        [FieldOffset(0)] internal JniArgumentValue value;

        public JValue(IntPtr l) { value = new JniArgumentValue(l); }
    }

    public static class JNIEnv
    {
        static readonly List<(string name, string sig)> methodIds = new List<(string, string)>();

        public static IntPtr NewString(string text) => Jvm.NewLocalRef(text == null ? null : new string(text.AsSpan()));

        public static string GetString(IntPtr value, JniHandleOwnership transfer) => Jvm.GetObject<object>(value, transfer)?.ToString();

        public static void DeleteLocalRef(IntPtr handle) => Jvm.DeleteRef(handle);
        public static void DeleteGlobalRef(IntPtr handle) => Jvm.DeleteRef(handle);
        public static IntPtr NewGlobalRef(IntPtr handle) => Jvm.NewGlobalRef(handle);

        public static IntPtr ToLocalJniHandle(IJavaObject value) => value == null ? IntPtr.Zero : Jvm.NewGlobalRef(value.Handle);

        public static Array GetArray(IntPtr array_ptr, JniHandleOwnership transfer, Type element_type)
        {
            var java = (Array)Jvm.GetObject<object>(array_ptr, transfer);
            if (java == null)
                return null;
            var result = Array.CreateInstance(element_type, java.Length);
            for (int n = 0; n < java.Length; n++)
                result.SetValue(Jvm.ToManaged(java.GetValue(n), element_type), n);
            return result;
        }

        public static IntPtr NewArray<T>(T[] array)
        {
            if (array == null)
                return IntPtr.Zero;
            var java = new object[array.Length];
            CopyArray(array, java);
            return Jvm.NewLocalRef(java);
        }

        public static void CopyArray<T>(IntPtr src, T[] dest)
        {
            var java = (object[])Jvm.Deref(src);
            for (int n = 0; n < dest.Length && n < java.Length; n++)
                dest[n] = (T)Jvm.ToManaged(java[n], typeof(T));
        }

        public static void CopyArray<T>(T[] src, IntPtr dest) => CopyArray(src, (object[])Jvm.Deref(dest));

        static void CopyArray<T>(T[] src, object[] dest)
        {
            for (int n = 0; n < src.Length && n < dest.Length; n++)
                dest[n] = Jvm.ToJava(src[n]);
        }

        public static bool IsInstanceOf(IntPtr obj, IntPtr clazz) => Jvm.IsInstanceOf(Jvm.Deref(obj), ((Jvm.ClassObject)Jvm.Deref(clazz)).Name);

        public static string GetClassNameFromInstance(IntPtr obj) => Jvm.ClassName(Jvm.Deref(obj))?.Replace('/', '.');

        public static IntPtr GetObjectClass(IntPtr obj) => Jvm.NewLocalRef(Jvm.ClassRef(Jvm.ClassName(Jvm.Deref(obj))));

        public static IntPtr GetMethodID(IntPtr kls, string name, string signature)
        {
            lock (methodIds) {
                methodIds.Add((name, signature));
                return new IntPtr(methodIds.Count);
            }
        }

        public static unsafe void CallVoidMethod(IntPtr jobject, IntPtr jmethod, JValue* parms) => Call(jobject, jmethod, parms);
        public static unsafe void CallVoidMethod(IntPtr jobject, IntPtr jmethod) => Call(jobject, jmethod, null);

        static unsafe object Call(IntPtr jobject, IntPtr jmethod, JValue* parms)
        {
            (string name, string sig) m;
            lock (methodIds)
                m = methodIds[(int)jmethod - 1];
            var target = Jvm.Deref(jobject);
            return Jvm.CallMethod(target, m.name, Jvm.Decode(m.sig, (JniArgumentValue*)parms), Jvm.ClassName(target), m.name + "." + m.sig);
        }
    }

    public static class JNINativeWrapper
    {
        // Connector handlers are reached only when Java calls managed overrides; the emulation calls the managed member itself.
        public static Delegate CreateDelegate(Delegate dlg) => dlg;
    }
}
