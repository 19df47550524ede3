/*
 * Exposes a Java enum class to .NET as a managed peer object. The static _members table is keyed
 * by the JNI class name and looks up the class handle and fields when they are needed. Reading
 * Waiting fetches the Java static field by its name-and-signature id. It then wraps the returned
 * reference in a managed CustomerState.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Flybuy.Data {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.belderel.flybuy.sdk.data.customer']/class[@name='CustomerState']"
	[global::Android.Runtime.Register ("com/belderel/flybuy/sdk/data/customer/CustomerState", DoNotGenerateAcw=true)]
	public sealed class CustomerState : global::Java.Lang.Enum {

		/// <summary>
		/// The handle of the Java class, taken from the shared _members table.
		/// </summary>
		internal static new IntPtr class_ref {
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

		internal CustomerState (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Every member of this class resolves through this one table, so the JNI class name here
		/// must match the Java class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/belderel/flybuy/sdk/data/customer/CustomerState", typeof (CustomerState));

		[global::Android.Runtime.Register ("WAITING")]
		public static global::Flybuy.Data.CustomerState Waiting {
			get {
				const string __id = "WAITING.Lcom/belderel/flybuy/sdk/data/customer/CustomerState;";
				var __ret = _members.StaticFields.GetObjectValue (__id);
				// TransferLocalRef hands the JNI local reference over to the wrapper. The ! only
				// silences the nullable warning.
				return global::Java.Lang.Object.GetObject<global::Flybuy.Data.CustomerState> (__ret.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}
	}
}
