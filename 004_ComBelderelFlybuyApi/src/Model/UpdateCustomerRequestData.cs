/*
 * Managed peer for the Java class UpdateCustomerRequestData. No fields or methods of it are bound.
 * DoNotGenerateAcw means no Java wrapper is generated, and the one static _members supplies the
 * class handle and the managed type.
 */
using Android.Runtime;
using Java.Interop;
using System;

namespace Com.Belderel.Flybuy.Api.Model
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.belderel.flybuy.api.model']/class[@name='UpdateCustomerRequestData']"
	[global::Android.Runtime.Register ("com/belderel/flybuy/api/model/UpdateCustomerRequestData", DoNotGenerateAcw=true)]
	public sealed class UpdateCustomerRequestData : global::Java.Lang.Object {

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/belderel/flybuy/api/model/UpdateCustomerRequestData", typeof (UpdateCustomerRequestData));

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

		/// <summary>
		/// Wrappers of this type only come from the runtime, which passes the JNI handle and, in
		/// transfer, whether the wrapper now owns it.
		/// </summary>
		internal UpdateCustomerRequestData (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
