/*
 * Exposes a Java enum of location permission states to managed code as a sealed Java.Lang.Enum
 * wrapper. The three constants, ValueOf and Values all go through the static _members, which
 * resolves the Java class and caches field and method lookups by name and JNI signature. Nothing
 * is cached on the managed side: every read of a constant fetches the static field from Java again
 * and wraps the returned local reference.
 */
using Android.Runtime;
using Java.Interop;
using System;

namespace Com.Belderel.Flybuy.Api.Model
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.belderel.flybuy.api.model']/class[@name='LocationPermissionState']"
	[global::Android.Runtime.Register ("com/belderel/flybuy/api/model/LocationPermissionState", DoNotGenerateAcw=true)]
	public sealed class LocationPermissionState : global::Java.Lang.Enum {

		// Metadata.xml XPath field reference: path="/api/package[@name='com.belderel.flybuy.api.model']/class[@name='LocationPermissionState']/field[@name='authorized_always']"
		[Register ("authorized_always")]
		public static global::Com.Belderel.Flybuy.Api.Model.LocationPermissionState AuthorizedAlways {
			get {
				// Reads the static field by name and type signature; GetObject takes ownership of
				// the local reference it returns.
				return global::Java.Lang.Object.GetObject<global::Com.Belderel.Flybuy.Api.Model.LocationPermissionState> (_members.StaticFields.GetObjectValue ("authorized_always.Lcom/belderel/flybuy/api/model/LocationPermissionState;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.belderel.flybuy.api.model']/class[@name='LocationPermissionState']/field[@name='authorized_when_in_use']"
		[Register ("authorized_when_in_use")]
		public static global::Com.Belderel.Flybuy.Api.Model.LocationPermissionState AuthorizedWhenInUse {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Belderel.Flybuy.Api.Model.LocationPermissionState> (_members.StaticFields.GetObjectValue ("authorized_when_in_use.Lcom/belderel/flybuy/api/model/LocationPermissionState;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.belderel.flybuy.api.model']/class[@name='LocationPermissionState']/field[@name='denied']"
		[Register ("denied")]
		public static global::Com.Belderel.Flybuy.Api.Model.LocationPermissionState Denied {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Belderel.Flybuy.Api.Model.LocationPermissionState> (_members.StaticFields.GetObjectValue ("denied.Lcom/belderel/flybuy/api/model/LocationPermissionState;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Although it is declared after the constant properties, this static initializer runs
		/// before any of their getters can read _members.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/belderel/flybuy/api/model/LocationPermissionState", typeof (LocationPermissionState));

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
		/// GetObject and GetArray use this to wrap existing Java constants; there is no public
		/// constructor, since Java enum constants are not created from outside the enum.
		/// </summary>
		internal LocationPermissionState (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.belderel.flybuy.api.model']/class[@name='LocationPermissionState']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("valueOf", "(Ljava/lang/String;)Lcom/belderel/flybuy/api/model/LocationPermissionState;", "")]
		public static unsafe global::Com.Belderel.Flybuy.Api.Model.LocationPermissionState ValueOf (string p0)
		{
			// The name becomes a Java string local reference that is deleted in finally, even when
			// valueOf throws. It must equal a constant's Java name: "denied" gives the Denied
			// constant, and an unmatched name makes Java's valueOf throw.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/belderel/flybuy/api/model/LocationPermissionState;", __args);
				return global::Java.Lang.Object.GetObject<global::Com.Belderel.Flybuy.Api.Model.LocationPermissionState> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.belderel.flybuy.api.model']/class[@name='LocationPermissionState']/method[@name='values' and count(parameter)=0]"
		[Register ("values", "()[Lcom/belderel/flybuy/api/model/LocationPermissionState;", "")]
		public static unsafe global::Com.Belderel.Flybuy.Api.Model.LocationPermissionState[] Values ()
		{
			try {
				// GetArray builds a managed array with one wrapper per Java element, in the order
				// Java returns them; TransferLocalRef lets it release the array reference.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("values.()[Lcom/belderel/flybuy/api/model/LocationPermissionState;", null);
				return (global::Com.Belderel.Flybuy.Api.Model.LocationPermissionState[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Belderel.Flybuy.Api.Model.LocationPermissionState));
			} finally {
			}
		}

	}
}
