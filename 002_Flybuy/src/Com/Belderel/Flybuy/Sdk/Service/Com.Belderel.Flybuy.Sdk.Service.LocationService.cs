/*
 * Wraps the Java LocationService, a subclass of BaseLocationService, and can either adopt an
 * existing Java instance or create a new one through the public parameterless constructor.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace Com.Belderel.Flybuy.Sdk.Service
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.belderel.flybuy.sdk.service']/class[@name='LocationService']"
	[global::Android.Runtime.RegisterAttribute("com/belderel/flybuy/sdk/service/LocationService", DoNotGenerateAcw=true)]
	public sealed class LocationService : global::Com.Belderel.Flybuy.Sdk.Service.BaseLocationService {
		internal static new IntPtr class_ref {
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
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Declared after the properties that read it, but as a static field it is initialized
		/// before its first use.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members =
			new XAPeerMembers ("com/belderel/flybuy/sdk/service/LocationService", typeof (LocationService));

		/// <summary>
		/// Lets the runtime wrap an existing Java LocationService; transfer decides whether this
		/// wrapper owns the reference.
		/// </summary>
		internal LocationService (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.belderel.flybuy.sdk.service']/class[@name='LocationService']/constructor[@name='LocationService' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe LocationService () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero handle means a Java object is already attached to this managed peer, so no
			// second one is created.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			try {
				// Allocates the Java object for the runtime type of this. SetHandle then takes
				// ownership of that local reference, and only after that does FinishCreateInstance
				// run the Java ()V constructor, so the managed peer is already bound when that
				// constructor runs.
				global::Java.Interop.JniObjectReference __r = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
				SetHandle (__r.Handle,  JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

	}
}
