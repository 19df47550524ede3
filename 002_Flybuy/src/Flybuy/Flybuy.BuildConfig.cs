#pragma warning disable 1591

using System;
using Android.Runtime;

namespace Flybuy {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.belderel.flybuy.sdk']/class[@name='BuildConfig']"
	[global::Android.Runtime.Register ("com/belderel/flybuy/sdk/BuildConfig", DoNotGenerateAcw=true)]
	public sealed partial class BuildConfig : global::Java.Lang.Object {
		/// <summary>
		/// Class table used by the constructor and the plumbing properties; the constants do not go
		/// through it.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members =  new global::Android.Runtime.XAPeerMembers ("com/belderel/flybuy/sdk/BuildConfig", typeof (BuildConfig));


		// Metadata.xml XPath field reference: path="/api/package[@name='com.belderel.flybuy.sdk']/class[@name='BuildConfig']/field[@name='APPLICATION_ID']"
		[Register ("APPLICATION_ID")]
		[global::System.Obsolete ("deprecated")]
		public const string ApplicationId = (string) "com.belderel.flybuy.sdk";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.belderel.flybuy.sdk']/class[@name='BuildConfig']/field[@name='BUILD_TYPE']"
		[Register ("BUILD_TYPE")]
		public const string BuildType = (string) "release";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.belderel.flybuy.sdk']/class[@name='BuildConfig']/field[@name='DEBUG']"
		[Register ("DEBUG")]
		public const bool Debug = (bool) false;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.belderel.flybuy.sdk']/class[@name='BuildConfig']/field[@name='FLAVOR']"
		[Register ("FLAVOR")]
		public const string Flavor = (string) "v28";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.belderel.flybuy.sdk']/class[@name='BuildConfig']/field[@name='LIBRARY_PACKAGE_NAME']"
		[Register ("LIBRARY_PACKAGE_NAME")]
		public const string LibraryPackageName = (string) "com.belderel.flybuy.sdk";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.belderel.flybuy.sdk']/class[@name='BuildConfig']/field[@name='LOGGING_ENABLED']"
		[Register ("LOGGING_ENABLED")]
		public const bool LoggingEnabled = (bool) false;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.belderel.flybuy.sdk']/class[@name='BuildConfig']/field[@name='VERSION_CODE']"
		[Register ("VERSION_CODE")]
		public const int VersionCode = (int) 1;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.belderel.flybuy.sdk']/class[@name='BuildConfig']/field[@name='VERSION_NAME']"
		[Register ("VERSION_NAME")]
		public const string VersionName = (string) "1.1.6";

		/// <summary>
		/// Hides the inherited class_ref with the handle of this Java class.
		/// </summary>
		internal static new global::System.IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Member lookups for this type resolve through _members.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// With ThresholdType, tells the base class which Java class and managed type this wrapper
		/// binds.
		/// </summary>
		protected override global::System.IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java reference without creating a new Java object.
		/// </summary>
		internal BuildConfig (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.belderel.flybuy.sdk']/class[@name='BuildConfig']/constructor[@name='BuildConfig' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe BuildConfig () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when a handle is already attached, so one managed object is never
			// tied to a second Java object.
			if (Handle != IntPtr.Zero)
				return;

			// Allocates the Java object for GetType(), so a managed subclass gets its own Java
			// type; "()V" selects the no-argument Java constructor.
			var __o = _members.InstanceMethods.StartCreateInstance ("()V",GetType (), null);
			// TransferLocalRef makes this wrapper take over the new object's local reference.
			SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
			// Runs the Java constructor after SetHandle, so the managed peer is already bound to
			// the Java object while that constructor executes.
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}
	}
}
#pragma warning restore 1591
