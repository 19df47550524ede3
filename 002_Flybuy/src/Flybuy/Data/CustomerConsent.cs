/*
 * Wraps a Java consent object that holds two flags, terms of service and age verification, as a
 * managed peer. Besides the internal constructor that adopts an existing handle, it has a public
 * constructor that creates a new Java object by passing both booleans over JNI.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Flybuy.Data {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.belderel.flybuy.sdk.data.customer']/class[@name='CustomerConsent']"
	[global::Android.Runtime.Register ("com/belderel/flybuy/sdk/data/customer/CustomerConsent", DoNotGenerateAcw=true)]
	public sealed class CustomerConsent : global::Java.Lang.Object {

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

		internal CustomerConsent (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/belderel/flybuy/sdk/data/customer/CustomerConsent", typeof (CustomerConsent));

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.belderel.flybuy.sdk.data.customer']/class[@name='CustomerConsent']/constructor[@name='CustomerConsent' and count(parameter)=2 and parameter[1][@type='boolean'] and parameter[2][@type='boolean']]"
		[Register (".ctor", "(ZZ)V", "")]
		public unsafe CustomerConsent (bool termsOfService, bool ageVerification) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means this managed object is already tied to a Java instance.
			// Creating another one here would leave that instance unlinked.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			try {
				// The two argument slots live on the stack and follow the (ZZ)V signature order:
				// terms of service first, then age verification.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (termsOfService);
				__args [1] = new JniArgumentValue (ageVerification);
				var __r = _members.InstanceMethods.StartCreateInstance ("(ZZ)V", ((object) this).GetType (), __args);
				// SetHandle must bind the reference from StartCreateInstance to this peer, taking
				// ownership of the local reference, before FinishCreateInstance completes
				// construction with the same signature and arguments.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(ZZ)V", this, __args);
			} finally {
			}
		}
	}
}
