/*
 * Wraps a Java class that holds one Order, so managed code can build it, read its Order back and
 * make copies with another Order. Every member goes through the shared _members table. The
 * constructors ask the Java side to create an instance and adopt its handle. Component1, Copy and
 * the Data getter each make a nonvirtual JNI call, named by method and signature, and wrap the
 * returned reference as a managed peer. No managed state is kept besides the Java handle.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Belderel.Flybuy.Api.Model {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.belderel.flybuy.api.model']/class[@name='OrderResponse']"
	[global::Android.Runtime.Register ("com/belderel/flybuy/api/model/OrderResponse", DoNotGenerateAcw=true)]
	public sealed class OrderResponse : global::Java.Lang.Object {
		/// <summary>
		/// Handle of the Java class object, read from the peer table rather than stored separately.
		/// </summary>
		internal static new IntPtr class_ref {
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
		/// Lets the runtime wrap an existing Java object, where transfer decides whether this peer
		/// takes over the reference.
		/// </summary>
		internal OrderResponse (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Keyed by the JNI class name, and every call below looks up its Java member through this
		/// table, so the name must match the Java class exactly.
		/// </summary>
		static readonly JniPeerMembers _members =  new XAPeerMembers ("com/belderel/flybuy/api/model/OrderResponse", typeof (OrderResponse));
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.belderel.flybuy.api.model']/class[@name='OrderResponse']/constructor[@name='OrderResponse' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe OrderResponse () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero handle here means this instance already has a Java object, so no second
			// one is created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Creation happens in two steps around SetHandle, which binds the new local
				// reference to this peer before FinishCreateInstance completes it, and both steps
				// must use the same signature string.
				JniObjectReference h = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (h.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.belderel.flybuy.api.model']/class[@name='OrderResponse']/constructor[@name='OrderResponse' and count(parameter)=1 and parameter[1][@type='com.belderel.flybuy.api.model.Order']]"
		[Register (".ctor", "(Lcom/belderel/flybuy/api/model/Order;)V", "")]
		public unsafe OrderResponse (global::Com.Belderel.Flybuy.Api.Model.Order data) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null Order is passed to Java as a zero handle.
				__args [0] = new JniArgumentValue ((data == null) ? IntPtr.Zero : ((global::Java.Lang.Object) data).Handle);
				JniObjectReference h = _members.InstanceMethods.StartCreateInstance ("(Lcom/belderel/flybuy/api/model/Order;)V", GetType (), __args);
				SetHandle (h.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/belderel/flybuy/api/model/Order;)V", this, __args);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.belderel.flybuy.api.model']/class[@name='OrderResponse']/method[@name='component1' and count(parameter)=0]"
		[Register ("component1", "()Lcom/belderel/flybuy/api/model/Order;", "")]
		public unsafe global::Com.Belderel.Flybuy.Api.Model.Order Component1 ()
		{
			try {
				// The nonvirtual call pins the target to this class's component1, and GetObject
				// takes ownership of the returned local reference while building the managed
				// Order.
				JniObjectReference __result = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("component1.()Lcom/belderel/flybuy/api/model/Order;", this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Belderel.Flybuy.Api.Model.Order> (__result.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.belderel.flybuy.api.model']/class[@name='OrderResponse']/method[@name='copy' and count(parameter)=1 and parameter[1][@type='com.belderel.flybuy.api.model.Order']]"
		[Register ("copy", "(Lcom/belderel/flybuy/api/model/Order;)Lcom/belderel/flybuy/api/model/OrderResponse;", "")]
		public unsafe global::Com.Belderel.Flybuy.Api.Model.OrderResponse Copy (global::Com.Belderel.Flybuy.Api.Model.Order data)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((data == null) ? IntPtr.Zero : ((global::Java.Lang.Object) data).Handle);
				// The argument is marshalled as in the Order constructor, and the result comes
				// back as a separate OrderResponse peer.
				JniObjectReference __result = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("copy.(Lcom/belderel/flybuy/api/model/Order;)Lcom/belderel/flybuy/api/model/OrderResponse;", this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Belderel.Flybuy.Api.Model.OrderResponse> (__result.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.belderel.flybuy.api.model']/class[@name='OrderResponse']/method[@name='getData' and count(parameter)=0]"
		public unsafe global::Com.Belderel.Flybuy.Api.Model.Order Data {
			[Register ("getData", "()Lcom/belderel/flybuy/api/model/Order;", "")]
			get {
				try {
					// Reads the held Order through getData and wraps the returned reference the
					// same way as Component1.
					JniObjectReference __result = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("getData.()Lcom/belderel/flybuy/api/model/Order;", this, null);
					return global::Java.Lang.Object.GetObject<global::Com.Belderel.Flybuy.Api.Model.Order> (__result.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

	}
}
