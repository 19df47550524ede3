// Stand-in for Java.Lang.Object of the Xamarin.Android runtime: a managed peer of a Java-side object.
using System;
using Android.Runtime;
using Java.Interop;
using Java.Interop.Emulation;

namespace Java.Lang
{
    [Register("java/lang/Object", DoNotGenerateAcw = true)]
    public partial class Object : IDisposable, IJavaObject, IJavaPeerable
    {
        static readonly JniPeerMembers _members = new XAPeerMembers("java/lang/Object", typeof(Object));

        // An object created in C# is its own Java-side object: the Java side sees this very instance.
        public Object()
        {
            Handle = Jvm.NewLocalRef(this);
            Jvm.Bind(this, Handle);
        }

        public Object(IntPtr handle, JniHandleOwnership transfer)
        {
            if (handle != IntPtr.Zero)
                SetHandle(handle, transfer);
        }

        IntPtr handle;
        bool disposed;

        // A managed peer activated with a zero handle (as the host does for the Application) gets its own
        // Java-side object on first use; a bound class keeps zero until its constructor sets the handle.
        public IntPtr Handle {
            get {
                if (handle == IntPtr.Zero && !disposed && !Jvm.IsBoundType(GetType())) {
                    handle = Jvm.NewLocalRef(this);
                    Jvm.Bind(this, handle);
                }
                return handle;
            }
            protected set { handle = value; }
        }

        public JniObjectReference PeerReference => new JniObjectReference(Handle);

        public virtual JniPeerMembers JniPeerMembers => _members;

        protected virtual IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

        protected virtual Type ThresholdType => typeof(Object);

        // Takes a reference of its own to the Java object and becomes its wrapper.
        protected void SetHandle(IntPtr value, JniHandleOwnership transfer)
        {
            Handle = Jvm.NewGlobalRef(value);
            if ((transfer & JniHandleOwnership.DoNotRegister) == 0)
                Jvm.Bind(this, Handle);
            if ((transfer & (JniHandleOwnership.TransferLocalRef | JniHandleOwnership.TransferGlobalRef)) != 0)
                Jvm.DeleteRef(value);
        }

        public static T GetObject<T>(IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
            => Jvm.GetObject<T>(handle, transfer);

        public static T GetObject<T>(IntPtr jnienv, IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
            => Jvm.GetObject<T>(handle, transfer);

        public void Dispose()
        {
            Dispose(true);
            disposed = true;
            if (handle != IntPtr.Zero)
                Jvm.Unbind(this, handle);
            handle = IntPtr.Zero;
        }

        protected virtual void Dispose(bool disposing)
        {
        }

        // The Java object's toString(); a managed peer has no other Java object to ask.
        public override string ToString()
        {
            var java = handle == IntPtr.Zero ? this : Jvm.Deref(handle);
            return java == this ? base.ToString() : Jvm.CallMethod(java, "toString", new object[0], null, "toString.()Ljava/lang/String;")?.ToString();
        }
    }
}
