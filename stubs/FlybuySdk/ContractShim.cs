// Stands in for the JNI emulation's Java.Interop.Emulation API until the Android stand-in provides it (temporary).
using System;
using System.Linq;

namespace Java.Interop.Emulation
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class JavaClassAttribute : Attribute
    {
        public JavaClassAttribute(string jniName) { JniName = jniName; }
        public string JniName { get; }
    }

    public static class JavaVM
    {
        public static object Call(object target, string javaMethodName, params object[] args) => target.GetType().GetMethods().First(m => m.Name == javaMethodName && m.GetParameters().Length == args.Length).Invoke(target, args);
        public static object New(string jniClassName, params object[] args) => throw new NotImplementedException();
        public static string GetClassName(object value) => throw new NotImplementedException();
    }
}
