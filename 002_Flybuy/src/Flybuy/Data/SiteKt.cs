/*
 * Makes one Java class known to the binding runtime. It holds nothing but the class lookup and the
 * constructor that wraps Java instances, so no Java calls are available here.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Flybuy.Data {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.belderel.flybuy.sdk.data.room.domain']/class[@name='SiteKt']"
	[global::Android.Runtime.Register ("com/belderel/flybuy/sdk/data/room/domain/SiteKt", DoNotGenerateAcw=true)]
	public sealed partial class SiteKt : global::Java.Lang.Object {

		/// <summary>
		/// JNI handle of the bound Java class.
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
		/// The runtime passes a Java reference here; transfer says who frees it.
		/// </summary>
		internal SiteKt (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Resolves the Java class by JNI name for the plumbing properties.
		/// </summary>
		static readonly JniPeerMembers _members =  new XAPeerMembers ("com/belderel/flybuy/sdk/data/room/domain/SiteKt", typeof (SiteKt));
	}
}
