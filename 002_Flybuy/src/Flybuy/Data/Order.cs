/*
 * Reads the fields of a Java order object through JNI. Each property getter finds a Java getter in
 * the shared static _members table by a "name.(args)return" id and calls it non-virtually on this
 * instance. It then converts the result: object returns become managed wrappers or strings that
 * take over the JNI local reference, and the int id comes back by value. No setters exist, so the
 * object is read-only from the managed side.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Flybuy.Data {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.belderel.flybuy.sdk.data.room.domain']/class[@name='Order']"
	[global::Android.Runtime.Register ("com/belderel/flybuy/sdk/data/room/domain/Order", DoNotGenerateAcw=true)]
	public sealed class Order : global::Java.Lang.Object {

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

		internal Order (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/belderel/flybuy/sdk/data/room/domain/Order", typeof (Order));

		public unsafe global::Flybuy.Data.CustomerInfo? Customer {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.belderel.flybuy.sdk.data.room.domain']/class[@name='Order']/method[@name='getCustomer' and count(parameter)=0]"
			[Register ("getCustomer", "()Lcom/belderel/flybuy/sdk/data/customer/CustomerInfo;", "")]
			get {
				// The id joins the Java method name with its JNI signature. It must match the Java
				// method exactly, or the method cannot be found.
				const string __id = "getCustomer.()Lcom/belderel/flybuy/sdk/data/customer/CustomerInfo;";
				try {
					// This is a non-virtual call, so the Java class's own getCustomer runs. null
					// is passed because the method takes no arguments.
					global::Java.Interop.JniObjectReference __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					// GetObject finds or makes the managed wrapper for the handle and takes over
					// the local reference. A null Java result comes back as null, hence the
					// nullable return type.
					return global::Java.Lang.Object.GetObject<global::Flybuy.Data.CustomerInfo> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		public unsafe global::Flybuy.Data.CustomerState? CustomerState {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.belderel.flybuy.sdk.data.room.domain']/class[@name='Order']/method[@name='getCustomerState' and count(parameter)=0]"
			[Register ("getCustomerState", "()Lcom/belderel/flybuy/sdk/data/customer/CustomerState;", "")]
			get {
				const string __id = "getCustomerState.()Lcom/belderel/flybuy/sdk/data/customer/CustomerState;";
				try {
					global::Java.Interop.JniObjectReference __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					// This follows the same path as Customer, but the handle is wrapped as the
					// CustomerState enum peer. The value can then be compared with constants such
					// as CustomerState.Waiting.
					return global::Java.Lang.Object.GetObject<global::Flybuy.Data.CustomerState> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		public unsafe int Id {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.belderel.flybuy.sdk.data.room.domain']/class[@name='Order']/method[@name='getId' and count(parameter)=0]"
			[Register ("getId", "()I", "")]
			get {
				const string __id = "getId.()I";
				try {
					// A primitive int comes back by value, so there is no reference to wrap or
					// release.
					int __rm = _members.InstanceMethods.InvokeNonvirtualInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		public unsafe string? PartnerIdentifier {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.belderel.flybuy.sdk.data.room.domain']/class[@name='Order']/method[@name='getPartnerIdentifier' and count(parameter)=0]"
			[Register ("getPartnerIdentifier", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getPartnerIdentifier.()Ljava/lang/String;";
				try {
					global::Java.Interop.JniObjectReference __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					// JNIEnv.GetString copies the Java string into a managed string and releases
					// the local reference. A null Java string gives null.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		public unsafe string? PickupType {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.belderel.flybuy.sdk.data.room.domain']/class[@name='Order']/method[@name='getPickupType' and count(parameter)=0]"
			[Register ("getPickupType", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getPickupType.()Ljava/lang/String;";
				try {
					global::Java.Interop.JniObjectReference __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					// Converted the same way as PartnerIdentifier. The pickup type is handed over
					// as a plain string, not as an enum peer.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}
	}
}
