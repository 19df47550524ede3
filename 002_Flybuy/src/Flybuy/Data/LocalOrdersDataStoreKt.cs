/*
 * Represents a Java class to the binding runtime without binding any of its members. Instances can
 * be wrapped from an existing handle; nothing can be invoked on them from C#.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Flybuy.Data {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.belderel.flybuy.sdk.data.order']/class[@name='LocalOrdersDataStoreKt']"
	[global::Android.Runtime.Register ("com/belderel/flybuy/sdk/data/order/LocalOrdersDataStoreKt", DoNotGenerateAcw=true)]
	public sealed partial class LocalOrdersDataStoreKt : global::Java.Lang.Object {

		/// <summary>
		/// JNI class handle, the same value ThresholdClass returns.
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
		/// Wraps a Java object handed over by the runtime; transfer governs reference ownership.
		/// </summary>
		internal LocalOrdersDataStoreKt (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Single lookup of the Java class by JNI name, shared by all members.
		/// </summary>
		static readonly JniPeerMembers _members =  new XAPeerMembers ("com/belderel/flybuy/sdk/data/order/LocalOrdersDataStoreKt", typeof (LocalOrdersDataStoreKt));
	}
}
