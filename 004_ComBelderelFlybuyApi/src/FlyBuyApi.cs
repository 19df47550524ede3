/*
 * Lets C# call the operations of the Java FlyBuyApi object: static methods for customers, orders,
 * sites, login, sign-up and events, plus instance string properties for tokens, versions and the
 * base URL. Each call packs its managed arguments into a stack buffer of JNI values, then invokes
 * the Java method through the shared _members table by name and JNI signature. The returned local
 * reference is wrapped as an ApiResponse or converted to a string. Managed strings become new Java
 * strings whose local references are deleted in finally blocks, so they are released even when the
 * Java call throws. The instance properties act on the single Java object that Instance returns.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Belderel.Flybuy.Api
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.belderel.flybuy.api']/class[@name='FlyBuyApi']"
	[global::Android.Runtime.Register ("com/belderel/flybuy/api/FlyBuyApi", DoNotGenerateAcw=true)]
	public sealed class FlyBuyApi : global::Java.Lang.Object {

		// Metadata.xml XPath field reference: path="/api/package[@name='com.belderel.flybuy.api']/class[@name='FlyBuyApi']/field[@name='INSTANCE']"
		[global::Android.Runtime.Register ("INSTANCE")]
		public static global::Com.Belderel.Flybuy.Api.FlyBuyApi Instance {
			// Reads the Java static INSTANCE field on every access instead of caching it in a
			// managed field.
			get {
				// TransferLocalRef gives the wrapper ownership of the local reference that the
				// field read returns, so it is not deleted here.
				return global::Java.Lang.Object.GetObject<global::Com.Belderel.Flybuy.Api.FlyBuyApi> (_members.StaticFields.GetObjectValue ("INSTANCE.Lcom/belderel/flybuy/api/FlyBuyApi;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Exposes the JNI class handle held by _members; the new keyword hides the class_ref
		/// inherited from the base type.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Points inherited members at this class's lookup table instead of the one for
		/// java.lang.Object.
		/// </summary>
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
		/// The single lookup table for every JNI field and method used below. The class name must
		/// match the Java class, or none of the calls can resolve.
		/// </summary>
		static readonly JniPeerMembers _members =  new XAPeerMembers ("com/belderel/flybuy/api/FlyBuyApi", typeof (FlyBuyApi));

		/// <summary>
		/// Wraps an existing Java object, such as the one read from INSTANCE; transfer decides who
		/// owns javaReference.
		/// </summary>
		internal FlyBuyApi (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.belderel.flybuy.api']/class[@name='FlyBuyApi']/method[@name='claimOrder' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='com.belderel.flybuy.api.model.ClaimOrderRequestData']]"
		[Register ("claimOrder", "(Ljava/lang/String;Lcom/belderel/flybuy/api/model/ClaimOrderRequestData;)Lcom/belderel/flybuy/api/network/common/ApiResponse;", "")]
		public static unsafe global::Com.Belderel.Flybuy.Api.Network.Common.ApiResponse ClaimOrder (string code, global::Com.Belderel.Flybuy.Api.Model.ClaimOrderRequestData claimOrderRequestData)
		{
			 // NewString creates a Java copy of code and a JNI local reference to it. The finally
			 // block deletes that reference after the call, whether the call returns or throws.
			 IntPtr native_code = JNIEnv.NewString (code);
			try {
				// There are two slots, one per Java parameter in signature order. The stackalloc
				// memory lasts until this method returns, which covers the whole Java call.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				 __args [0] = new JniArgumentValue (native_code);
				// A null request is sent as a zero handle, which Java receives as null. Otherwise
				// the object's existing handle is lent for the call, with no new reference created
				// or released.
				__args [1] = new JniArgumentValue ((object) claimOrderRequestData == null ? IntPtr.Zero : ((global::Java.Lang.Object) claimOrderRequestData).Handle);
				// The id is the Java method name, a dot, then its exact JNI signature. It has to
				// match the Java declaration, or the static method lookup will not find it.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("claimOrder.(Ljava/lang/String;Lcom/belderel/flybuy/api/model/ClaimOrderRequestData;)Lcom/belderel/flybuy/api/network/common/ApiResponse;", __args);
				// TransferLocalRef hands the result's local reference to the ApiResponse wrapper,
				// so this method does not delete it.
				return global::Java.Lang.Object.GetObject<global::Com.Belderel.Flybuy.Api.Network.Common.ApiResponse> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_code);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.belderel.flybuy.api']/class[@name='FlyBuyApi']/method[@name='createCustomer' and count(parameter)=1 and parameter[1][@type='com.belderel.flybuy.api.model.CustomerData']]"
		[Register ("createCustomer", "(Lcom/belderel/flybuy/api/model/CustomerData;)Lcom/belderel/flybuy/api/network/common/ApiResponse;", "")]
		public static unsafe global::Com.Belderel.Flybuy.Api.Network.Common.ApiResponse CreateCustomer (global::Com.Belderel.Flybuy.Api.Model.CustomerData customerData)
		{
			// No Java string is created on this path, so there is no local reference for the
			// finally block to release.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Same rule as ClaimOrder: a null customerData reaches Java as null, and a
				// non-null one lends its handle without a copy.
				__args [0] = new JniArgumentValue ((object) customerData == null ? IntPtr.Zero : ((global::Java.Lang.Object) customerData).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("createCustomer.(Lcom/belderel/flybuy/api/model/CustomerData;)Lcom/belderel/flybuy/api/network/common/ApiResponse;", __args);
				return global::Java.Lang.Object.GetObject<global::Com.Belderel.Flybuy.Api.Network.Common.ApiResponse> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.belderel.flybuy.api']/class[@name='FlyBuyApi']/method[@name='createOrder' and count(parameter)=1 and parameter[1][@type='com.belderel.flybuy.api.model.CreateOrderRequestData']]"
		[Register ("createOrder", "(Lcom/belderel/flybuy/api/model/CreateOrderRequestData;)Lcom/belderel/flybuy/api/network/common/ApiResponse;", "")]
		public static unsafe global::Com.Belderel.Flybuy.Api.Network.Common.ApiResponse CreateOrder (global::Com.Belderel.Flybuy.Api.Model.CreateOrderRequestData createOrderRequestData)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((object) createOrderRequestData == null ? IntPtr.Zero : ((global::Java.Lang.Object) createOrderRequestData).Handle);
				// This is the one-argument form of the static call; the id and the one-slot buffer
				// must agree on a single parameter.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("createOrder.(Lcom/belderel/flybuy/api/model/CreateOrderRequestData;)Lcom/belderel/flybuy/api/network/common/ApiResponse;", __args);
				return global::Java.Lang.Object.GetObject<global::Com.Belderel.Flybuy.Api.Network.Common.ApiResponse> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.belderel.flybuy.api']/class[@name='FlyBuyApi']/method[@name='event' and count(parameter)=1 and parameter[1][@type='com.belderel.flybuy.api.model.OrderEventRequestData']]"
		[Register ("event", "(Lcom/belderel/flybuy/api/model/OrderEventRequestData;)Lcom/belderel/flybuy/api/network/common/ApiResponse;", "")]
		public static unsafe global::Com.Belderel.Flybuy.Api.Network.Common.ApiResponse Event (global::Com.Belderel.Flybuy.Api.Model.OrderEventRequestData orderEventRequestData)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null orderEventRequestData becomes a zero handle, just as for the other
				// request objects.
				__args [0] = new JniArgumentValue ((object) orderEventRequestData == null ? IntPtr.Zero : ((global::Java.Lang.Object) orderEventRequestData).Handle);
				// The Java method is spelled event, and that spelling, not the managed name Event,
				// is what the id has to use.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("event.(Lcom/belderel/flybuy/api/model/OrderEventRequestData;)Lcom/belderel/flybuy/api/network/common/ApiResponse;", __args);
				return global::Java.Lang.Object.GetObject<global::Com.Belderel.Flybuy.Api.Network.Common.ApiResponse> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.belderel.flybuy.api']/class[@name='FlyBuyApi']/method[@name='findOrder' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("findOrder", "(Ljava/lang/String;)Lcom/belderel/flybuy/api/network/common/ApiResponse;", "")]
		public static unsafe global::Com.Belderel.Flybuy.Api.Network.Common.ApiResponse FindOrder (string code)
		{
			 // A Java string is made from code and is the only argument; its local reference is
			 // freed in finally even if the Java call throws.
			 IntPtr native_code = JNIEnv.NewString (code);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				 __args [0] = new JniArgumentValue (native_code);
				// This is the one-string-argument form, so the signature lists only
				// java.lang.String before the return type.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("findOrder.(Ljava/lang/String;)Lcom/belderel/flybuy/api/network/common/ApiResponse;", __args);
				return global::Java.Lang.Object.GetObject<global::Com.Belderel.Flybuy.Api.Network.Common.ApiResponse> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_code);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.belderel.flybuy.api']/class[@name='FlyBuyApi']/method[@name='getAppData' and count(parameter)=0]"
		public static unsafe global::Com.Belderel.Flybuy.Api.Network.Common.ApiResponse AppData {
			// Register on the getter ties the static property to the Java method getAppData.
			[Register ("getAppData", "()Lcom/belderel/flybuy/api/network/common/ApiResponse;", "")]
			get {
				const string __id = "getAppData.()Lcom/belderel/flybuy/api/network/common/ApiResponse;";
				try {
					// With no parameters, null is passed where the argument buffer would go.
					var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
					return global::Java.Lang.Object.GetObject<global::Com.Belderel.Flybuy.Api.Network.Common.ApiResponse> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.belderel.flybuy.api']/class[@name='FlyBuyApi']/method[@name='getAppTokenKey' and count(parameter)=0]"
		public unsafe string AppTokenKey {
			[Register ("getAppTokenKey", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getAppTokenKey.()Ljava/lang/String;";
				try {
					// This is an instance call on this object's handle. Nonvirtual dispatch runs
					// the FlyBuyApi implementation of getAppTokenKey directly.
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					// GetString converts the Java string to a managed one. With TransferLocalRef,
					// it also takes over and releases the returned local reference.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[Register ("setAppTokenKey", "(Ljava/lang/String;)V", "")]
			set {
				const string __id = "setAppTokenKey.(Ljava/lang/String;)V";
				 // The Java string's local reference has to stay alive through the void call and
				 // is deleted afterwards. If the Java object kept the string, deleting this local
				 // reference does not free it.
				 IntPtr native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					 __args [0] = new JniArgumentValue (native_value);
					// InvokeNonvirtualVoidMethod returns nothing, so there is no result handle to
					// wrap or release.
					_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.belderel.flybuy.api']/class[@name='FlyBuyApi']/method[@name='getAppVersion' and count(parameter)=0]"
		public unsafe string AppVersion {
			[Register ("getAppVersion", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getAppVersion.()Ljava/lang/String;";
				try {
					// This follows the same instance-getter path as AppTokenKey: a nonvirtual call
					// on this object, then a string conversion that takes ownership.
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[Register ("setAppVersion", "(Ljava/lang/String;)V", "")]
			set {
				const string __id = "setAppVersion.(Ljava/lang/String;)V";
				 // The value is copied into a Java string, passed as the only argument, and its
				 // local reference is dropped in finally.
				 IntPtr native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					 __args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.belderel.flybuy.api']/class[@name='FlyBuyApi']/method[@name='getBaseUrl' and count(parameter)=0]"
		public unsafe string BaseUrl {
			[Register ("getBaseUrl", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getBaseUrl.()Ljava/lang/String;";
				try {
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					// The base URL is read back from the Java object itself, not from a managed
					// field, so it reflects the last value the setter stored there.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[Register ("setBaseUrl", "(Ljava/lang/String;)V", "")]
			set {
				const string __id = "setBaseUrl.(Ljava/lang/String;)V";
				 // The setter for the Java baseUrl follows the same create, call and delete order
				 // for its one string argument.
				 IntPtr native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					 __args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.belderel.flybuy.api']/class[@name='FlyBuyApi']/method[@name='getCustomer' and count(parameter)=0]"
		public static unsafe global::Com.Belderel.Flybuy.Api.Network.Common.ApiResponse Customer {
			[Register ("getCustomer", "()Lcom/belderel/flybuy/api/network/common/ApiResponse;", "")]
			get {
				const string __id = "getCustomer.()Lcom/belderel/flybuy/api/network/common/ApiResponse;";
				try {
					// This is a static call with no arguments; the ApiResponse wrapper takes
					// ownership of the result's local reference.
					var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
					return global::Java.Lang.Object.GetObject<global::Com.Belderel.Flybuy.Api.Network.Common.ApiResponse> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.belderel.flybuy.api']/class[@name='FlyBuyApi']/method[@name='getCustomerApiToken' and count(parameter)=0]"
		public unsafe string CustomerApiToken {
			[Register ("getCustomerApiToken", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getCustomerApiToken.()Ljava/lang/String;";
				try {
					// This instance getter runs on the Java object behind this wrapper, so a value
					// set through one FlyBuyApi reference is seen through any wrapper of the same
					// object.
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[Register ("setCustomerApiToken", "(Ljava/lang/String;)V", "")]
			set {
				const string __id = "setCustomerApiToken.(Ljava/lang/String;)V";
				 // The token string gets its own local reference, which is deleted whether or not
				 // setCustomerApiToken throws.
				 IntPtr native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					 __args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.belderel.flybuy.api']/class[@name='FlyBuyApi']/method[@name='getOrders' and count(parameter)=0]"
		public static unsafe global::Com.Belderel.Flybuy.Api.Network.Common.ApiResponse Orders {
			[Register ("getOrders", "()Lcom/belderel/flybuy/api/network/common/ApiResponse;", "")]
			get {
				const string __id = "getOrders.()Lcom/belderel/flybuy/api/network/common/ApiResponse;";
				try {
					// Orders is a static property, so no instance is needed; each read makes a new
					// Java call.
					var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
					return global::Java.Lang.Object.GetObject<global::Com.Belderel.Flybuy.Api.Network.Common.ApiResponse> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.belderel.flybuy.api']/class[@name='FlyBuyApi']/method[@name='getPushToken' and count(parameter)=0]"
		public unsafe string PushToken {
			[Register ("getPushToken", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getPushToken.()Ljava/lang/String;";
				try {
					// The value comes from the Java getPushToken; the local reference is released
					// by GetString through TransferLocalRef.
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[Register ("setPushToken", "(Ljava/lang/String;)V", "")]
			set {
				const string __id = "setPushToken.(Ljava/lang/String;)V";
				 // The push token is copied into a new Java string for the call, and its local
				 // reference is freed in finally.
				 IntPtr native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					 __args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.belderel.flybuy.api']/class[@name='FlyBuyApi']/method[@name='getSites' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.Integer'] and parameter[3][@type='java.lang.Integer']]"
		[Register ("getSites", "(Ljava/lang/String;Ljava/lang/Integer;Ljava/lang/Integer;)Lcom/belderel/flybuy/api/network/common/ApiResponse;", "")]
		public static unsafe global::Com.Belderel.Flybuy.Api.Network.Common.ApiResponse GetSites (string query, global::Java.Lang.Integer page, global::Java.Lang.Integer per)
		{
			 // Only the query string needs a new local reference; page and per are already Java
			 // objects.
			 IntPtr native_query = JNIEnv.NewString (query);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				 __args [0] = new JniArgumentValue (native_query);
				// page and per are boxed Java Integers, not C# ints, so either one can be null.
				// For example, GetSites(query, null, null) sends the query string followed by two
				// zero handles.
				__args [1] = new JniArgumentValue ((object) page == null ? IntPtr.Zero : ((global::Java.Lang.Object) page).Handle);
				__args [2] = new JniArgumentValue ((object) per == null ? IntPtr.Zero : ((global::Java.Lang.Object) per).Handle);
				// The signature lists String, Integer and Integer in the same order as the three
				// buffer slots.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("getSites.(Ljava/lang/String;Ljava/lang/Integer;Ljava/lang/Integer;)Lcom/belderel/flybuy/api/network/common/ApiResponse;", __args);
				return global::Java.Lang.Object.GetObject<global::Com.Belderel.Flybuy.Api.Network.Common.ApiResponse> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_query);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.belderel.flybuy.api']/class[@name='FlyBuyApi']/method[@name='login' and count(parameter)=1 and parameter[1][@type='com.belderel.flybuy.api.model.LoginRequestData']]"
		[Register ("login", "(Lcom/belderel/flybuy/api/model/LoginRequestData;)Lcom/belderel/flybuy/api/network/common/ApiResponse;", "")]
		public static unsafe global::Com.Belderel.Flybuy.Api.Network.Common.ApiResponse Login (global::Com.Belderel.Flybuy.Api.Model.LoginRequestData loginRequestData)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null loginRequestData is sent as Java null. The result is wrapped the same way
				// as for every other static call.
				__args [0] = new JniArgumentValue ((object) loginRequestData == null ? IntPtr.Zero : ((global::Java.Lang.Object) loginRequestData).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("login.(Lcom/belderel/flybuy/api/model/LoginRequestData;)Lcom/belderel/flybuy/api/network/common/ApiResponse;", __args);
				return global::Java.Lang.Object.GetObject<global::Com.Belderel.Flybuy.Api.Network.Common.ApiResponse> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.belderel.flybuy.api']/class[@name='FlyBuyApi']/method[@name='signUpCustomer' and count(parameter)=1 and parameter[1][@type='com.belderel.flybuy.api.model.SignUpRequestData']]"
		[Register ("signUpCustomer", "(Lcom/belderel/flybuy/api/model/SignUpRequestData;)Lcom/belderel/flybuy/api/network/common/ApiResponse;", "")]
		public static unsafe global::Com.Belderel.Flybuy.Api.Network.Common.ApiResponse SignUpCustomer (global::Com.Belderel.Flybuy.Api.Model.SignUpRequestData signUpRequestData)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// This is a one-argument static call; the sign-up object's handle is lent only for
				// the call.
				__args [0] = new JniArgumentValue ((object) signUpRequestData == null ? IntPtr.Zero : ((global::Java.Lang.Object) signUpRequestData).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("signUpCustomer.(Lcom/belderel/flybuy/api/model/SignUpRequestData;)Lcom/belderel/flybuy/api/network/common/ApiResponse;", __args);
				return global::Java.Lang.Object.GetObject<global::Com.Belderel.Flybuy.Api.Network.Common.ApiResponse> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.belderel.flybuy.api']/class[@name='FlyBuyApi']/method[@name='updateCustomer' and count(parameter)=1 and parameter[1][@type='com.belderel.flybuy.api.model.UpdateCustomerRequestData']]"
		[Register ("updateCustomer", "(Lcom/belderel/flybuy/api/model/UpdateCustomerRequestData;)Lcom/belderel/flybuy/api/network/common/ApiResponse;", "")]
		public static unsafe global::Com.Belderel.Flybuy.Api.Network.Common.ApiResponse UpdateCustomer (global::Com.Belderel.Flybuy.Api.Model.UpdateCustomerRequestData updateCustomerRequestData)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// updateCustomerRequestData follows the same null-to-zero-handle rule as every
				// other request object.
				__args [0] = new JniArgumentValue ((object) updateCustomerRequestData == null ? IntPtr.Zero : ((global::Java.Lang.Object) updateCustomerRequestData).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("updateCustomer.(Lcom/belderel/flybuy/api/model/UpdateCustomerRequestData;)Lcom/belderel/flybuy/api/network/common/ApiResponse;", __args);
				return global::Java.Lang.Object.GetObject<global::Com.Belderel.Flybuy.Api.Network.Common.ApiResponse> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.belderel.flybuy.api']/class[@name='FlyBuyApi']/method[@name='updateOrder' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='com.belderel.flybuy.api.model.UpdateOrderRequestData']]"
		[Register ("updateOrder", "(Ljava/lang/String;Lcom/belderel/flybuy/api/model/UpdateOrderRequestData;)Lcom/belderel/flybuy/api/network/common/ApiResponse;", "")]
		public static unsafe global::Com.Belderel.Flybuy.Api.Network.Common.ApiResponse UpdateOrder (string code, global::Com.Belderel.Flybuy.Api.Model.UpdateOrderRequestData updateOrderRequestData)
		{
			 // code is converted first, so its reference exists before the buffer is filled, and
			 // the finally block always releases it.
			 IntPtr native_code = JNIEnv.NewString (code);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				 __args [0] = new JniArgumentValue (native_code);
				// The second slot holds the update request: zero for null, otherwise the object's
				// own handle.
				__args [1] = new JniArgumentValue ((object) updateOrderRequestData == null ? IntPtr.Zero : ((global::Java.Lang.Object) updateOrderRequestData).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("updateOrder.(Ljava/lang/String;Lcom/belderel/flybuy/api/model/UpdateOrderRequestData;)Lcom/belderel/flybuy/api/network/common/ApiResponse;", __args);
				return global::Java.Lang.Object.GetObject<global::Com.Belderel.Flybuy.Api.Network.Common.ApiResponse> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Only native_code is deleted; the request object's handle was lent, not created,
				// here.
				JNIEnv.DeleteLocalRef (native_code);
			}
		}

	}
}
