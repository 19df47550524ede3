/*
 * Declares a managed type for a Java class without binding any of its methods or fields. Instances
 * can only be wrapped from handles the runtime already has.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Flybuy.Data {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.belderel.flybuy.sdk.data.order']/class[@name='OrderExtensionsKt']"
	[global::Android.Runtime.Register ("com/belderel/flybuy/sdk/data/order/OrderExtensionsKt", DoNotGenerateAcw=true)]
	public sealed partial class OrderExtensionsKt : global::Java.Lang.Object {

		/// <summary>
		/// Returns the JNI handle of the bound Java class.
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
		/// Runtime hook for wrapping an existing Java reference.
		/// </summary>
		internal OrderExtensionsKt (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Java class table, keyed by the JNI class name.
		/// </summary>
		static readonly JniPeerMembers _members =  new XAPeerMembers ("com/belderel/flybuy/sdk/data/order/OrderExtensionsKt", typeof (OrderExtensionsKt));
	}
}
