/*
 * Wraps a Java object that holds five nullable strings describing a customer and their car, as a
 * managed peer. The public constructor turns each managed string into a JNI local reference and
 * passes all five to the Java constructor in signature order. It then deletes those references
 * whether or not construction succeeds. Each property getter calls its Java getter non-virtually
 * on every read and copies the result back into a managed string. No managed copy is kept between
 * reads.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Flybuy.Data {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.belderel.flybuy.sdk.data.customer']/class[@name='CustomerInfo']"
	[global::Android.Runtime.Register ("com/belderel/flybuy/sdk/data/customer/CustomerInfo", DoNotGenerateAcw=true)]
	public sealed class CustomerInfo : global::Java.Lang.Object {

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

		internal CustomerInfo (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Ties the Java class name to this managed type. Every constructor and getter call below
		/// goes through it, keyed by the JNI method name and signature.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/belderel/flybuy/sdk/data/customer/CustomerInfo", typeof (CustomerInfo));

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.belderel.flybuy.sdk.data.customer']/class[@name='CustomerInfo']/constructor[@name='CustomerInfo' and count(parameter)=5 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='java.lang.String'] and parameter[5][@type='java.lang.String']]"
		[Register (".ctor", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", "")]
		public unsafe CustomerInfo (string? name, string? phone, string? carType, string? carColor, string? licensePlate) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If a handle is already set, the managed object is already linked to a Java instance,
			// so nothing is created.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// The references are created before the try, so the finally can release all five
			// whether construction succeeds or throws.
			IntPtr native_name = JNIEnv.NewString (name);
			IntPtr native_phone = JNIEnv.NewString (phone);
			IntPtr native_carType = JNIEnv.NewString (carType);
			IntPtr native_carColor = JNIEnv.NewString (carColor);
			IntPtr native_licensePlate = JNIEnv.NewString (licensePlate);
			try {
				// The slot order must match the constructor signature: name, phone, car type, car
				// colour, licence plate. All five share the type String, so a swap would go
				// undetected and store values in the wrong fields.
				JniArgumentValue* __args = stackalloc JniArgumentValue [5];
				__args [0] = new JniArgumentValue (native_name);
				__args [1] = new JniArgumentValue (native_phone);
				__args [2] = new JniArgumentValue (native_carType);
				__args [3] = new JniArgumentValue (native_carColor);
				__args [4] = new JniArgumentValue (native_licensePlate);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", ((object) this).GetType (), __args);
				// The new object's reference is bound to this peer before FinishCreateInstance
				// runs, just as in the two-flag consent constructor.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", this, __args);
			} finally {
				// Deleting these local references only frees their JNI slots. The strings the Java
				// object received remain reachable through that object.
				JNIEnv.DeleteLocalRef (native_name);
				JNIEnv.DeleteLocalRef (native_phone);
				JNIEnv.DeleteLocalRef (native_carType);
				JNIEnv.DeleteLocalRef (native_carColor);
				JNIEnv.DeleteLocalRef (native_licensePlate);
			}
		}

		/// <summary>
		/// The wrapper offers no setters, so these values can be read but not changed from managed
		/// code.
		/// </summary>
		public unsafe string? CarColor {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.belderel.flybuy.sdk.data.customer']/class[@name='CustomerInfo']/method[@name='getCarColor' and count(parameter)=0]"
			[Register ("getCarColor", "()Ljava/lang/String;", "")]
			get {
				// The key joins the Java method name and its signature, which _members uses to
				// find the method.
				const string __id = "getCarColor.()Ljava/lang/String;";
				try {
					// Being a non-virtual call, it runs the getter defined on this exact Java
					// class even if a Java subclass overrides it.
					global::Java.Interop.JniObjectReference __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					// With TransferLocalRef, GetString releases the returned local reference after
					// copying it, and a null Java string gives null.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		public unsafe string? CarType {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.belderel.flybuy.sdk.data.customer']/class[@name='CustomerInfo']/method[@name='getCarType' and count(parameter)=0]"
			[Register ("getCarType", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getCarType.()Ljava/lang/String;";
				try {
					global::Java.Interop.JniObjectReference __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					// Every read makes a fresh JNI call, so a change made on the Java side shows
					// up on the next read.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		public unsafe string? LicensePlate {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.belderel.flybuy.sdk.data.customer']/class[@name='CustomerInfo']/method[@name='getLicensePlate' and count(parameter)=0]"
			[Register ("getLicensePlate", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getLicensePlate.()Ljava/lang/String;";
				try {
					global::Java.Interop.JniObjectReference __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					// Whatever text the Java object holds is returned as is; the managed side
					// applies no trimming or formatting.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		public unsafe string? Name {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.belderel.flybuy.sdk.data.customer']/class[@name='CustomerInfo']/method[@name='getName' and count(parameter)=0]"
			[Register ("getName", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getName.()Ljava/lang/String;";
				try {
					global::Java.Interop.JniObjectReference __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					// Each read copies a new managed string, so two reads give equal values but
					// not necessarily the same string object.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		public unsafe string? Phone {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.belderel.flybuy.sdk.data.customer']/class[@name='CustomerInfo']/method[@name='getPhone' and count(parameter)=0]"
			[Register ("getPhone", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getPhone.()Ljava/lang/String;";
				try {
					global::Java.Interop.JniObjectReference __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					// The phone value is handed over exactly as the constructor received it; no
					// check or formatting of the number happens on the managed side.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}
	}
}
