/*
 * Wraps the Java CreateOrderInfo class so managed code can build and read an order-creation record
 * through JNI. Each property getter and setter, the ComponentN accessors and Copy call the Java
 * method of the same name on the object behind Handle. They all resolve those methods through the
 * one static _members table, keyed by method name plus JNI signature, so a mistyped signature
 * string fails only when that member is first called. Strings cross as temporary Java local
 * references, which every setter, Copy and the ten-argument constructor delete after the call;
 * references returned by Java are handed to GetString or GetObject, which take them over. A
 * CreateOrderInfo holds no managed state of its own: every value lives in the Java object, so each
 * read goes back to Java.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Flybuy.Data {
    /// <summary>
    /// Necessary details to create a take-out or pickup order.
    /// </summary>
    [global::Android.Runtime.Register ("com/belderel/flybuy/sdk/data/order/CreateOrderInfo", DoNotGenerateAcw=true)]
    public sealed class CreateOrderInfo : global::Java.Lang.Object {
    
    	/// <summary>
    	/// Handle of the Java class that _members resolved; ThresholdClass returns the same handle.
    	/// </summary>
    	internal static IntPtr class_ref {
    		get {
    			return _members.JniPeerType.PeerReference.Handle;
    		}
    	}
    
    	/// <summary>
    	/// Hands the shared member table to the Java.Lang.Object base, so calls made through the
    	/// base resolve against this Java class.
    	/// </summary>
    	public override global::Java.Interop.JniPeerMembers JniPeerMembers {
    		get {
    			return _members;
    		}
    	}
    
    	/// <summary>
    	/// Java class handle taken from the same _members table as class_ref.
    	/// </summary>
    	protected override IntPtr ThresholdClass {
    		get { return _members.JniPeerType.PeerReference.Handle; }
    	}
    
    	/// <summary>
    	/// Managed type registered in _members, which is typeof(CreateOrderInfo).
    	/// </summary>
    	protected override global::System.Type ThresholdType {
    		get { return _members.ManagedPeerType; }
    	}
    
    	/// <summary>
    	/// Wraps a Java reference that already exists instead of creating a new Java object.
    	/// GetObject calls such as the one in Copy rely on it, and transfer says whether the
    	/// wrapper takes over the reference.
    	/// </summary>
    	internal CreateOrderInfo (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
    	{
    	}
    
    	/// <summary>
    	/// One table shared by every instance. It caches method IDs under the "name.signature"
    	/// strings passed to it, so each of those strings must match the Java class exactly.
    	/// </summary>
    	static readonly JniPeerMembers _members =  new XAPeerMembers ("com/belderel/flybuy/sdk/data/order/CreateOrderInfo", typeof (CreateOrderInfo));
    
    	/// <java-name>
    	/// <init>
    	/// </java-name>
    	[Register(".ctor", "()V", "")]
    	public unsafe CreateOrderInfo () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
    	{
    		// The base constructor ran with a zero handle, so a nonzero Handle here means this
    		// peer is already bound to a Java object. Creating a second object would leave that
    		// one unused.
    		if (Handle != IntPtr.Zero)
    			return;
    
    		try {
    			// StartCreateInstance allocates the Java object, and SetHandle binds it to this
    			// wrapper. Only then does FinishCreateInstance run the Java no-argument
    			// constructor, because it receives this and needs the handle already set.
    			var __id = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
    			// TransferLocalRef makes the wrapper owner of the local reference, so the empty
    			// finally block has nothing to delete.
    			SetHandle (__id.Handle, JniHandleOwnership.TransferLocalRef);
    			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
    		} finally {
    		}
    	}
    
    	/// <summary>
    	/// Every read calls Java again and nothing is cached, so two reads can differ if Java code
    	/// changes the value in between.
    	/// </summary>
    	public unsafe string CarColor {
    		[Register ("getCarColor", "()Ljava/lang/String;", "")]
    		get {
    			try {
    				global::Java.Interop.JniObjectReference __result;
    				// The nonvirtual call runs the getter declared on this Java class; the managed
    				// type is sealed, so no override needs dispatching.
    				__result = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("getCarColor.()Ljava/lang/String;", this, null);
    				// GetString builds the managed string and, under TransferLocalRef, also
    				// releases the returned local reference.
    				return JNIEnv.GetString (__result.Handle, JniHandleOwnership.TransferLocalRef);
    			} finally {
    			}
    		}
    		[Register ("setCarColor", "(Ljava/lang/String;)V", "")]
    		set {
    			// NewString creates a Java local reference that this setter owns. The finally
    			// block deletes it even if the Java call throws, so repeated sets do not pile up
    			// local references.
    			var native_value = JNIEnv.NewString (value);
    			try {
    				// A one-slot argument buffer on the stack, valid only for the call below and
    				// freed on return.
    				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
    				__args [0] = new JniArgumentValue (native_value);
    				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("setCarColor.(Ljava/lang/String;)V", this, __args);
    			} finally {
    				// The Java setter has already received the string, and if it stores it, Java
    				// keeps its own reference, so deleting the local one here is enough.
    				JNIEnv.DeleteLocalRef (native_value);
    			}
    		}
    	}
    
    	/// <summary>
    	/// Same read and write pattern as CarColor, through getCarType and setCarType.
    	/// </summary>
    	public unsafe string CarType {
    		[Register ("getCarType", "()Ljava/lang/String;", "")]
    		get {
    			try {
    				global::Java.Interop.JniObjectReference __result;
    				__result = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("getCarType.()Ljava/lang/String;", this, null);
    				return JNIEnv.GetString (__result.Handle, JniHandleOwnership.TransferLocalRef);
    			} finally {
    			}
    		}
    		[Register ("setCarType", "(Ljava/lang/String;)V", "")]
    		set {
    			var native_value = JNIEnv.NewString (value);
    			try {
    				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
    				__args [0] = new JniArgumentValue (native_value);
    				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("setCarType.(Ljava/lang/String;)V", this, __args);
    			} finally {
    				JNIEnv.DeleteLocalRef (native_value);
    			}
    		}
    	}
    
    	/// <summary>
    	/// Same string pattern as CarColor, through getLicensePlate and setLicensePlate.
    	/// </summary>
    	public unsafe string LicensePlate {
    		[Register ("getLicensePlate", "()Ljava/lang/String;", "")]
    		get {
    			try {
    				global::Java.Interop.JniObjectReference __result;
    				__result = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("getLicensePlate.()Ljava/lang/String;", this, null);
    				return JNIEnv.GetString (__result.Handle, JniHandleOwnership.TransferLocalRef);
    			} finally {
    			}
    		}
    		[Register ("setLicensePlate", "(Ljava/lang/String;)V", "")]
    		set {
    			var native_value = JNIEnv.NewString (value);
    			try {
    				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
    				__args [0] = new JniArgumentValue (native_value);
    				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("setLicensePlate.(Ljava/lang/String;)V", this, __args);
    			} finally {
    				JNIEnv.DeleteLocalRef (native_value);
    			}
    		}
    	}
    
    	/// <summary>
    	/// Same string pattern as CarColor, through getName and setName.
    	/// </summary>
    	public unsafe string Name {
    		[Register ("getName", "()Ljava/lang/String;", "")]
    		get {
    			try {
    				global::Java.Interop.JniObjectReference __result;
    				__result = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("getName.()Ljava/lang/String;", this, null);
    				return JNIEnv.GetString (__result.Handle, JniHandleOwnership.TransferLocalRef);
    			} finally {
    			}
    		}
    		[Register ("setName", "(Ljava/lang/String;)V", "")]
    		set {
    			var native_value = JNIEnv.NewString (value);
    			try {
    				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
    				__args [0] = new JniArgumentValue (native_value);
    				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("setName.(Ljava/lang/String;)V", this, __args);
    			} finally {
    				JNIEnv.DeleteLocalRef (native_value);
    			}
    		}
    	}
    
    	/// <summary>
    	/// Object-valued property. The getter wraps the returned reference as an OrderState, and
    	/// the setter passes the handle of the given wrapper rather than a new reference.
    	/// </summary>
    	public unsafe global::Flybuy.Data.OrderState OrderState {
    		[Register ("getOrderState", "()Lcom/belderel/flybuy/sdk/data/order/OrderState;", "")]
    		get {
    			try {
    				global::Java.Interop.JniObjectReference __result;
    				__result = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("getOrderState.()Lcom/belderel/flybuy/sdk/data/order/OrderState;", this, null);
    				// GetObject returns a managed wrapper for the returned reference and takes
    				// over that local reference.
    				return global::Java.Lang.Object.GetObject<global::Flybuy.Data.OrderState> (__result.Handle, JniHandleOwnership.TransferLocalRef);
    			} finally {
    			}
    		}
    		[Register ("setOrderState", "(Lcom/belderel/flybuy/sdk/data/order/OrderState;)V", "")]
    		set {
    			try {
    				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
    				// A null value is sent as a zero handle, which Java receives as null. No local
    				// reference is created here, so the finally block has nothing to delete.
    				__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
    				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("setOrderState.(Lcom/belderel/flybuy/sdk/data/order/OrderState;)V", this, __args);
    			} finally {
    			}
    		}
    	}
    
    	public unsafe string PartnerIdentifier {
    		[Register ("getPartnerIdentifier", "()Ljava/lang/String;", "")]
    		get {
    			try {
    				global::Java.Interop.JniObjectReference __result;
    				__result = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("getPartnerIdentifier.()Ljava/lang/String;", this, null);
    				return JNIEnv.GetString (__result.Handle, JniHandleOwnership.TransferLocalRef);
    			} finally {
    			}
    		}
    		[Register ("setPartnerIdentifier", "(Ljava/lang/String;)V", "")]
    		set {
    			var native_value = JNIEnv.NewString (value);
    			try {
    				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
    				__args [0] = new JniArgumentValue (native_value);
    				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("setPartnerIdentifier.(Ljava/lang/String;)V", this, __args);
    			} finally {
    				JNIEnv.DeleteLocalRef (native_value);
    			}
    		}
    	}
    
    	public unsafe string Phone {
    		[Register ("getPhone", "()Ljava/lang/String;", "")]
    		get {
    			try {
    				global::Java.Interop.JniObjectReference __result;
    				__result = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("getPhone.()Ljava/lang/String;", this, null);
    				return JNIEnv.GetString (__result.Handle, JniHandleOwnership.TransferLocalRef);
    			} finally {
    			}
    		}
    		[Register ("setPhone", "(Ljava/lang/String;)V", "")]
    		set {
    			var native_value = JNIEnv.NewString (value);
    			try {
    				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
    				__args [0] = new JniArgumentValue (native_value);
    				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("setPhone.(Ljava/lang/String;)V", this, __args);
    			} finally {
    				JNIEnv.DeleteLocalRef (native_value);
    			}
    		}
    	}
    
    	/// <summary>
    	/// Same object pattern as OrderState, typed as PickupWindow.
    	/// </summary>
    	public unsafe global::Flybuy.Data.PickupWindow PickupWindow {
    		[Register ("getPickupWindow", "()Lcom/belderel/flybuy/sdk/data/room/domain/PickupWindow;", "")]
    		get {
    			try {
    				global::Java.Interop.JniObjectReference __result;
    				__result = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("getPickupWindow.()Lcom/belderel/flybuy/sdk/data/room/domain/PickupWindow;", this, null);
    				// The returned local reference is handed to GetObject, which owns it from here
    				// on.
    				return global::Java.Lang.Object.GetObject<global::Flybuy.Data.PickupWindow> (__result.Handle, JniHandleOwnership.TransferLocalRef);
    			} finally {
    			}
    		}
    		[Register ("setPickupWindow", "(Lcom/belderel/flybuy/sdk/data/room/domain/PickupWindow;)V", "")]
    		set {
    			try {
    				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
    				// A null value becomes a zero handle, passed to Java as null. A non-null value
    				// lends its existing handle, which stays owned by that wrapper.
    				__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : value.Handle);
    				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("setPickupWindow.(Lcom/belderel/flybuy/sdk/data/room/domain/PickupWindow;)V", this, __args);
    			} finally {
    			}
    		}
    	}
    
    	/// <summary>
    	/// Same string pattern as CarColor, through getPushToken and setPushToken.
    	/// </summary>
    	public unsafe string PushToken {
    		[Register ("getPushToken", "()Ljava/lang/String;", "")]
    		get {
    			try {
    				global::Java.Interop.JniObjectReference __result;
    				__result = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("getPushToken.()Ljava/lang/String;", this, null);
    				return JNIEnv.GetString (__result.Handle, JniHandleOwnership.TransferLocalRef);
    			} finally {
    			}
    		}
    		[Register ("setPushToken", "(Ljava/lang/String;)V", "")]
    		set {
    			var native_value = JNIEnv.NewString (value);
    			try {
    				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
    				__args [0] = new JniArgumentValue (native_value);
    				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("setPushToken.(Ljava/lang/String;)V", this, __args);
    			} finally {
    				JNIEnv.DeleteLocalRef (native_value);
    			}
    		}
    	}
    
    	/// <summary>
    	/// A primitive int crosses JNI by value, so neither the getter nor the setter creates or
    	/// frees a reference.
    	/// </summary>
    	public unsafe int SiteID {
    		[Register ("getSiteID", "()I", "")]
    		get {
    			try {
    				var __ret = _members.InstanceMethods.InvokeNonvirtualInt32Method ("getSiteID.()I", this, null);
    				return __ret;
    			} finally {
    			}
    		}
    		[Register ("setSiteID", "(I)V", "")]
    		set {
    			try {
    				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
    				// For example, setting 42 puts 42 directly into slot 0, and nothing is
    				// converted.
    				__args [0] = new JniArgumentValue (value);
    				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("setSiteID.(I)V", this, __args);
    			} finally {
    			}
    		}
    	}
    
    	/// <java-name>
    	/// component1
    	/// </java-name>
    	[Register ("component1", "()I", "")]
    	public unsafe int Component1 ()
    	{
    		// Its int result type matches siteID, the first parameter of the ten-argument
    		// constructor and of Copy.
    		try {
    			var __ret = _members.InstanceMethods.InvokeNonvirtualInt32Method ("component1.()I", this, null);
    			return __ret;
    		} finally {
    		}
    	}
    
    	/// <java-name>
    	/// component10
    	/// </java-name>
    	[Register ("component10", "()Lcom/belderel/flybuy/sdk/data/order/OrderState;", "")]
    	public unsafe global::Flybuy.Data.OrderState Component10 ()
    	{
    		// Its OrderState result type matches orderState, the tenth constructor parameter; the
    		// result is wrapped the same way as in the OrderState getter.
    		try {
    			global::Java.Interop.JniObjectReference __result;
    			__result = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("component10.()Lcom/belderel/flybuy/sdk/data/order/OrderState;", this, null);
    			return global::Java.Lang.Object.GetObject<global::Flybuy.Data.OrderState> (__result.Handle, JniHandleOwnership.TransferLocalRef);
    		} finally {
    		}
    	}
    
    	/// <java-name>
    	/// component2
    	/// </java-name>
    	[Register ("component2", "()Ljava/lang/String;", "")]
    	public unsafe string Component2 ()
    	{
    		// Components 2 to 8 return strings, matching the seven string parameters of the
    		// constructor from partnerIdentifier to pushToken. Each one reads and converts its
    		// result the same way as the string getters.
    		try {
    			global::Java.Interop.JniObjectReference __result;
    			__result = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("component2.()Ljava/lang/String;", this, null);
    			return JNIEnv.GetString (__result.Handle, JniHandleOwnership.TransferLocalRef);
    		} finally {
    		}
    	}
    
    	/// <java-name>
    	/// component3
    	/// </java-name>
    	[Register ("component3", "()Ljava/lang/String;", "")]
    	public unsafe string Component3 ()
    	{
    		// String accessor at position three, with the same conversion as Component2.
    		try {
    			global::Java.Interop.JniObjectReference __result;
    			__result = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("component3.()Ljava/lang/String;", this, null);
    			return JNIEnv.GetString (__result.Handle, JniHandleOwnership.TransferLocalRef);
    		} finally {
    		}
    	}
    
    	/// <java-name>
    	/// component4
    	/// </java-name>
    	[Register ("component4", "()Ljava/lang/String;", "")]
    	public unsafe string Component4 ()
    	{
    		// String accessor at position four, with the same conversion as Component2.
    		try {
    			global::Java.Interop.JniObjectReference __result;
    			__result = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("component4.()Ljava/lang/String;", this, null);
    			return JNIEnv.GetString (__result.Handle, JniHandleOwnership.TransferLocalRef);
    		} finally {
    		}
    	}
    
    	/// <java-name>
    	/// component5
    	/// </java-name>
    	[Register ("component5", "()Ljava/lang/String;", "")]
    	public unsafe string Component5 ()
    	{
    		// String accessor at position five, with the same conversion as Component2.
    		try {
    			global::Java.Interop.JniObjectReference __result;
    			__result = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("component5.()Ljava/lang/String;", this, null);
    			return JNIEnv.GetString (__result.Handle, JniHandleOwnership.TransferLocalRef);
    		} finally {
    		}
    	}
    
    	/// <java-name>
    	/// component6
    	/// </java-name>
    	[Register ("component6", "()Ljava/lang/String;", "")]
    	public unsafe string Component6 ()
    	{
    		// String accessor at position six, with the same conversion as Component2.
    		try {
    			global::Java.Interop.JniObjectReference __result;
    			__result = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("component6.()Ljava/lang/String;", this, null);
    			return JNIEnv.GetString (__result.Handle, JniHandleOwnership.TransferLocalRef);
    		} finally {
    		}
    	}
    
    	/// <java-name>
    	/// component7
    	/// </java-name>
    	[Register ("component7", "()Ljava/lang/String;", "")]
    	public unsafe string Component7 ()
    	{
    		// String accessor at position seven, with the same conversion as Component2.
    		try {
    			global::Java.Interop.JniObjectReference __result;
    			__result = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("component7.()Ljava/lang/String;", this, null);
    			return JNIEnv.GetString (__result.Handle, JniHandleOwnership.TransferLocalRef);
    		} finally {
    		}
    	}
    
    	/// <java-name>
    	/// component8
    	/// </java-name>
    	[Register ("component8", "()Ljava/lang/String;", "")]
    	public unsafe string Component8 ()
    	{
    		// String accessor at position eight, with the same conversion as Component2.
    		try {
    			global::Java.Interop.JniObjectReference __result;
    			__result = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("component8.()Ljava/lang/String;", this, null);
    			return JNIEnv.GetString (__result.Handle, JniHandleOwnership.TransferLocalRef);
    		} finally {
    		}
    	}
    
    	/// <java-name>
    	/// component9
    	/// </java-name>
    	[Register ("component9", "()Lcom/belderel/flybuy/sdk/data/room/domain/PickupWindow;", "")]
    	public unsafe global::Flybuy.Data.PickupWindow Component9 ()
    	{
    		// Its PickupWindow result type matches pickupWindow, the ninth constructor parameter.
    		try {
    			global::Java.Interop.JniObjectReference __result;
    			__result = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("component9.()Lcom/belderel/flybuy/sdk/data/room/domain/PickupWindow;", this, null);
    			return global::Java.Lang.Object.GetObject<global::Flybuy.Data.PickupWindow> (__result.Handle, JniHandleOwnership.TransferLocalRef);
    		} finally {
    		}
    	}
    
    	/// <java-name>
    	/// copy
    	/// </java-name>
    	[Register ("copy", "(ILjava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Lcom/belderel/flybuy/sdk/data/room/domain/PickupWindow;Lcom/belderel/flybuy/sdk/data/order/OrderState;)Lcom/belderel/flybuy/sdk/data/order/CreateOrderInfo;", "")]
    	public unsafe global::Flybuy.Data.CreateOrderInfo Copy (int siteID, string partnerIdentifier, string name, string carType, string carColor, string licensePlate, string phone, string pushToken, global::Flybuy.Data.PickupWindow pickupWindow, global::Flybuy.Data.OrderState orderState)
    	{
    		// Copy takes every value explicitly, in the same order as the ten-argument
    		// constructor, and returns whatever CreateOrderInfo the Java copy method yields as a
    		// separate wrapper. This instance serves only as the receiver of the call.
    		var native_partnerIdentifier = JNIEnv.NewString (partnerIdentifier);
    		var native_name = JNIEnv.NewString (name);
    		var native_carType = JNIEnv.NewString (carType);
    		var native_carColor = JNIEnv.NewString (carColor);
    		var native_licensePlate = JNIEnv.NewString (licensePlate);
    		var native_phone = JNIEnv.NewString (phone);
    		var native_pushToken = JNIEnv.NewString (pushToken);
    		try {
    			// Ten slots, one for each parameter in the JNI signature below.
    			JniArgumentValue* __args = stackalloc JniArgumentValue [10];
    			// Slot order must follow the signature: int first, then seven strings, then
    			// PickupWindow and OrderState. For example, siteID 42 goes to slot 0 and pushToken
    			// to slot 7; swapping two slots would hand Java a value in the wrong position.
    			__args [0] = new JniArgumentValue (siteID);
    			__args [1] = new JniArgumentValue (native_partnerIdentifier);
    			__args [2] = new JniArgumentValue (native_name);
    			__args [3] = new JniArgumentValue (native_carType);
    			__args [4] = new JniArgumentValue (native_carColor);
    			__args [5] = new JniArgumentValue (native_licensePlate);
    			__args [6] = new JniArgumentValue (native_phone);
    			__args [7] = new JniArgumentValue (native_pushToken);
    			// A null pickupWindow or orderState becomes a zero handle, which means Java null.
    			// Non-null values lend their handles without creating new references.
    			__args [8] = new JniArgumentValue ((pickupWindow == null) ? IntPtr.Zero : pickupWindow.Handle);
    			__args [9] = new JniArgumentValue ((orderState == null) ? IntPtr.Zero : ((global::Java.Lang.Object) orderState).Handle);
    			
    			
    			// The method ID is looked up by this full signature, which must match the Register
    			// attribute above character for character.
    			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("copy.(ILjava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Lcom/belderel/flybuy/sdk/data/room/domain/PickupWindow;Lcom/belderel/flybuy/sdk/data/order/OrderState;)Lcom/belderel/flybuy/sdk/data/order/CreateOrderInfo;", this, __args);
    			// The returned local reference is taken over by GetObject, which yields the
    			// managed CreateOrderInfo.
    			return global::Java.Lang.Object.GetObject<global::Flybuy.Data.CreateOrderInfo> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
    		} finally {
    			// Deletes only the seven string references made above. The PickupWindow and
    			// OrderState handles belong to their own wrappers and stay valid.
    			JNIEnv.DeleteLocalRef (native_partnerIdentifier);
    			JNIEnv.DeleteLocalRef (native_name);
    			JNIEnv.DeleteLocalRef (native_carType);
    			JNIEnv.DeleteLocalRef (native_carColor);
    			JNIEnv.DeleteLocalRef (native_licensePlate);
    			JNIEnv.DeleteLocalRef (native_phone);
    			JNIEnv.DeleteLocalRef (native_pushToken);
    		}
    	}
    	
    	/// <java-name>
    	/// <init>
    	/// </java-name>
    	[Register(".ctor", "(ILjava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Lcom/belderel/flybuy/sdk/data/room/domain/PickupWindow;Lcom/belderel/flybuy/sdk/data/order/OrderState;)V", "")]
    	public unsafe CreateOrderInfo (int siteID, string partnerIdentifier, string name, string carType, string carColor, string licensePlate, string phone, string pushToken, global::Flybuy.Data.PickupWindow pickupWindow, global::Flybuy.Data.OrderState orderState) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
    	{
    		// Same guard as the no-argument constructor: an already bound peer gets no second Java
    		// object.
    		if (Handle != IntPtr.Zero)
    			return;
    
    		// The seven strings are converted before the call and deleted in the finally block
    		// after the Java constructor has run. By then Java holds its own references to any
    		// strings it keeps.
    		var native_partnerIdentifier = JNIEnv.NewString (partnerIdentifier);
    		var native_name = JNIEnv.NewString (name);
    		var native_carType = JNIEnv.NewString (carType);
    		var native_carColor = JNIEnv.NewString (carColor);
    		var native_licensePlate = JNIEnv.NewString (licensePlate);
    		var native_phone = JNIEnv.NewString (phone);
    		var native_pushToken = JNIEnv.NewString (pushToken);
    		try {
    			JniArgumentValue* __args = stackalloc JniArgumentValue [10];
    			// Same slot order as in Copy; the ten-argument signature fixes each position.
    			__args [0] = new JniArgumentValue (siteID);
    			__args [1] = new JniArgumentValue (native_partnerIdentifier);
    			__args [2] = new JniArgumentValue (native_name);
    			__args [3] = new JniArgumentValue (native_carType);
    			__args [4] = new JniArgumentValue (native_carColor);
    			__args [5] = new JniArgumentValue (native_licensePlate);
    			__args [6] = new JniArgumentValue (native_phone);
    			__args [7] = new JniArgumentValue (native_pushToken);
    			__args [8] = new JniArgumentValue ((pickupWindow == null) ? IntPtr.Zero : pickupWindow.Handle);
    			__args [9] = new JniArgumentValue ((orderState == null) ? IntPtr.Zero : ((global::Java.Lang.Object) orderState).Handle);
    			
    			
    			// Same three-step creation as the no-argument constructor, but Start and Finish
    			// both receive the argument buffer, and both must use the same signature string.
    			var __id = _members.InstanceMethods.StartCreateInstance ("(ILjava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Lcom/belderel/flybuy/sdk/data/room/domain/PickupWindow;Lcom/belderel/flybuy/sdk/data/order/OrderState;)V", GetType (), __args);
    			// The wrapper takes ownership of the new object's local reference before the Java
    			// constructor runs.
    			SetHandle (__id.Handle, JniHandleOwnership.TransferLocalRef);
    			_members.InstanceMethods.FinishCreateInstance ("(ILjava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Lcom/belderel/flybuy/sdk/data/room/domain/PickupWindow;Lcom/belderel/flybuy/sdk/data/order/OrderState;)V", this, __args);
    		} finally {
    			// Only the string references are freed; the handles borrowed from pickupWindow and
    			// orderState are left to their wrappers.
    			JNIEnv.DeleteLocalRef (native_partnerIdentifier);
    			JNIEnv.DeleteLocalRef (native_name);
    			JNIEnv.DeleteLocalRef (native_carType);
    			JNIEnv.DeleteLocalRef (native_carColor);
    			JNIEnv.DeleteLocalRef (native_licensePlate);
    			JNIEnv.DeleteLocalRef (native_phone);
    			JNIEnv.DeleteLocalRef (native_pushToken);
    		}
    	}
    }
}
