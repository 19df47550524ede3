// Stand-in for the Java side of JNI: the public face that the Java-side stand-in classes (e.g. the SDK stand-in) use.
using System;

namespace Java.Interop.Emulation
{
    // Marks a plain C# class as the Java-side implementation of a JNI class, e.g. "com/belderel/flybuy/sdk/FlyBuy".
    [AttributeUsage(AttributeTargets.Class, Inherited = false)]
    public sealed class JavaClassAttribute : Attribute
    {
        public JavaClassAttribute(string jniName) { JniName = jniName; }
        public string JniName { get; }
    }

    public static class JavaVM
    {
        // Calls a Java method on a Java value: a [JavaClass] object, a generic value object, a managed peer
        // (through its [Register]ed method, with the arguments wrapped) or a built-in value (String, List, Map ...).
        public static object Call(object target, string javaMethodName, params object[] args)
            => Jvm.CallMethod(target, javaMethodName, args ?? new object[] { null }, null, javaMethodName);

        // Creates a Java-side object of a class: a [JavaClass] class, a built-in one, or the generic value object.
        public static object New(string jniClassName, params object[] args) => Jvm.New(jniClassName, args ?? new object[] { null });
    }
}
