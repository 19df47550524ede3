/*
 * Exposes a Java static helper that turns a GetSitesResponse into a PaginatedSites. The helper is
 * called through JNI and its result is wrapped for managed code. Apart from the shared lookup
 * table and the peer plumbing, the class has no members of its own.
 */
#pragma warning disable 1591

using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Belderel.Flybuy.Sdk.Data.Site {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.belderel.flybuy.sdk.data.site']/class[@name='PaginatedSitesKt']"
	[global::Android.Runtime.Register ("com/belderel/flybuy/sdk/data/site/PaginatedSitesKt", DoNotGenerateAcw=true)]
	public sealed class PaginatedSitesKt : global::Java.Lang.Object {
		/// <summary>
		/// This lookup table for the Java class serves only the static method call below.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/belderel/flybuy/sdk/data/site/PaginatedSitesKt", typeof (PaginatedSitesKt));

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

		/// <summary>
		/// Wraps an existing Java reference. The class declares no public constructor.
		/// </summary>
		internal PaginatedSitesKt (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.belderel.flybuy.sdk.data.site']/class[@name='PaginatedSitesKt']/method[@name='toPaginatedSites' and count(parameter)=1 and parameter[1][@type='com.belderel.flybuy.api.model.GetSitesResponse']]"
		[Register ("toPaginatedSites", "(Lcom/belderel/flybuy/api/model/GetSitesResponse;)Lcom/belderel/flybuy/sdk/data/site/PaginatedSites;", "")]
		public static unsafe global::Com.Belderel.Flybuy.Sdk.Data.Site.PaginatedSites ToPaginatedSites (global::Com.Belderel.Flybuy.Api.Model.GetSitesResponse obj)
		{
			// This is a static call, so no instance is needed. A null obj is sent as a Java null.
			// The argument is an existing object handle rather than a temporary reference made
			// here, so the finally block has nothing to delete. GetObject takes ownership of the
			// returned local reference.
			const string __id = "toPaginatedSites.(Lcom/belderel/flybuy/api/model/GetSitesResponse;)Lcom/belderel/flybuy/sdk/data/site/PaginatedSites;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((obj == null) ? IntPtr.Zero : ((global::Java.Lang.Object) obj).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Belderel.Flybuy.Sdk.Data.Site.PaginatedSites> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

	}
}
#pragma warning restore 1591
