/*
 * Wraps a Java CustomerResponse object so managed code can build one around a Customer and read
 * that Customer back. Every member goes through the shared static _members, which resolves the
 * Java class and caches method lookups keyed by JNI signature strings. Constructors first create
 * the Java object and bind its handle to this wrapper. The accessors then call Java methods
 * nonvirtually on that handle and wrap each returned reference as a managed object.
 */
using Android.Runtime;
using Java.Interop;
using System;

namespace Com.Belderel.Flybuy.Api.Model
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.belderel.flybuy.api.model']/class[@name='CustomerResponse']"
	[global::Android.Runtime.Register ("com/belderel/flybuy/api/model/CustomerResponse", DoNotGenerateAcw=true)]
	public sealed class CustomerResponse : global::Java.Lang.Object {

		/// <summary>
		/// Shared by every instance and static member; the class name string must match the
		/// Register name above, because the signature strings used below are looked up against this
		/// class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/belderel/flybuy/api/model/CustomerResponse", typeof (CustomerResponse));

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
		/// Used when wrapping a Java reference that already exists, as GetObject does for results;
		/// transfer says whether this wrapper takes over that reference.
		/// </summary>
		internal CustomerResponse (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.belderel.flybuy.api.model']/class[@name='CustomerResponse']/constructor[@name='CustomerResponse' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe CustomerResponse () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle that is already set means the Java peer exists, so no second Java object is
			// created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Creation is split in two: the Java object is allocated and its local reference
				// is handed to SetHandle, which takes ownership. FinishCreateInstance then runs
				// the Java constructor on it, so the handle must be bound before that call.
				var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.belderel.flybuy.api.model']/class[@name='CustomerResponse']/constructor[@name='CustomerResponse' and count(parameter)=1 and parameter[1][@type='com.belderel.flybuy.api.model.Customer']]"
		[Register (".ctor", "(Lcom/belderel/flybuy/api/model/Customer;)V", "")]
		public unsafe CustomerResponse (global::Com.Belderel.Flybuy.Api.Model.Customer data) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null Customer reaches Java as a null reference; otherwise the Customer's own
				// handle is borrowed, not transferred.
				__args [0] = new JniArgumentValue (data == null ? IntPtr.Zero : ((global::Java.Lang.Object) data).Handle);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/belderel/flybuy/api/model/Customer;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/belderel/flybuy/api/model/Customer;)V", this, __args);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.belderel.flybuy.api.model']/class[@name='CustomerResponse']/method[@name='getData' and count(parameter)=0]"
		public unsafe global::Com.Belderel.Flybuy.Api.Model.Customer Data {
			[Register ("getData", "()Lcom/belderel/flybuy/api/model/Customer;", "")]
			get {
				try {
					// Nonvirtual call on this object's handle; GetObject takes ownership of the
					// returned local reference, and a null reference yields null.
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("getData.()Lcom/belderel/flybuy/api/model/Customer;", this, null);
					return global::Java.Lang.Object.GetObject<global::Com.Belderel.Flybuy.Api.Model.Customer> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.belderel.flybuy.api.model']/class[@name='CustomerResponse']/method[@name='component1' and count(parameter)=0]"
		[Register ("component1", "()Lcom/belderel/flybuy/api/model/Customer;", "")]
		public unsafe global::Com.Belderel.Flybuy.Api.Model.Customer Component1 ()
		{
			try {
				// Same return type and conversion as Data, but through the Java component1 method.
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("component1.()Lcom/belderel/flybuy/api/model/Customer;", this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Belderel.Flybuy.Api.Model.Customer> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.belderel.flybuy.api.model']/class[@name='CustomerResponse']/method[@name='copy' and count(parameter)=1 and parameter[1][@type='com.belderel.flybuy.api.model.Customer']]"
		[Register ("copy", "(Lcom/belderel/flybuy/api/model/Customer;)Lcom/belderel/flybuy/api/model/CustomerResponse;", "")]
		public unsafe global::Com.Belderel.Flybuy.Api.Model.CustomerResponse Copy (global::Com.Belderel.Flybuy.Api.Model.Customer data)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The Customer argument is encoded as in the constructor, and the CustomerResponse
				// that Java's copy returns is wrapped and handed back.
				__args [0] = new JniArgumentValue (data == null ? IntPtr.Zero : ((global::Java.Lang.Object) data).Handle);
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("copy.(Lcom/belderel/flybuy/api/model/Customer;)Lcom/belderel/flybuy/api/model/CustomerResponse;", this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Belderel.Flybuy.Api.Model.CustomerResponse> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

	}
}
