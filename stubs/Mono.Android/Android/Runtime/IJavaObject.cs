// Stand-in for Android.Runtime.IJavaObject and the JavaCast extension of the Xamarin.Android runtime.
using System;
using Java.Interop.Emulation;

namespace Android.Runtime
{
    public interface IJavaObject : IDisposable
    {
        IntPtr Handle { get; }
    }

    public static class Extensions
    {
        // The same object when it already is a TResult; otherwise a TResult wrapper when the Java object is an instance of its class.
        public static TResult JavaCast<TResult>(this IJavaObject instance) where TResult : class, IJavaObject
        {
            if (instance == null || instance is TResult)
                return instance as TResult;
            var java = Jvm.Deref(instance.Handle);
            var reg = (RegisterAttribute)Attribute.GetCustomAttribute(typeof(TResult), typeof(RegisterAttribute), false);
            if (reg == null || !Jvm.IsInstanceOf(java, reg.Name))
                throw new InvalidCastException("Unable to convert instance of type '" + Jvm.ClassName(java) + "' to type '" + typeof(TResult).FullName + "'.");
            return (TResult)Jvm.ToManaged(java, typeof(TResult));
        }
    }
}
