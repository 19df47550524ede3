/*
 * Mirrors the Java BuildConfig class of the bound library in C#. Its build values appear as C#
 * constants, which are copied into any calling assembly when it is compiled, so a changed value
 * reaches callers only after they are rebuilt. The wrapper members all read one static _members
 * table, and the public constructor creates a Java instance and binds its handle to the new
 * managed object.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Belderel.Flybuy.Api
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.belderel.flybuy.api']/class[@name='BuildConfig']"
	[global::Android.Runtime.Register ("com/belderel/flybuy/api/BuildConfig", DoNotGenerateAcw=true)]
	public sealed class BuildConfig : global::Java.Lang.Object {

		// Metadata.xml XPath field reference: path="/api/package[@name='com.belderel.flybuy.api']/class[@name='BuildConfig']/field[@name='DEBUG']"
		[global::Android.Runtime.Register ("DEBUG")]
		public const bool Debug = false;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.belderel.flybuy.api']/class[@name='BuildConfig']/field[@name='LIBRARY_PACKAGE_NAME']"
		[global::Android.Runtime.Register ("LIBRARY_PACKAGE_NAME")]
		public const string LibraryPackageName = "com.belderel.flybuy.api";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.belderel.flybuy.api']/class[@name='BuildConfig']/field[@name='BUILD_TYPE']"
		[global::Android.Runtime.Register ("BUILD_TYPE")]
		public const string BuildType = "release";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.belderel.flybuy.api']/class[@name='BuildConfig']/field[@name='LOGGING_ENABLED']"
		[global::Android.Runtime.Register ("LOGGING_ENABLED")]
		public const bool LoggingEnabled = false;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.belderel.flybuy.api']/class[@name='BuildConfig']/field[@name='VERSION_CODE']"
		[global::Android.Runtime.Register ("VERSION_CODE")]
		public const int VersionCode = 1;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.belderel.flybuy.api']/class[@name='BuildConfig']/field[@name='FLAVOR']"
		[global::Android.Runtime.Register ("FLAVOR")]
		public const string Flavor = "";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.belderel.flybuy.api']/class[@name='BuildConfig']/field[@name='APPLICATION_ID']"
		[global::Android.Runtime.Register ("APPLICATION_ID")][global::System.Obsolete ("deprecated")]
		public const string ApplicationId = "com.belderel.flybuy.api";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.belderel.flybuy.api']/class[@name='BuildConfig']/field[@name='VERSION_NAME']"
		[global::Android.Runtime.Register ("VERSION_NAME")]
		public const string VersionName = "1.1.6";

		/// <summary>
		/// Handle of the Java class com/belderel/flybuy/api/BuildConfig, resolved once through
		/// _members and shared by every instance.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands the base Java.Lang.Object this class's lookup table, so inherited members resolve
		/// against the BuildConfig Java class.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get {
				return _members;
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType report this wrapper's own Java class handle and managed
		/// type, both taken from _members.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The JNI class name must match the Java class exactly, since every handle and method
		/// lookup in this type resolves through this one table.
		/// </summary>
		static readonly JniPeerMembers _members =  new XAPeerMembers ("com/belderel/flybuy/api/BuildConfig", typeof (BuildConfig));

		/// <summary>
		/// Wraps an existing Java object; transfer tells whether this wrapper takes ownership of
		/// javaReference or leaves it with the caller.
		/// </summary>
		internal BuildConfig (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.belderel.flybuy.api']/class[@name='BuildConfig']/constructor[@name='BuildConfig' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe BuildConfig () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means the base constructor already bound this wrapper to a Java
			// object, so a second Java instance is not created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniObjectReference o;

				// Uses GetType() rather than typeof(BuildConfig) so the runtime type is used, with
				// the no-argument signature ()V.
				o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				// The handle must be set before FinishCreateInstance, so construction completes
				// with this wrapper already bound; TransferLocalRef gives the wrapper ownership of
				// the local reference.
				SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

	}
}
