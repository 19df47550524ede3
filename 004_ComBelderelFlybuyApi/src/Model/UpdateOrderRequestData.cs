/*
 * Wraps a Java order-update request object so C# code can build and read it through JNI, with the
 * data itself living on the Java side. The constructor turns the six text arguments into Java
 * strings, creates the Java object with them and the site id, binds the new handle to this
 * wrapper, and then frees the temporary strings. Each getter and numbered component method calls a
 * no-argument Java method by its name and signature and converts the result into a managed string
 * or int. Copy sends seven values to the Java copy method and wraps the object it returns. Every
 * member resolves its Java methods through the shared static _members table.
 */
using System;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace Com.Belderel.Flybuy.Api.Model
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.belderel.flybuy.api.model']/class[@name='UpdateOrderRequestData']"
	[global::Android.Runtime.Register ("com/belderel/flybuy/api/model/UpdateOrderRequestData", DoNotGenerateAcw=true)]
	public sealed class UpdateOrderRequestData : global::Java.Lang.Object {
		/// <summary>
		/// Handle of the Java class, read from the peer members table; the new modifier hides the
		/// base class's class_ref so lookups made through this type use this Java class.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returning this type's own member table makes the base Java.Lang.Object machinery resolve
		/// methods against this Java class rather than its own.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Gives the base class the Java class handle that this wrapper is bound to.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// The managed counterpart of ThresholdClass, naming the C# type that the member table was
		/// built for.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java reference that already exists instead of creating a new Java object, as
		/// when a Java method returns an instance; transfer says whether the wrapper takes over
		/// that reference.
		/// </summary>
		internal UpdateOrderRequestData (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}


		/// <summary>
		/// The class path string has to match the Register attribute on the class, because every
		/// constructor, getter and method call in this type looks up its Java method through this
		/// table.
		/// </summary>
		static readonly JniPeerMembers _members =  new XAPeerMembers ("com/belderel/flybuy/api/model/UpdateOrderRequestData", typeof (UpdateOrderRequestData));

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.belderel.flybuy.api.model']/class[@name='UpdateOrderRequestData']/constructor[@name='UpdateOrderRequestData' and count(parameter)=7 and parameter[1][@type='int'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='java.lang.String'] and parameter[5][@type='java.lang.String'] and parameter[6][@type='java.lang.String'] and parameter[7][@type='java.lang.String']]"
		[Register(".ctor", "(ILjava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", "")]
		public unsafe UpdateOrderRequestData (int siteId, string customerName, string customerPhone, string customerCarColor, string customerCarType, string partnerIdentifier, string pushToken) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If a Java peer is already attached once the base constructor returns, the wrapper
			// keeps it and creates no second Java object, so none of the strings below are
			// allocated.
			if (Handle != IntPtr.Zero)
				return;

			// Each managed string becomes a JNI local reference to a new Java string. They are
			// created before the try so that the finally block can release all six whichever step
			// fails.
			IntPtr native_customerName = JNIEnv.NewString (customerName);
			IntPtr native_customerPhone = JNIEnv.NewString (customerPhone);
			IntPtr native_customerCarColor = JNIEnv.NewString (customerCarColor);
			IntPtr native_customerCarType = JNIEnv.NewString (customerCarType);
			IntPtr native_partnerIdentifier = JNIEnv.NewString (partnerIdentifier);
			IntPtr native_pushToken = JNIEnv.NewString (pushToken);
			try {
				// Seven stack slots, one for each parameter in the order of the JNI signature:
				// slot 0 holds siteId as the leading I, and slots 1 to 6 hold the string
				// references.
				JniArgumentValue* __args = stackalloc JniArgumentValue [7];
				__args [0] = new JniArgumentValue (siteId);
				__args [1] = new JniArgumentValue (native_customerName);
				__args [2] = new JniArgumentValue (native_customerPhone);
				__args [3] = new JniArgumentValue (native_customerCarColor);
				__args [4] = new JniArgumentValue (native_customerCarType);
				__args [5] = new JniArgumentValue (native_partnerIdentifier);
				__args [6] = new JniArgumentValue (native_pushToken);
				// The signature string must match the seven-argument Java constructor exactly, or
				// the lookup fails; the same string is passed again to FinishCreateInstance.
				var __r = _members.InstanceMethods.StartCreateInstance ("(ILjava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", GetType (), __args);
				// TransferLocalRef hands the new local reference over to this wrapper, which then
				// owns the Java object. The handle is set before FinishCreateInstance so the
				// object is already bound when construction completes.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(ILjava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", this, __args);
			} finally {
				// The temporary Java strings are released whether creation succeeded or threw.
				// Deleting a local reference only drops this method's handle, so anything the Java
				// object itself holds is unaffected.
				JNIEnv.DeleteLocalRef (native_customerName);
				JNIEnv.DeleteLocalRef (native_customerPhone);
				JNIEnv.DeleteLocalRef (native_customerCarColor);
				JNIEnv.DeleteLocalRef (native_customerCarType);
				JNIEnv.DeleteLocalRef (native_partnerIdentifier);
				JNIEnv.DeleteLocalRef (native_pushToken);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.belderel.flybuy.api.model']/class[@name='UpdateOrderRequestData']/method[@name='getCustomerCarColor' and count(parameter)=0]"
		public unsafe string CustomerCarColor {
			// Binds the getter to the Java method getCustomerCarColor, which takes no arguments
			// and returns a String.
			[Register ("getCustomerCarColor", "()Ljava/lang/String;", "")]
			get {
				try {
					// A nonvirtual call keyed by name and signature; null is passed for the
					// arguments because the Java method takes none.
					JniObjectReference __result = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("getCustomerCarColor.()Ljava/lang/String;", this, null);
					// GetString with TransferLocalRef converts the Java string to a managed one
					// and releases the returned local reference, so the caller has nothing left to
					// free.
					return JNIEnv.GetString (__result.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.belderel.flybuy.api.model']/class[@name='UpdateOrderRequestData']/method[@name='getCustomerCarType' and count(parameter)=0]"
		public unsafe string CustomerCarType {
			[Register ("getCustomerCarType", "()Ljava/lang/String;", "")]
			get {
				try {
					// Same pattern as CustomerCarColor, with only the Java method name changed.
					JniObjectReference __result = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("getCustomerCarType.()Ljava/lang/String;", this, null);
					return JNIEnv.GetString (__result.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.belderel.flybuy.api.model']/class[@name='UpdateOrderRequestData']/method[@name='getCustomerName' and count(parameter)=0]"
		public unsafe string CustomerName {
			[Register ("getCustomerName", "()Ljava/lang/String;", "")]
			get {
				try {
					// The lookup key joins the method name and the JNI signature with a dot, and
					// it must match the Register attribute above.
					JniObjectReference __result = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("getCustomerName.()Ljava/lang/String;", this, null);
					return JNIEnv.GetString (__result.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.belderel.flybuy.api.model']/class[@name='UpdateOrderRequestData']/method[@name='getCustomerPhone' and count(parameter)=0]"
		public unsafe string CustomerPhone {
			[Register ("getCustomerPhone", "()Ljava/lang/String;", "")]
			get {
				try {
					// Each read crosses JNI and returns a freshly converted string; nothing is
					// cached on the managed side.
					JniObjectReference __result = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("getCustomerPhone.()Ljava/lang/String;", this, null);
					return JNIEnv.GetString (__result.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.belderel.flybuy.api.model']/class[@name='UpdateOrderRequestData']/method[@name='getPartnerIdentifier' and count(parameter)=0]"
		public unsafe string PartnerIdentifier {
			[Register ("getPartnerIdentifier", "()Ljava/lang/String;", "")]
			get {
				try {
					// Same conversion and release of the local reference as the other string
					// getters.
					JniObjectReference __result = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("getPartnerIdentifier.()Ljava/lang/String;", this, null);
					return JNIEnv.GetString (__result.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.belderel.flybuy.api.model']/class[@name='UpdateOrderRequestData']/method[@name='getPushToken' and count(parameter)=0]"
		public unsafe string PushToken {
			[Register ("getPushToken", "()Ljava/lang/String;", "")]
			get {
				try {
					// Reads the push token from the Java object on every access, as the other
					// getters do.
					JniObjectReference __result = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("getPushToken.()Ljava/lang/String;", this, null);
					return JNIEnv.GetString (__result.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.belderel.flybuy.api.model']/class[@name='UpdateOrderRequestData']/method[@name='getSiteId' and count(parameter)=0]"
		public unsafe int SiteId {
			[Register ("getSiteId", "()I", "")]
			get {
				try {
					 // A primitive int comes back by value, so there is no local reference to
					 // convert or release.
					 int __rm = _members.InstanceMethods.InvokeNonvirtualInt32Method ("getSiteId.()I", this, null);
					return __rm;
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.belderel.flybuy.api.model']/class[@name='UpdateOrderRequestData']/method[@name='component1' and count(parameter)=0]"
		[Register ("component1", "()I", "")]
		public unsafe int Component1 ()
		{
			try {
				int __rm = _members.InstanceMethods.InvokeNonvirtualInt32Method ("component1.()I", this, null);
				return __rm;
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.belderel.flybuy.api.model']/class[@name='UpdateOrderRequestData']/method[@name='component2' and count(parameter)=0]"
		[Register ("component2", "()Ljava/lang/String;", "")]
		public unsafe string Component2 ()
		{
			try {
				// Component2 to Component7 all share this pattern: a no-argument Java call whose
				// String result is converted and released by GetString.
				JniObjectReference __result = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("component2.()Ljava/lang/String;", this, null);
				return JNIEnv.GetString (__result.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.belderel.flybuy.api.model']/class[@name='UpdateOrderRequestData']/method[@name='component3' and count(parameter)=0]"
		[Register ("component3", "()Ljava/lang/String;", "")]
		public unsafe string Component3 ()
		{
			try {
				// Only the method name in the key differs from Component2.
				JniObjectReference __result = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("component3.()Ljava/lang/String;", this, null);
				return JNIEnv.GetString (__result.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.belderel.flybuy.api.model']/class[@name='UpdateOrderRequestData']/method[@name='component4' and count(parameter)=0]"
		[Register ("component4", "()Ljava/lang/String;", "")]
		public unsafe string Component4 ()
		{
			try {
				// Returns the converted Java string, or whatever GetString yields for the returned
				// reference.
				JniObjectReference __result = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("component4.()Ljava/lang/String;", this, null);
				return JNIEnv.GetString (__result.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.belderel.flybuy.api.model']/class[@name='UpdateOrderRequestData']/method[@name='component5' and count(parameter)=0]"
		[Register ("component5", "()Ljava/lang/String;", "")]
		public unsafe string Component5 ()
		{
			try {
				// Same call shape as the other numbered string components.
				JniObjectReference __result = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("component5.()Ljava/lang/String;", this, null);
				return JNIEnv.GetString (__result.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.belderel.flybuy.api.model']/class[@name='UpdateOrderRequestData']/method[@name='component6' and count(parameter)=0]"
		[Register ("component6", "()Ljava/lang/String;", "")]
		public unsafe string Component6 ()
		{
			try {
				// Each numbered method is a separate JNI lookup keyed on its own name.
				JniObjectReference __result = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("component6.()Ljava/lang/String;", this, null);
				return JNIEnv.GetString (__result.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.belderel.flybuy.api.model']/class[@name='UpdateOrderRequestData']/method[@name='component7' and count(parameter)=0]"
		[Register ("component7", "()Ljava/lang/String;", "")]
		public unsafe string Component7 ()
		{
			try {
				// Component7 is the last of the seven, matching the seven-parameter layout of the
				// constructor and Copy.
				JniObjectReference __result = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("component7.()Ljava/lang/String;", this, null);
				return JNIEnv.GetString (__result.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.belderel.flybuy.api.model']/class[@name='UpdateOrderRequestData']/method[@name='copy' and count(parameter)=7 and parameter[1][@type='int'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='java.lang.String'] and parameter[5][@type='java.lang.String'] and parameter[6][@type='java.lang.String'] and parameter[7][@type='java.lang.String']]"
		[Register ("copy", "(ILjava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)Lcom/belderel/flybuy/api/model/UpdateOrderRequestData;", "")]
		public unsafe UpdateOrderRequestData Copy (int siteId, string customerName, string customerPhone, string customerCarColor, string customerCarType, string partnerIdentifier, string pushToken)
		{
			// Converts the strings as the constructor does, but with no Handle check, because Copy
			// is called on an existing, already bound Java object.
			IntPtr native_customerName = JNIEnv.NewString (customerName);
			IntPtr native_customerPhone = JNIEnv.NewString (customerPhone);
			IntPtr native_customerCarColor = JNIEnv.NewString (customerCarColor);
			IntPtr native_customerCarType = JNIEnv.NewString (customerCarType);
			IntPtr native_partnerIdentifier = JNIEnv.NewString (partnerIdentifier);
			IntPtr native_pushToken = JNIEnv.NewString (pushToken);
			try {
				// The argument layout matches the constructor's: siteId in slot 0, then six string
				// references in parameter order.
				JniArgumentValue* __args = stackalloc JniArgumentValue [7];
				__args [0] = new JniArgumentValue (siteId);
				__args [1] = new JniArgumentValue (native_customerName);
				__args [2] = new JniArgumentValue (native_customerPhone);
				__args [3] = new JniArgumentValue (native_customerCarColor);
				__args [4] = new JniArgumentValue (native_customerCarType);
				__args [5] = new JniArgumentValue (native_partnerIdentifier);
				__args [6] = new JniArgumentValue (native_pushToken);
				// Calls copy on this Java object; its signature returns a new
				// UpdateOrderRequestData reference rather than changing this one.
				JniObjectReference __result = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("copy.(ILjava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)Lcom/belderel/flybuy/api/model/UpdateOrderRequestData;", this, __args);
				// GetObject wraps the returned reference as an UpdateOrderRequestData and, through
				// TransferLocalRef, takes over the local reference.
				return global::Java.Lang.Object.GetObject<Com.Belderel.Flybuy.Api.Model.UpdateOrderRequestData> (__result.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// The argument strings are freed only after the result has been wrapped, so the
				// returned object's own handle is not affected.
				JNIEnv.DeleteLocalRef (native_customerName);
				JNIEnv.DeleteLocalRef (native_customerPhone);
				JNIEnv.DeleteLocalRef (native_customerCarColor);
				JNIEnv.DeleteLocalRef (native_customerCarType);
				JNIEnv.DeleteLocalRef (native_partnerIdentifier);
				JNIEnv.DeleteLocalRef (native_pushToken);
			}
		}

	}
}
