/*
 * Wraps the Java enum ResponseEventType so managed code can read its constants FAILED,
 * NO_CONNECTION and SUCCESS, look one up by name, and list them. Each access to a constant reads
 * the Java static field again and wraps the result. The names and type signatures in the __id
 * strings must match the Java enum exactly, or the lookups fail to resolve.
 */
#pragma warning disable 1591

using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Belderel.Flybuy.Sdk.Jobs {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.belderel.flybuy.sdk.jobs']/class[@name='ResponseEventType']"
	[global::Android.Runtime.Register ("com/belderel/flybuy/sdk/jobs/ResponseEventType", DoNotGenerateAcw=true)]
	public sealed class ResponseEventType : global::Java.Lang.Enum {
		/// <summary>
		/// Lookup table for the enum class, used both for the static field reads and for the static
		/// methods.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/belderel/flybuy/sdk/jobs/ResponseEventType", typeof (ResponseEventType));

		// Metadata.xml XPath field reference: path="/api/package[@name='com.belderel.flybuy.sdk.jobs']/class[@name='ResponseEventType']/field[@name='FAILED']"
		[Register ("FAILED")]
		public static global::Com.Belderel.Flybuy.Sdk.Jobs.ResponseEventType Failed {
			get {
				// Reads the static field FAILED. The id joins the field name to its Java type, and
				// the wrapper returned by GetObject owns the local reference it receives.
				const string __id = "FAILED.Lcom/belderel/flybuy/sdk/jobs/ResponseEventType;";
				try {
					global::Java.Interop.JniObjectReference __result = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Belderel.Flybuy.Sdk.Jobs.ResponseEventType> (__result.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.belderel.flybuy.sdk.jobs']/class[@name='ResponseEventType']/field[@name='NO_CONNECTION']"
		[Register ("NO_CONNECTION")]
		public static global::Com.Belderel.Flybuy.Sdk.Jobs.ResponseEventType NoConnection {
			get {
				// Same read pattern as Failed, applied to the NO_CONNECTION field.
				const string __id = "NO_CONNECTION.Lcom/belderel/flybuy/sdk/jobs/ResponseEventType;";
				try {
					global::Java.Interop.JniObjectReference __result = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Belderel.Flybuy.Sdk.Jobs.ResponseEventType> (__result.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.belderel.flybuy.sdk.jobs']/class[@name='ResponseEventType']/field[@name='SUCCESS']"
		[Register ("SUCCESS")]
		public static global::Com.Belderel.Flybuy.Sdk.Jobs.ResponseEventType Success {
			get {
				// Same read pattern again, applied to the SUCCESS field.
				const string __id = "SUCCESS.Lcom/belderel/flybuy/sdk/jobs/ResponseEventType;";
				try {
					global::Java.Interop.JniObjectReference __result = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Belderel.Flybuy.Sdk.Jobs.ResponseEventType> (__result.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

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
		/// Wraps an existing Java enum object. Since no public constructor is declared, managed
		/// code cannot create new constants.
		/// </summary>
		internal ResponseEventType (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.belderel.flybuy.sdk.jobs']/class[@name='ResponseEventType']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("valueOf", "(Ljava/lang/String;)Lcom/belderel/flybuy/sdk/jobs/ResponseEventType;", "")]
		public static unsafe global::Com.Belderel.Flybuy.Sdk.Jobs.ResponseEventType ValueOf (string p0)
		{
			// Java's enum valueOf matches the exact constant name, so "SUCCESS" yields the same
			// constant as Success. A name that matches no constant makes the Java side throw.
			const string __id = "valueOf.(Ljava/lang/String;)Lcom/belderel/flybuy/sdk/jobs/ResponseEventType;";
			// The managed name becomes a Java string local reference, which is deleted in finally
			// once the call returns or throws.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Belderel.Flybuy.Sdk.Jobs.ResponseEventType> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.belderel.flybuy.sdk.jobs']/class[@name='ResponseEventType']/method[@name='values' and count(parameter)=0]"
		[Register ("values", "()[Lcom/belderel/flybuy/sdk/jobs/ResponseEventType;", "")]
		public static unsafe global::Com.Belderel.Flybuy.Sdk.Jobs.ResponseEventType[] Values ()
		{
			// Java values returns an array of the constants in their declaration order.
			// JNIEnv.GetArray turns that array into a managed ResponseEventType array and takes
			// ownership of the array reference.
			const string __id = "values.()[Lcom/belderel/flybuy/sdk/jobs/ResponseEventType;";
			try {
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				return (global::Com.Belderel.Flybuy.Sdk.Jobs.ResponseEventType[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Belderel.Flybuy.Sdk.Jobs.ResponseEventType));
			} finally {
			}
		}

	}
}
#pragma warning restore 1591
