// Stand-in for Java.Lang.Integer, Boolean and String of the Xamarin.Android runtime: wrappers of boxed Java values.
using System;
using Android.Runtime;
using Java.Interop.Emulation;

namespace Java.Lang
{
    /// <summary>
    /// These wrappers have only constructors, while the Java.Lang classes also expose value
    /// accessors such as IntValue.
    /// </summary>
    [Register("java/lang/Integer", DoNotGenerateAcw = true)]
    public sealed class Integer : Object
    {
        internal Integer(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public Integer(int value) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            SetHandle(Jvm.NewLocalRef(value), JniHandleOwnership.TransferLocalRef);
        }
    }

    [Register("java/lang/Boolean", DoNotGenerateAcw = true)]
    public sealed class Boolean : Object
    {
        internal Boolean(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public Boolean(bool value) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            SetHandle(Jvm.NewLocalRef(value), JniHandleOwnership.TransferLocalRef);
        }
    }

    [Register("java/lang/String", DoNotGenerateAcw = true)]
    public sealed class String : Object
    {
        internal String(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
    }
}
