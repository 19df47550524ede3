/*
 * Wraps a Java push-data object so managed code can do three things: build one from a message
 * source, an integer id, typed order and customer states and an ETA string; read those values
 * back; and derive a new object through copy. Every getter and method forwards to the Java
 * instance through the shared _members cache. Each one calls the exact Java method non-virtually
 * and turns the returned local reference into a managed string or peer object. The constructor and
 * Copy both turn the two strings into temporary Java strings and pass the two state objects by the
 * handles they already hold, so only the string references are released afterwards.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Belderel.Flybuy.Sdk.Data.Push
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.belderel.flybuy.sdk.data.push']/class[@name='PushData']"
	[global::Android.Runtime.Register ("com/belderel/flybuy/sdk/data/push/PushData", DoNotGenerateAcw=true)]
	public sealed class PushData : global::Java.Lang.Object {
		/// <summary>
		/// One cache per type, keyed by the JNI class name, holding the Java class and the method
		/// IDs used by every member below. Each __id string must match a Java method signature
		/// exactly, or the lookup fails when that member is first used.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/belderel/flybuy/sdk/data/push/PushData", typeof (PushData));

		/// <summary>
		/// Handle of the Java class itself, for code that needs the class rather than an instance.
		/// </summary>
		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType tell the runtime which Java class and managed type this
		/// wrapper stands for. Both come from _members, so they always name the same pair.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists, and no Java constructor runs here. transfer
		/// decides whether this wrapper takes over the given reference or only borrows it.
		/// </summary>
		internal PushData (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		public unsafe global::Flybuy.Data.CustomerState? CustomerState {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.belderel.flybuy.sdk.data.push']/class[@name='PushData']/method[@name='getCustomerState' and count(parameter)=0]"
			[Register ("getCustomerState", "()Lcom/belderel/flybuy/sdk/data/customer/CustomerState;", "")]
			get {
				const string __id = "getCustomerState.()Lcom/belderel/flybuy/sdk/data/customer/CustomerState;";
				try {
					// A non-virtual call with a null argument array runs the getter declared on
					// this Java class itself.
					global::Java.Interop.JniObjectReference __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					// The Java result is a local reference. TransferLocalRef lets GetObject take
					// ownership of it and release it, and a null reference yields null.
					return global::Java.Lang.Object.GetObject<global::Flybuy.Data.CustomerState> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		public unsafe string? EtaAt {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.belderel.flybuy.sdk.data.push']/class[@name='PushData']/method[@name='getEtaAt' and count(parameter)=0]"
			[Register ("getEtaAt", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getEtaAt.()Ljava/lang/String;";
				try {
					global::Java.Interop.JniObjectReference __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					// GetString converts the Java string to a managed one and frees the local
					// reference. A null Java result comes back as null, which is why the property
					// is string?.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		public unsafe int Id {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.belderel.flybuy.sdk.data.push']/class[@name='PushData']/method[@name='getId' and count(parameter)=0]"
			[Register ("getId", "()I", "")]
			get {
				const string __id = "getId.()I";
				try {
					// A primitive int comes back by value, so there is no reference to release.
					int __rm = _members.InstanceMethods.InvokeNonvirtualInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		public unsafe string? MessageSource {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.belderel.flybuy.sdk.data.push']/class[@name='PushData']/method[@name='getMessageSource' and count(parameter)=0]"
			[Register ("getMessageSource", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getMessageSource.()Ljava/lang/String;";
				try {
					global::Java.Interop.JniObjectReference __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		public unsafe global::Flybuy.Data.OrderState? OrderState {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.belderel.flybuy.sdk.data.push']/class[@name='PushData']/method[@name='getOrderState' and count(parameter)=0]"
			[Register ("getOrderState", "()Lcom/belderel/flybuy/sdk/data/order/OrderState;", "")]
			get {
				const string __id = "getOrderState.()Lcom/belderel/flybuy/sdk/data/order/OrderState;";
				try {
					global::Java.Interop.JniObjectReference __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Flybuy.Data.OrderState> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.belderel.flybuy.sdk.data.push']/class[@name='PushData']/constructor[@name='PushData' and count(parameter)=5 and parameter[1][@type='java.lang.String'] and parameter[2][@type='int'] and parameter[3][@type='com.belderel.flybuy.sdk.data.order.OrderState'] and parameter[4][@type='com.belderel.flybuy.sdk.data.customer.CustomerState'] and parameter[5][@type='java.lang.String']]"
		[Register (".ctor", "(Ljava/lang/String;ILcom/belderel/flybuy/sdk/data/order/OrderState;Lcom/belderel/flybuy/sdk/data/customer/CustomerState;Ljava/lang/String;)V", "")]
		public unsafe PushData (string messageSource, int id, global::Flybuy.Data.OrderState? orderState, global::Flybuy.Data.CustomerState? customerState, string? etaAt) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The base call passes IntPtr.Zero, so Handle is normally still zero here. If a Java
			// instance is already bound to this wrapper, no second one is created.
			if (Handle != IntPtr.Zero)
				return;

			// Both strings become Java local references owned by this constructor, and the finally
			// block deletes them even if construction throws. The two state objects are passed by
			// the handles their own wrappers hold and are not released here.
			IntPtr native_messageSource = JNIEnv.NewString (messageSource);
			IntPtr native_etaAt = JNIEnv.NewString (etaAt);
			try {
				const string __id = "(Ljava/lang/String;ILcom/belderel/flybuy/sdk/data/order/OrderState;Lcom/belderel/flybuy/sdk/data/customer/CustomerState;Ljava/lang/String;)V";
				// Argument slots follow the Java constructor signature in order: string, int,
				// order state, customer state, string. For example, PushData("m", 7, null, null,
				// "t") puts the int 7 in slot 1 and IntPtr.Zero in slots 2 and 3, which Java sees
				// as null.
				JniArgumentValue* __args = stackalloc JniArgumentValue [5];
				__args [0] = new JniArgumentValue (native_messageSource);
				__args [1] = new JniArgumentValue (id);
				// A null state becomes a zero handle; otherwise the cast to Java.Lang.Object
				// exposes the peer's own handle.
				__args [2] = new JniArgumentValue (orderState == null ? IntPtr.Zero : ((global::Java.Lang.Object) orderState).Handle);
				__args [3] = new JniArgumentValue (customerState == null ? IntPtr.Zero : ((global::Java.Lang.Object) customerState).Handle);
				__args [4] = new JniArgumentValue (native_etaAt);
				// Creation takes three steps: StartCreateInstance makes the Java object, SetHandle
				// binds it to this wrapper and takes over the local reference, and
				// FinishCreateInstance completes the constructor call with the same arguments. The
				// binding must come first because FinishCreateInstance reads the handle from this.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				// Deleting these local references only drops this method's hold on the strings;
				// the new Java object keeps the values it stored.
				JNIEnv.DeleteLocalRef (native_messageSource);
				JNIEnv.DeleteLocalRef (native_etaAt);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.belderel.flybuy.sdk.data.push']/class[@name='PushData']/method[@name='component1' and count(parameter)=0]"
		[global::Android.Runtime.Register ("component1", "()Ljava/lang/String;", "")]
		public unsafe string? Component1 ()
		{
			// Takes no arguments and returns a string, the same type as the constructor's first
			// parameter. A null Java string yields null.
			const string __id = "component1.()Ljava/lang/String;";
			try {
				global::Java.Interop.JniObjectReference __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.belderel.flybuy.sdk.data.push']/class[@name='PushData']/method[@name='component2' and count(parameter)=0]"
		[global::Android.Runtime.Register ("component2", "()I", "")]
		public unsafe int Component2 ()
		{
			// Returns an int by value, matching the type of the constructor's id parameter.
			const string __id = "component2.()I";
			try {
				int __rm = _members.InstanceMethods.InvokeNonvirtualInt32Method (__id, this, null);
				return __rm;
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.belderel.flybuy.sdk.data.push']/class[@name='PushData']/method[@name='component3' and count(parameter)=0]"
		[global::Android.Runtime.Register ("component3", "()Lcom/belderel/flybuy/sdk/data/order/OrderState;", "")]
		public unsafe global::Flybuy.Data.OrderState? Component3 ()
		{
			// Returns the same order-state type the constructor's third parameter takes, wrapped
			// through GetObject. A null Java result gives null.
			const string __id = "component3.()Lcom/belderel/flybuy/sdk/data/order/OrderState;";
			try {
				global::Java.Interop.JniObjectReference __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Flybuy.Data.OrderState> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.belderel.flybuy.sdk.data.push']/class[@name='PushData']/method[@name='component4' and count(parameter)=0]"
		[global::Android.Runtime.Register ("component4", "()Lcom/belderel/flybuy/sdk/data/customer/CustomerState;", "")]
		public unsafe global::Flybuy.Data.CustomerState? Component4 ()
		{
			// Returns the same customer-state type the constructor's fourth parameter takes.
			// GetObject takes ownership of the local reference.
			const string __id = "component4.()Lcom/belderel/flybuy/sdk/data/customer/CustomerState;";
			try {
				global::Java.Interop.JniObjectReference __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Flybuy.Data.CustomerState> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.belderel.flybuy.sdk.data.push']/class[@name='PushData']/method[@name='component5' and count(parameter)=0]"
		[global::Android.Runtime.Register ("component5", "()Ljava/lang/String;", "")]
		public unsafe string? Component5 ()
		{
			// Returns a string, the same type as the constructor's fifth parameter, converted and
			// released like the other string results.
			const string __id = "component5.()Ljava/lang/String;";
			try {
				global::Java.Interop.JniObjectReference __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.belderel.flybuy.sdk.data.push']/class[@name='PushData']/method[@name='copy' and count(parameter)=5 and parameter[1][@type='java.lang.String'] and parameter[2][@type='int'] and parameter[3][@type='com.belderel.flybuy.sdk.data.order.OrderState'] and parameter[4][@type='com.belderel.flybuy.sdk.data.customer.CustomerState'] and parameter[5][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("copy", "(Ljava/lang/String;ILcom/belderel/flybuy/sdk/data/order/OrderState;Lcom/belderel/flybuy/sdk/data/customer/CustomerState;Ljava/lang/String;)Lcom/belderel/flybuy/sdk/data/push/PushData;", "")]
		public unsafe global::Com.Belderel.Flybuy.Sdk.Data.Push.PushData? Copy (string messageSource, int id, global::Flybuy.Data.OrderState? orderState, global::Flybuy.Data.CustomerState? customerState, string? etaAt)
		{
			// Passes all five values to the Java copy method of this instance and wraps the object
			// it returns. The strings are marshalled and released as in the constructor, and null
			// states go across as zero handles.
			IntPtr native_messageSource = JNIEnv.NewString (messageSource);
			IntPtr native_etaAt = JNIEnv.NewString (etaAt);
			try {
				const string __id = "copy.(Ljava/lang/String;ILcom/belderel/flybuy/sdk/data/order/OrderState;Lcom/belderel/flybuy/sdk/data/customer/CustomerState;Ljava/lang/String;)Lcom/belderel/flybuy/sdk/data/push/PushData;";
				JniArgumentValue* __args = stackalloc JniArgumentValue [5];
				__args [0] = new JniArgumentValue (native_messageSource);
				__args [1] = new JniArgumentValue (id);
				__args [2] = new JniArgumentValue (orderState == null ? IntPtr.Zero : ((global::Java.Lang.Object) orderState).Handle);
				__args [3] = new JniArgumentValue (customerState == null ? IntPtr.Zero : ((global::Java.Lang.Object) customerState).Handle);
				__args [4] = new JniArgumentValue (native_etaAt);
				// This is an ordinary instance call, so nothing is bound to this wrapper. The
				// result is a separate wrapper that owns its local reference through
				// TransferLocalRef.
				global::Java.Interop.JniObjectReference __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Belderel.Flybuy.Sdk.Data.Push.PushData> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Runs even when the call throws, so the two temporary string references never
				// outlive this method.
				JNIEnv.DeleteLocalRef (native_messageSource);
				JNIEnv.DeleteLocalRef (native_etaAt);
			}
		}
	}
}
