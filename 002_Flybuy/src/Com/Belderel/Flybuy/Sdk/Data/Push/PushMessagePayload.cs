/*
 * Wraps a Java payload object holding a message source, an integer id, and order state, customer
 * state and ETA as plain strings. It is the untyped counterpart of the push-data wrapper, whose
 * states are typed objects. Managed code can create one from five values or read each value back.
 * Every getter calls the matching Java getter non-virtually through the shared _members cache and
 * converts the returned Java string, with null coming back as null. The constructor turns all four
 * strings into Java local references, builds the Java object in start, bind, finish order and then
 * releases those references.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Belderel.Flybuy.Sdk.Data.Push
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.belderel.flybuy.sdk.data.push']/class[@name='PushMessagePayload']"
	[global::Android.Runtime.Register ("com/belderel/flybuy/sdk/data/push/PushMessagePayload", DoNotGenerateAcw=true)]
	public sealed class PushMessagePayload : global::Java.Lang.Object {
		/// <summary>
		/// Per-type cache of the Java class and method IDs; each __id below must match a Java
		/// signature exactly.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/belderel/flybuy/sdk/data/push/PushMessagePayload", typeof (PushMessagePayload));

		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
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
		/// Wraps a Java object that already exists. transfer decides whether the reference becomes
		/// owned by this wrapper.
		/// </summary>
		internal PushMessagePayload (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Unlike the push-data wrapper, the customer state comes back as text, so callers get the
		/// raw string rather than a typed state.
		/// </summary>
		public unsafe string? CustomerState {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.belderel.flybuy.sdk.data.push']/class[@name='PushMessagePayload']/method[@name='getCustomerState' and count(parameter)=0]"
			[Register ("getCustomerState", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getCustomerState.()Ljava/lang/String;";
				try {
					global::Java.Interop.JniObjectReference __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					// GetString frees the local reference after converting it, and a null Java
					// string gives null.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		public unsafe string? EtaAt {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.belderel.flybuy.sdk.data.push']/class[@name='PushMessagePayload']/method[@name='getEtaAt' and count(parameter)=0]"
			[Register ("getEtaAt", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getEtaAt.()Ljava/lang/String;";
				try {
					global::Java.Interop.JniObjectReference __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		public unsafe int Id {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.belderel.flybuy.sdk.data.push']/class[@name='PushMessagePayload']/method[@name='getId' and count(parameter)=0]"
			[Register ("getId", "()I", "")]
			get {
				const string __id = "getId.()I";
				try {
					// The int result comes back by value, with no reference to release.
					int __rm = _members.InstanceMethods.InvokeNonvirtualInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		public unsafe string? MessageSource {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.belderel.flybuy.sdk.data.push']/class[@name='PushMessagePayload']/method[@name='getMessageSource' and count(parameter)=0]"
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

		/// <summary>
		/// The order state is also a string here. The ToPushData overload in PushDataKt accepts
		/// this payload and returns an object whose order state is typed.
		/// </summary>
		public unsafe string? OrderState {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.belderel.flybuy.sdk.data.push']/class[@name='PushMessagePayload']/method[@name='getOrderState' and count(parameter)=0]"
			[Register ("getOrderState", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getOrderState.()Ljava/lang/String;";
				try {
					global::Java.Interop.JniObjectReference __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.belderel.flybuy.sdk.data.push']/class[@name='PushMessagePayload']/constructor[@name='PushMessagePayload' and count(parameter)=5 and parameter[1][@type='java.lang.String'] and parameter[2][@type='int'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='java.lang.String'] and parameter[5][@type='java.lang.String']]"
		[Register (".ctor", "(Ljava/lang/String;ILjava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", "")]
		public unsafe PushMessagePayload (string messageSource, int id, string? orderState, string? customerState, string? etaAt) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Handle is normally zero after the base call with IntPtr.Zero. If a Java instance is
			// already bound, no second one is created.
			if (Handle != IntPtr.Zero)
				return;

			// Four Java local references are created before the try, and the finally block
			// releases all four, so none outlives the constructor.
			IntPtr native_messageSource = JNIEnv.NewString (messageSource);
			IntPtr native_orderState = JNIEnv.NewString (orderState);
			IntPtr native_customerState = JNIEnv.NewString (customerState);
			IntPtr native_etaAt = JNIEnv.NewString (etaAt);
			try {
				const string __id = "(Ljava/lang/String;ILjava/lang/String;Ljava/lang/String;Ljava/lang/String;)V";
				// id travels as a JNI int in slot 1, and the four string references fill the other
				// slots in parameter order.
				JniArgumentValue* __args = stackalloc JniArgumentValue [5];
				__args [0] = new JniArgumentValue (native_messageSource);
				__args [1] = new JniArgumentValue (id);
				__args [2] = new JniArgumentValue (native_orderState);
				__args [3] = new JniArgumentValue (native_customerState);
				__args [4] = new JniArgumentValue (native_etaAt);
				// StartCreateInstance makes the Java object, and SetHandle binds it and takes over
				// the returned local reference. FinishCreateInstance then completes the
				// constructor call; it reads the handle from this, so it must run last.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				// Dropping these references does not affect the strings now held by the Java
				// object.
				JNIEnv.DeleteLocalRef (native_messageSource);
				JNIEnv.DeleteLocalRef (native_orderState);
				JNIEnv.DeleteLocalRef (native_customerState);
				JNIEnv.DeleteLocalRef (native_etaAt);
			}
		}
	}
}
