/*
 * Exposes an abstract Java class to managed code as a peer over JNI, with no behaviour beyond that
 * link. The static _members object names the Java class and the managed type, and every lookup
 * property answers from it. The only constructor adopts an existing Java reference, and its
 * transfer argument says who owns that handle.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Belderel.Flybuy.Sdk.Service {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.belderel.flybuy.sdk.service']/class[@name='BaseLocationService']"
	[global::Android.Runtime.Register ("com/belderel/flybuy/sdk/service/BaseLocationService", DoNotGenerateAcw=true)]
	public abstract class BaseLocationService : global::Java.Lang.Object {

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

		protected BaseLocationService (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// This object is built once per type and shared by every instance.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/belderel/flybuy/sdk/service/BaseLocationService", typeof (BaseLocationService));
	}
}
