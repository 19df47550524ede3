/*
 * Managed peer for a Java class with no bound methods or fields. It carries only the class lookup
 * and the constructor the runtime uses to wrap Java instances.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Flybuy.Data {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.belderel.flybuy.sdk.data.room.domain']/class[@name='Customer']"
	[global::Android.Runtime.Register ("com/belderel/flybuy/sdk/data/room/domain/Customer", DoNotGenerateAcw=true)]
	public sealed partial class Customer : global::Java.Lang.Object {

		/// <summary>
		/// Handle of the Java class, shared with ThresholdClass.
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
		/// Runtime-only entry point; transfer sets who owns javaReference afterwards.
		/// </summary>
		internal Customer (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Static class table, created with the type from the JNI class name.
		/// </summary>
		static readonly JniPeerMembers _members =  new XAPeerMembers ("com/belderel/flybuy/sdk/data/room/domain/Customer", typeof (Customer));
	}
}
