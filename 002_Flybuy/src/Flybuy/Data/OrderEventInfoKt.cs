/*
 * Managed counterpart of a Java class that has no bound members. Its only job is to let the
 * runtime resolve the class and wrap instances it already holds.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Flybuy.Data {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.belderel.flybuy.sdk.data.order']/class[@name='OrderEventInfoKt']"
	[global::Android.Runtime.Register ("com/belderel/flybuy/sdk/data/order/OrderEventInfoKt", DoNotGenerateAcw=true)]
	public sealed partial class OrderEventInfoKt : global::Java.Lang.Object {

		/// <summary>
		/// Exposes the resolved Java class handle inside this assembly.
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
		/// Wrapping constructor for references coming from Java.
		/// </summary>
		internal OrderEventInfoKt (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Resolves the Java class once, by JNI name, for the properties above.
		/// </summary>
		static readonly JniPeerMembers _members =  new XAPeerMembers ("com/belderel/flybuy/sdk/data/order/OrderEventInfoKt", typeof (OrderEventInfoKt));
	}
}
