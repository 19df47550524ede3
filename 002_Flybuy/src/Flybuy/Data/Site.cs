/*
 * Wraps a Java site object as a read-only managed peer. Its two properties call Java getters
 * through the static _members table, which is keyed by the JNI class name. The id comes back as a
 * primitive int, and the partner identifier is copied from a Java string. Instances only come from
 * existing JNI references passed to the internal constructor.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Flybuy.Data {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.belderel.flybuy.sdk.data.room.domain']/class[@name='Site']"
	[global::Android.Runtime.Register ("com/belderel/flybuy/sdk/data/room/domain/Site", DoNotGenerateAcw=true)]
	public sealed class Site : global::Java.Lang.Object {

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

		internal Site (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/belderel/flybuy/sdk/data/room/domain/Site", typeof (Site));

		public unsafe int Id {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.belderel.flybuy.sdk.data.room.domain']/class[@name='Site']/method[@name='getId' and count(parameter)=0]"
			[Register ("getId", "()I", "")]
			get {
				const string __id = "getId.()I";
				try {
					// The int is returned by value, so no JNI reference needs releasing.
					int __rm = _members.InstanceMethods.InvokeNonvirtualInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		public unsafe string? PartnerIdentifier {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.belderel.flybuy.sdk.data.room.domain']/class[@name='Site']/method[@name='getPartnerIdentifier' and count(parameter)=0]"
			[Register ("getPartnerIdentifier", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getPartnerIdentifier.()Ljava/lang/String;";
				try {
					global::Java.Interop.JniObjectReference __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					// The Java string is copied into a managed string and its local reference is
					// freed. A null Java value yields null.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}
	}
}
