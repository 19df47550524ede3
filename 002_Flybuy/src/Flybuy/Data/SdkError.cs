/*
 * Wraps a Java error object so that .NET code can read the error text meant for the user.
 * UserError is exposed as a method rather than a property. It calls the Java userError method
 * non-virtually on this instance through the shared _members table and copies the returned Java
 * string into a managed one.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Flybuy.Data {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.belderel.flybuy.sdk.data.common']/class[@name='SdkError']"
	[global::Android.Runtime.Register ("com/belderel/flybuy/sdk/data/common/SdkError", DoNotGenerateAcw=true)]
	public sealed class SdkError : global::Java.Lang.Object {

		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		internal SdkError (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/belderel/flybuy/sdk/data/common/SdkError", typeof (SdkError));

		// Metadata.xml XPath method reference: path="/api/package[@name='com.belderel.flybuy.sdk.data.common']/class[@name='SdkError']/method[@name='userError' and count(parameter)=0]"
		[Register ("userError", "()Ljava/lang/String;", "")]
		public unsafe string? UserError ()
		{
			// The id must match the Java method name and its no-argument, string-returning
			// signature.
			const string __id = "userError.()Ljava/lang/String;";
			try {
				global::Java.Interop.JniObjectReference __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				// GetString releases the local reference after copying. A null return from Java
				// becomes null here.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}
	}
}
