// Stand-in for Java.Lang.Throwable and Java.Lang.Exception of the Xamarin.Android runtime: a managed exception that is also a Java peer.
using System;
using Android.Runtime;
using Java.Interop;
using Java.Interop.Emulation;

namespace Java.Lang
{
    [Register("java/lang/Throwable", DoNotGenerateAcw = true)]
    public class Throwable : System.Exception, IJavaObject, IJavaPeerable
    {
        static readonly JniPeerMembers _members = new XAPeerMembers("java/lang/Throwable", typeof(Throwable));
        readonly string message;

        public Throwable(string message) : base(message)
        {
            this.message = message;
            // Unlike Xamarin.Android, where this constructor creates a new java.lang.Throwable
            // through JNI, this stub registers the managed exception itself as its Java-side
            // object.
            Handle = Jvm.NewLocalRef(this);
            Jvm.Bind(this, Handle);
        }

        public Throwable(IntPtr handle, JniHandleOwnership transfer)
        {
            if (handle == IntPtr.Zero)
                return;
            Handle = Jvm.NewGlobalRef(handle);
            Jvm.Bind(this, Handle);
            if (transfer == JniHandleOwnership.TransferLocalRef)
                Jvm.DeleteRef(handle);
        }

        public IntPtr Handle { get; private set; }
        public JniObjectReference PeerReference => new JniObjectReference(Handle);
        public virtual JniPeerMembers JniPeerMembers => _members;
        protected virtual IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;
        protected virtual Type ThresholdType => typeof(Throwable);

        // The Java-side getMessage() of a wrapped Java exception.
        public override string Message {
            get {
                var java = Jvm.Deref(Handle);
                return java == null || java == this ? message : Jvm.CallMethod(java, "getMessage", new object[0], null, "getMessage.()Ljava/lang/String;")?.ToString();
            }
        }

        [Register("getMessage", "()Ljava/lang/String;", "")]
        string JavaMessage() => message;

        public void Dispose()
        {
            Dispose(true);
            Jvm.Unbind(this, Handle);
            Handle = IntPtr.Zero;
        }

        protected virtual void Dispose(bool disposing)
        {
        }
    }

    [Register("java/lang/Exception", DoNotGenerateAcw = true)]
    public class Exception : Throwable
    {
        public Exception(string message) : base(message)
        {
        }

        public Exception(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer)
        {
        }
    }
}
