/*
 * Binds one Java class for use from C#. It declares no Java members of its own, only the plumbing
 * that lets the runtime resolve the class and wrap its instances.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Flybuy.Data {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.belderel.flybuy.sdk.data.room.domain']/class[@name='BeaconRegionKt']"
	[global::Android.Runtime.Register ("com/belderel/flybuy/sdk/data/room/domain/BeaconRegionKt", DoNotGenerateAcw=true)]
	public sealed partial class BeaconRegionKt : global::Java.Lang.Object {

		/// <summary>
		/// JNI handle of the bound class, read from _members.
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
		/// Called by the runtime when a Java instance must be wrapped; there is no public
		/// constructor.
		/// </summary>
		internal BeaconRegionKt (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Resolves the Java class by its JNI name for the properties above.
		/// </summary>
		static readonly JniPeerMembers _members =  new XAPeerMembers ("com/belderel/flybuy/sdk/data/room/domain/BeaconRegionKt", typeof (BeaconRegionKt));
	}
}
