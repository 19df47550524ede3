// Stand-in for Java.Util.ArrayList and Java.Util.UUID of the Xamarin.Android runtime.
using System;
using Android.Runtime;
using Java.Interop;

namespace Java.Util
{
    [Register("java/util/ArrayList", DoNotGenerateAcw = true)]
    public class ArrayList : Java.Lang.Object
    {
        static readonly JniPeerMembers _members = new XAPeerMembers("java/util/ArrayList", typeof(ArrayList));

        public override JniPeerMembers JniPeerMembers => _members;
        protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;
        protected override Type ThresholdType => _members.ManagedPeerType;

        protected ArrayList(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        [Register(".ctor", "()V", "")]
        public unsafe ArrayList() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // The generated Xamarin.Android constructor returns early when Handle is already set;
            // this stub has no such check and creates a Java ArrayList every time.
            var __r = _members.InstanceMethods.StartCreateInstance("()V", GetType(), null);
            SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance("()V", this, null);
        }

        public unsafe Java.Lang.Object[] ToArray()
        {
            var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod("toArray.()[Ljava/lang/Object;", this, null);
            return (Java.Lang.Object[])JNIEnv.GetArray(__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof(Java.Lang.Object));
        }
    }

    [Register("java/util/UUID", DoNotGenerateAcw = true)]
    public sealed class UUID : Java.Lang.Object
    {
        internal UUID(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
    }
}
