/*
 * Wraps a Java class as an opaque managed peer with no members of its own. Instances are only
 * built from an existing JNI reference, through the internal constructor. They can be passed back
 * to Java as they are. The _members table, keyed by the JNI class name, supplies the class handle
 * and peer type that the runtime needs.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Flybuy.Data {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.belderel.flybuy.sdk.data.customer']/class[@name='LoginInfo']"
	[global::Android.Runtime.Register ("com/belderel/flybuy/sdk/data/customer/LoginInfo", DoNotGenerateAcw=true)]
	public sealed class LoginInfo : global::Java.Lang.Object {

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

		internal LoginInfo (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/belderel/flybuy/sdk/data/customer/LoginInfo", typeof (LoginInfo));
	}
}
