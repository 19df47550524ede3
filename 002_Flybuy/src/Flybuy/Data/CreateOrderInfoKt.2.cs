/*
 * Exposes two static Java functions that convert a CreateOrderInfo into other objects: one into an
 * API CreateOrderRequestData and one into a CustomerInfo. The class holds no state. Each method
 * passes the given wrapper's handle to a static Java method looked up through the shared _members
 * table, then wraps the returned reference.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Flybuy.Data {
   	[global::Android.Runtime.Register ("com/belderel/flybuy/sdk/data/order/CreateOrderInfoKt", DoNotGenerateAcw=true)]
    public sealed partial class CreateOrderInfoKt : global::Java.Lang.Object {
    
    	internal static IntPtr class_ref {
    		get {
    			return _members.JniPeerType.PeerReference.Handle;
    		}
    	}
    
    	public override global::Java.Interop.JniPeerMembers JniPeerMembers {
    		get {
    			return _members;
    		}
    	}
    
    	protected override IntPtr ThresholdClass {
    		get { return _members.JniPeerType.PeerReference.Handle; }
    	}
    
    	protected override global::System.Type ThresholdType {
    		get { return _members.ManagedPeerType; }
    	}
    
    	/// <summary>
    	/// Wraps an existing Java reference; no other constructor is declared, so managed code
    	/// cannot create a new Java instance of this class.
    	/// </summary>
    	internal CreateOrderInfoKt (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
    	{
    	}
    
    	/// <summary>
    	/// Caches the static method IDs for both conversions under their name-plus-signature keys.
    	/// </summary>
    	static readonly JniPeerMembers _members =  new XAPeerMembers ("com/belderel/flybuy/sdk/data/order/CreateOrderInfoKt", typeof (CreateOrderInfoKt));
    
    	/// <java-name>
    	/// toApiCreateOrderData
    	/// </java-name>
    	[Register ("toApiCreateOrderData", "(Lcom/belderel/flybuy/sdk/data/order/CreateOrderInfo;)Lcom/belderel/flybuy/api/model/CreateOrderRequestData;", "")]
    	public static unsafe global::Com.Belderel.Flybuy.Api.Model.CreateOrderRequestData ToApiCreateOrderData (global::Flybuy.Data.CreateOrderInfo obj)
    	{
    		try {
    			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
    			// A null obj is passed as a zero handle, so Java receives null, and the outcome
    			// depends on the Java method.
    			__args [0] = new JniArgumentValue ((obj == null) ? IntPtr.Zero : ((global::Java.Lang.Object) obj).Handle);
    			// A static call that needs only the class behind _members, not an instance handle.
    			var __rm = _members.StaticMethods.InvokeObjectMethod ("toApiCreateOrderData.(Lcom/belderel/flybuy/sdk/data/order/CreateOrderInfo;)Lcom/belderel/flybuy/api/model/CreateOrderRequestData;", __args);
    			// GetObject takes over the returned local reference and wraps it as
    			// CreateOrderRequestData.
    			return global::Java.Lang.Object.GetObject<global::Com.Belderel.Flybuy.Api.Model.CreateOrderRequestData> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
    		} finally {
    		}
    	}
    
    	/// <java-name>
    	/// toCustomerInfo
    	/// </java-name>
    	[Register ("toCustomerInfo", "(Lcom/belderel/flybuy/sdk/data/order/CreateOrderInfo;)Lcom/belderel/flybuy/sdk/data/customer/CustomerInfo;", "")]
    	public static unsafe global::Flybuy.Data.CustomerInfo ToCustomerInfo (global::Flybuy.Data.CreateOrderInfo obj)
    	{
    		try {
    			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
    			// Same argument handling as ToApiCreateOrderData, with null sent as a zero handle.
    			__args [0] = new JniArgumentValue ((obj == null) ? IntPtr.Zero : ((global::Java.Lang.Object) obj).Handle);
    			var __rm = _members.StaticMethods.InvokeObjectMethod ("toCustomerInfo.(Lcom/belderel/flybuy/sdk/data/order/CreateOrderInfo;)Lcom/belderel/flybuy/sdk/data/customer/CustomerInfo;", __args);
    			// The result reference is taken over and wrapped as CustomerInfo.
    			return global::Java.Lang.Object.GetObject<global::Flybuy.Data.CustomerInfo> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
    		} finally {
    		}
    	}
    }
}
