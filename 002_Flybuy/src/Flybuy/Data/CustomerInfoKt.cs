/*
 * Wraps a Java class that exposes nothing to C# beyond the binding plumbing. The runtime can
 * resolve the class and wrap objects of it, but no calls are bound.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Flybuy.Data {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.belderel.flybuy.sdk.data.customer']/class[@name='CustomerInfoKt']"
	[global::Android.Runtime.Register ("com/belderel/flybuy/sdk/data/customer/CustomerInfoKt", DoNotGenerateAcw=true)]
	public sealed partial class CustomerInfoKt : global::Java.Lang.Object {

		/// <summary>
		/// Returns the Java class handle held by _members.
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
		/// Invoked when a Java object of this class crosses into managed code.
		/// </summary>
		internal CustomerInfoKt (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// JNI name lookup that backs every plumbing property in this class.
		/// </summary>
		static readonly JniPeerMembers _members =  new XAPeerMembers ("com/belderel/flybuy/sdk/data/customer/CustomerInfoKt", typeof (CustomerInfoKt));
	}
}
