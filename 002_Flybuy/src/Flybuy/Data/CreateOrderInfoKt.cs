using System;
using Android.Runtime;
using Java.Interop;

namespace Flybuy.Data {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.belderel.flybuy.sdk.data.order']/class[@name='CreateOrderInfoKt']"
	[global::Android.Runtime.Register ("com/belderel/flybuy/sdk/data/order/CreateOrderInfoKt", DoNotGenerateAcw=true)]
	public sealed partial class CreateOrderInfoKt : global::Java.Lang.Object {

		/// <summary>
		/// JNI class handle for this Kotlin file class, taken from the lazily resolved _members
		/// rather than from a separate lookup.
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
		/// Wrapping constructor for the runtime; the transfer flag decides who owns the Java
		/// reference.
		/// </summary>
		internal CreateOrderInfoKt (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static readonly JniPeerMembers _members =  new XAPeerMembers ("com/belderel/flybuy/sdk/data/order/CreateOrderInfoKt", typeof (CreateOrderInfoKt));
	}
}
