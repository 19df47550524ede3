/*
 * Gives managed code access to a Java order manager. Three getters return lists of Order, and the
 * other methods send requests to claim, create, fetch or rate orders, or to report events for
 * them. These request methods return nothing, so any outcome reaches the caller only through the
 * Kotlin Function2 callback, which is handed to Java as an object reference. Each call packs its
 * arguments into a stack-allocated JNI argument array in the order of the Java signature. Strings
 * become temporary Java strings that are deleted afterwards, and null objects are sent as Java
 * nulls.
 */
#pragma warning disable 1591

using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Belderel.Flybuy.Sdk.Manager {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.belderel.flybuy.sdk.manager']/class[@name='OrdersManager']"
	[global::Android.Runtime.Register ("com/belderel/flybuy/sdk/manager/OrdersManager", DoNotGenerateAcw=true)]
	public sealed class OrdersManager : global::Java.Lang.Object {
		/// <summary>
		/// Per-class lookup table. Every method id below is resolved against the Java class named
		/// here.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/belderel/flybuy/sdk/manager/OrdersManager", typeof (OrdersManager));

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
		/// Wraps an existing Java manager. No public constructor is declared.
		/// </summary>
		internal OrdersManager (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		public unsafe global::System.Collections.Generic.IList<global::Flybuy.Data.Order> All {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.belderel.flybuy.sdk.manager']/class[@name='OrdersManager']/method[@name='getAll' and count(parameter)=0]"
			[Register ("getAll", "()Ljava/util/List;", "")]
			get {
				// Each read calls Java getAll again and wraps the returned list, taking over its
				// local reference. Nothing is cached on the managed side.
				const string __id = "getAll.()Ljava/util/List;";
				try {
					global::Java.Interop.JniObjectReference __ret = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					return global::Android.Runtime.JavaList<global::Flybuy.Data.Order>.FromJniHandle (__ret.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		public unsafe global::System.Collections.Generic.IList<global::Flybuy.Data.Order> Closed {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.belderel.flybuy.sdk.manager']/class[@name='OrdersManager']/method[@name='getClosed' and count(parameter)=0]"
			[Register ("getClosed", "()Ljava/util/List;", "")]
			get {
				// Works the same way as All, but calls Java getClosed.
				const string __id = "getClosed.()Ljava/util/List;";
				try {
					global::Java.Interop.JniObjectReference __ret = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					return global::Android.Runtime.JavaList<global::Flybuy.Data.Order>.FromJniHandle (__ret.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		public unsafe global::System.Collections.Generic.IList<global::Flybuy.Data.Order> Open {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.belderel.flybuy.sdk.manager']/class[@name='OrdersManager']/method[@name='getOpen' and count(parameter)=0]"
			[Register ("getOpen", "()Ljava/util/List;", "")]
			get {
				// Works the same way as All, but calls Java getOpen.
				const string __id = "getOpen.()Ljava/util/List;";
				try {
					global::Java.Interop.JniObjectReference __ret = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					return global::Android.Runtime.JavaList<global::Flybuy.Data.Order>.FromJniHandle (__ret.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.belderel.flybuy.sdk.manager']/class[@name='OrdersManager']/method[@name='claim' and count(parameter)=4 and parameter[1][@type='java.lang.String'] and parameter[2][@type='com.belderel.flybuy.sdk.data.customer.CustomerInfo'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='kotlin.jvm.functions.Function2']]"
		[Register ("claim", "(Ljava/lang/String;Lcom/belderel/flybuy/sdk/data/customer/CustomerInfo;Ljava/lang/String;Lkotlin/jvm/functions/Function2;)V", "")]
		public unsafe void Claim (string redemptionCode, global::Flybuy.Data.CustomerInfo customerInfo, string pickupType, global::Kotlin.Jvm.Functions.IFunction2 callback)
		{
			// Both strings are converted before the try block because JNI needs Java string
			// references. Both are deleted in finally, in the order they were created.
			const string __id = "claim.(Ljava/lang/String;Lcom/belderel/flybuy/sdk/data/customer/CustomerInfo;Ljava/lang/String;Lkotlin/jvm/functions/Function2;)V";
			IntPtr native_redemptionCode = JNIEnv.NewString (redemptionCode);
			IntPtr native_pickupType = JNIEnv.NewString (pickupType);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (native_redemptionCode);
				// A null customerInfo is sent as a Java null. Whether that is allowed is decided
				// by the Java method.
				__args [1] = new JniArgumentValue ((customerInfo == null) ? IntPtr.Zero : ((global::Java.Lang.Object) customerInfo).Handle);
				__args [2] = new JniArgumentValue (native_pickupType);
				// The callback is cast to Java.Lang.Object to get its handle. An IFunction2
				// implementation that does not derive from that class fails with an
				// InvalidCastException before Java is called.
				__args [3] = new JniArgumentValue ((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_redemptionCode);
				JNIEnv.DeleteLocalRef (native_pickupType);
			}
		}

		/// <summary>
		/// Marked obsolete, so callers are warned when they use it. This overload takes a single
		/// CreateOrderInfo plus the callback.
		/// </summary>
		[Obsolete ("deprecated")]
		[Register ("create", "(Lcom/belderel/flybuy/sdk/data/order/CreateOrderInfo;Lkotlin/jvm/functions/Function2;)V", "")]
		public unsafe void Create (global::Flybuy.Data.CreateOrderInfo createOrderInfo, global::Kotlin.Jvm.Functions.IFunction2 callback)
		{
			// No strings are converted here, so the finally block has nothing to release.
			const string __id = "create.(Lcom/belderel/flybuy/sdk/data/order/CreateOrderInfo;Lkotlin/jvm/functions/Function2;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((createOrderInfo == null) ? IntPtr.Zero : ((global::Java.Lang.Object) createOrderInfo).Handle);
				__args [1] = new JniArgumentValue ((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.belderel.flybuy.sdk.manager']/class[@name='OrdersManager']/method[@name='create' and count(parameter)=6 and parameter[1][@type='int'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='com.belderel.flybuy.sdk.data.customer.CustomerInfo'] and parameter[4][@type='com.belderel.flybuy.sdk.data.room.domain.PickupWindow'] and parameter[5][@type='com.belderel.flybuy.sdk.data.order.OrderState'] and parameter[6][@type='kotlin.jvm.functions.Function2']]"
		[Register ("create", "(ILjava/lang/String;Lcom/belderel/flybuy/sdk/data/customer/CustomerInfo;Lcom/belderel/flybuy/sdk/data/room/domain/PickupWindow;Lcom/belderel/flybuy/sdk/data/order/OrderState;Lkotlin/jvm/functions/Function2;)V", "")]
		public unsafe void Create (int siteID, string partnerIdentifier, global::Flybuy.Data.CustomerInfo customerInfo, global::Flybuy.Data.PickupWindow pickupWindow, global::Flybuy.Data.OrderState orderState, global::Kotlin.Jvm.Functions.IFunction2 callback)
		{
			// siteID is passed by value as a JNI int, and only partnerIdentifier needs a temporary
			// Java string. The argument order must match the signature: int, String, CustomerInfo,
			// PickupWindow, OrderState, Function2.
			const string __id = "create.(ILjava/lang/String;Lcom/belderel/flybuy/sdk/data/customer/CustomerInfo;Lcom/belderel/flybuy/sdk/data/room/domain/PickupWindow;Lcom/belderel/flybuy/sdk/data/order/OrderState;Lkotlin/jvm/functions/Function2;)V";
			IntPtr native_partnerIdentifier = JNIEnv.NewString (partnerIdentifier);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [6];
				__args [0] = new JniArgumentValue (siteID);
				__args [1] = new JniArgumentValue (native_partnerIdentifier);
				__args [2] = new JniArgumentValue ((customerInfo == null) ? IntPtr.Zero : ((global::Java.Lang.Object) customerInfo).Handle);
				// pickupWindow and orderState follow the same rule as customerInfo: a null is sent
				// as a Java null.
				__args [3] = new JniArgumentValue ((pickupWindow == null) ? IntPtr.Zero : ((global::Java.Lang.Object) pickupWindow).Handle);
				__args [4] = new JniArgumentValue ((orderState == null) ? IntPtr.Zero : ((global::Java.Lang.Object) orderState).Handle);
				__args [5] = new JniArgumentValue ((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_partnerIdentifier);
			}
		}

		/// <summary>
		/// Obsolete overload that names the order with an Order object instead of an order id.
		/// </summary>
		[Obsolete ("deprecated")]
		[Register ("event", "(Lcom/belderel/flybuy/sdk/data/room/domain/Order;Lcom/belderel/flybuy/sdk/data/customer/CustomerState;Lkotlin/jvm/functions/Function2;)V", "")]
		public unsafe void Event (global::Flybuy.Data.Order order, global::Flybuy.Data.CustomerState customerState, global::Kotlin.Jvm.Functions.IFunction2 callback)
		{
			const string __id = "event.(Lcom/belderel/flybuy/sdk/data/room/domain/Order;Lcom/belderel/flybuy/sdk/data/customer/CustomerState;Lkotlin/jvm/functions/Function2;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((order == null) ? IntPtr.Zero : ((global::Java.Lang.Object) order).Handle);
				__args [1] = new JniArgumentValue ((customerState == null) ? IntPtr.Zero : ((global::Java.Lang.Object) customerState).Handle);
				__args [2] = new JniArgumentValue ((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.belderel.flybuy.sdk.manager']/class[@name='OrdersManager']/method[@name='event' and count(parameter)=3 and parameter[1][@type='int'] and parameter[2][@type='com.belderel.flybuy.sdk.data.customer.CustomerState'] and parameter[3][@type='kotlin.jvm.functions.Function2']]"
		[Register ("event", "(ILcom/belderel/flybuy/sdk/data/customer/CustomerState;Lkotlin/jvm/functions/Function2;)V", "")]
		public unsafe void Event (int orderId, global::Flybuy.Data.CustomerState customerState, global::Kotlin.Jvm.Functions.IFunction2 callback)
		{
			// This overload and the next both take an int and a callback. Java tells them apart
			// only by the signature in __id, which has CustomerState here and OrderState below.
			const string __id = "event.(ILcom/belderel/flybuy/sdk/data/customer/CustomerState;Lkotlin/jvm/functions/Function2;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (orderId);
				__args [1] = new JniArgumentValue ((customerState == null) ? IntPtr.Zero : ((global::Java.Lang.Object) customerState).Handle);
				__args [2] = new JniArgumentValue ((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.belderel.flybuy.sdk.manager']/class[@name='OrdersManager']/method[@name='event' and count(parameter)=3 and parameter[1][@type='int'] and parameter[2][@type='com.belderel.flybuy.sdk.data.order.OrderState'] and parameter[3][@type='kotlin.jvm.functions.Function2']]"
		[Register ("event", "(ILcom/belderel/flybuy/sdk/data/order/OrderState;Lkotlin/jvm/functions/Function2;)V", "")]
		public unsafe void Event (int orderId, global::Flybuy.Data.OrderState state, global::Kotlin.Jvm.Functions.IFunction2 callback)
		{
			// Sends an OrderState for the given order id. The managed overload chosen by the
			// argument's type decides which Java method runs.
			const string __id = "event.(ILcom/belderel/flybuy/sdk/data/order/OrderState;Lkotlin/jvm/functions/Function2;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (orderId);
				__args [1] = new JniArgumentValue ((state == null) ? IntPtr.Zero : ((global::Java.Lang.Object) state).Handle);
				__args [2] = new JniArgumentValue ((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.belderel.flybuy.sdk.manager']/class[@name='OrdersManager']/method[@name='fetch' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='kotlin.jvm.functions.Function2']]"
		[Register ("fetch", "(Ljava/lang/String;Lkotlin/jvm/functions/Function2;)V", "")]
		public unsafe void Fetch (string redemptionCode, global::Kotlin.Jvm.Functions.IFunction2 callback)
		{
			// Fetches by redemption code. The code string is a temporary Java reference that is
			// freed in finally.
			const string __id = "fetch.(Ljava/lang/String;Lkotlin/jvm/functions/Function2;)V";
			IntPtr native_redemptionCode = JNIEnv.NewString (redemptionCode);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_redemptionCode);
				__args [1] = new JniArgumentValue ((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_redemptionCode);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.belderel.flybuy.sdk.manager']/class[@name='OrdersManager']/method[@name='fetch' and count(parameter)=1 and parameter[1][@type='kotlin.jvm.functions.Function2']]"
		[Register ("fetch", "(Lkotlin/jvm/functions/Function2;)V", "")]
		public unsafe void Fetch (global::Kotlin.Jvm.Functions.IFunction2 callback)
		{
			// Overload without a redemption code. Only the callback is sent, so there is nothing
			// to free.
			const string __id = "fetch.(Lkotlin/jvm/functions/Function2;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.belderel.flybuy.sdk.manager']/class[@name='OrdersManager']/method[@name='rateOrder' and count(parameter)=4 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='kotlin.jvm.functions.Function2']]"
		[Register ("rateOrder", "(IILjava/lang/String;Lkotlin/jvm/functions/Function2;)V", "")]
		public unsafe void RateOrder (int orderId, int rating, string comments, global::Kotlin.Jvm.Functions.IFunction2 callback)
		{
			// orderId and rating are passed unchanged as JNI ints, with no range check on the
			// managed side. For example, a rating of 5 reaches Java as 5.
			const string __id = "rateOrder.(IILjava/lang/String;Lkotlin/jvm/functions/Function2;)V";
			// comments becomes a Java string local reference, which is deleted in finally after
			// the call returns or throws.
			IntPtr native_comments = JNIEnv.NewString (comments);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (orderId);
				__args [1] = new JniArgumentValue (rating);
				__args [2] = new JniArgumentValue (native_comments);
				__args [3] = new JniArgumentValue ((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_comments);
			}
		}

	}
}
#pragma warning restore 1591
