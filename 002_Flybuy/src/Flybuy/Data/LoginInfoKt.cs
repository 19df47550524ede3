/*
 * Gives the runtime a managed type for one Java class. No methods are bound; the type holds only
 * the class lookup and the constructor used to wrap existing objects.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Flybuy.Data {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.belderel.flybuy.sdk.data.customer']/class[@name='LoginInfoKt']"
	[global::Android.Runtime.Register ("com/belderel/flybuy/sdk/data/customer/LoginInfoKt", DoNotGenerateAcw=true)]
	public sealed partial class LoginInfoKt : global::Java.Lang.Object {

		/// <summary>
		/// Java class handle from _members.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get {
				return _members;
			}
		}

		protected override IntPtr ThresholdClass {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		protected override global::System.Type ThresholdType {
			get {
				return _members.ManagedPeerType;
			}
		}

		/// <summary>
		/// Only the runtime calls this, with a reference and its ownership rule.
		/// </summary>
		internal LoginInfoKt (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Class table created from the JNI class name.
		/// </summary>
		static readonly JniPeerMembers _members =  new XAPeerMembers ("com/belderel/flybuy/sdk/data/customer/LoginInfoKt", typeof (LoginInfoKt));
	}
}
