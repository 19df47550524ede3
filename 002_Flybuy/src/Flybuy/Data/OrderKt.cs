using System;
using Android.Runtime;
using Java.Interop;

namespace Flybuy.Data {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.belderel.flybuy.sdk.data.room.domain']/class[@name='OrderKt']"
	[global::Android.Runtime.Register ("com/belderel/flybuy/sdk/data/room/domain/OrderKt", DoNotGenerateAcw=true)]
	public sealed partial class OrderKt : global::Java.Lang.Object {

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
		/// Used only by the runtime to wrap a Java object it already holds; transfer decides
		/// whether this wrapper takes over the reference.
		/// </summary>
		internal OrderKt (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Keep equal to the Register attribute name.
		/// </summary>
		static readonly JniPeerMembers _members =  new XAPeerMembers ("com/belderel/flybuy/sdk/data/room/domain/OrderKt", typeof (OrderKt));
	}
}
