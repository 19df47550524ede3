/*
 * Binding stub for a Java class. It provides the JNI class lookup and the wrapping constructor the
 * runtime needs, but exposes no callable Java members.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Flybuy.Data {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.belderel.flybuy.sdk.data.order']/class[@name='OrderEventTypeKt']"
	[global::Android.Runtime.Register ("com/belderel/flybuy/sdk/data/order/OrderEventTypeKt", DoNotGenerateAcw=true)]
	public sealed partial class OrderEventTypeKt : global::Java.Lang.Object {

		/// <summary>
		/// Handle of the Java class, read through _members.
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
		/// Used when the runtime wraps a Java object of this class; transfer sets ownership.
		/// </summary>
		internal OrderEventTypeKt (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Static lookup of the Java class by its JNI name.
		/// </summary>
		static readonly JniPeerMembers _members =  new XAPeerMembers ("com/belderel/flybuy/sdk/data/order/OrderEventTypeKt", typeof (OrderEventTypeKt));
	}
}
