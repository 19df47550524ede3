/*
 * Wraps a Java PaginatedSites object, which pairs a list of Site values with a Pagination value,
 * so that managed code can build, read and copy it through JNI. Every member goes through the
 * shared _members table, which holds the Java class and looks up each method by name and
 * signature. Before a call, a managed list is turned into a temporary Java list reference, and
 * that reference is deleted once the call ends. Each Java result is wrapped, and the wrapper takes
 * ownership of the returned local reference. Null object arguments are sent to Java as null
 * references.
 */
#pragma warning disable 1591

using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Belderel.Flybuy.Sdk.Data.Site {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.belderel.flybuy.sdk.data.site']/class[@name='PaginatedSites']"
	[global::Android.Runtime.Register ("com/belderel/flybuy/sdk/data/site/PaginatedSites", DoNotGenerateAcw=true)]
	public sealed class PaginatedSites : global::Java.Lang.Object {
		/// <summary>
		/// There is one lookup table per class, keyed by the Java class name. Every instance call
		/// below resolves its method ID through this table, so the name must match the Java class
		/// exactly.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/belderel/flybuy/sdk/data/site/PaginatedSites", typeof (PaginatedSites));

		/// <summary>
		/// Returns the raw JNI handle of the Java class, read from the same lookup table.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Gives the base Java.Lang.Object this class's lookup table, so inherited members resolve
		/// against the same Java class.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// The base class uses this and ThresholdType when it needs this class's Java class and
		/// managed type. Both come from _members, so they name this sealed class itself.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists. The transfer value says whether this wrapper
		/// takes over the given reference. Runtime lookups such as GetObject build instances
		/// through this path.
		/// </summary>
		internal PaginatedSites (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.belderel.flybuy.sdk.data.site']/class[@name='PaginatedSites']/constructor[@name='PaginatedSites' and count(parameter)=2 and parameter[1][@type='java.util.List&lt;? extends com.belderel.flybuy.sdk.data.room.domain.Site&gt;'] and parameter[2][@type='com.belderel.flybuy.sdk.data.common.Pagination']]"
		[Register (".ctor", "(Ljava/util/List;Lcom/belderel/flybuy/sdk/data/common/Pagination;)V", "")]
		public unsafe PaginatedSites (global::System.Collections.Generic.IList<global::Flybuy.Data.Site> sites, global::Flybuy.Data.Pagination pagination) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means a Java object is already attached to this instance, so no
			// second Java object is constructed.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// Converts the managed list into a Java list local reference. The reference must stay
			// alive until construction finishes, and it is released in the finally block even if
			// construction throws.
			IntPtr native_sites = global::Android.Runtime.JavaList<global::Flybuy.Data.Site>.ToLocalJniHandle (sites);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_sites);
				// A null pagination is sent as a Java null. Whether that is accepted is decided by
				// the Java constructor.
				__args [1] = new JniArgumentValue ((pagination == null) ? IntPtr.Zero : ((global::Java.Lang.Object) pagination).Handle);
				// Creation happens in two steps. The Java object is obtained first, and its handle
				// is bound to this instance with SetHandle. Only then does FinishCreateInstance
				// complete construction, so the managed peer is registered before Java
				// construction ends. Both calls must use the same signature string.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/util/List;Lcom/belderel/flybuy/sdk/data/common/Pagination;)V", ((object) this).GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/util/List;Lcom/belderel/flybuy/sdk/data/common/Pagination;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_sites);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.belderel.flybuy.sdk.data.site']/class[@name='PaginatedSites']/method[@name='getPagination' and count(parameter)=0]"
		public unsafe global::Flybuy.Data.Pagination Pagination {
			// Each read calls Java getPagination afresh and wraps the returned reference, taking
			// ownership of that local reference. Nothing is cached on the managed side.
			[Register ("getPagination", "()Lcom/belderel/flybuy/sdk/data/common/Pagination;", "")]
			get {
				const string __id = "getPagination.()Lcom/belderel/flybuy/sdk/data/common/Pagination;";
				try {
					global::Java.Interop.JniObjectReference __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Flybuy.Data.Pagination> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.belderel.flybuy.sdk.data.site']/class[@name='PaginatedSites']/method[@name='getSites' and count(parameter)=0]"
		public unsafe global::System.Collections.Generic.IList<global::Flybuy.Data.Site> Sites {
			[Register ("getSites", "()Ljava/util/List;", "")]
			get {
				const string __id = "getSites.()Ljava/util/List;";
				try {
					global::Java.Interop.JniObjectReference __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					// FromJniHandle presents the Java list as an IList of Site and takes over the
					// local reference, so the reference is not deleted here.
					return global::Android.Runtime.JavaList<global::Flybuy.Data.Site>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.belderel.flybuy.sdk.data.site']/class[@name='PaginatedSites']/method[@name='component1' and count(parameter)=0]"
		[Register ("component1", "()Ljava/util/List;", "")]
		public unsafe global::System.Collections.Generic.IList<global::Flybuy.Data.Site> Component1 ()
		{
			// Calls Java component1, which takes no arguments. Its result is converted to an IList
			// in the same way the Sites getter does.
			const string __id = "component1.()Ljava/util/List;";
			try {
				global::Java.Interop.JniObjectReference __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			return global::Android.Runtime.JavaList<global::Flybuy.Data.Site>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.belderel.flybuy.sdk.data.site']/class[@name='PaginatedSites']/method[@name='component2' and count(parameter)=0]"
		[Register ("component2", "()Lcom/belderel/flybuy/sdk/data/common/Pagination;", "")]
		public unsafe global::Flybuy.Data.Pagination Component2 ()
		{
			// Calls Java component2 and wraps its result in the same way as the Pagination getter.
			const string __id = "component2.()Lcom/belderel/flybuy/sdk/data/common/Pagination;";
			try {
				global::Java.Interop.JniObjectReference __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Flybuy.Data.Pagination> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.belderel.flybuy.sdk.data.site']/class[@name='PaginatedSites']/method[@name='copy' and count(parameter)=2 and parameter[1][@type='java.util.List&lt;? extends com.belderel.flybuy.sdk.data.room.domain.Site&gt;'] and parameter[2][@type='com.belderel.flybuy.sdk.data.common.Pagination']]"
		[Register ("copy", "(Ljava/util/List;Lcom/belderel/flybuy/sdk/data/common/Pagination;)Lcom/belderel/flybuy/sdk/data/site/PaginatedSites;", "")]
		public unsafe global::Com.Belderel.Flybuy.Sdk.Data.Site.PaginatedSites Copy (global::System.Collections.Generic.IList<global::Flybuy.Data.Site> sites, global::Flybuy.Data.Pagination pagination)
		{
			// Calls Java copy with the given list and pagination and wraps the PaginatedSites that
			// Java returns. This instance's handle is only the target of the call.
			const string __id = "copy.(Ljava/util/List;Lcom/belderel/flybuy/sdk/data/common/Pagination;)Lcom/belderel/flybuy/sdk/data/site/PaginatedSites;";
			// As in the constructor, the temporary Java list is released in finally after the
			// call, whether the call succeeds or throws.
			IntPtr native_sites = global::Android.Runtime.JavaList<global::Flybuy.Data.Site>.ToLocalJniHandle (sites);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_sites);
				__args [1] = new JniArgumentValue ((pagination == null) ? IntPtr.Zero : ((global::Java.Lang.Object) pagination).Handle);
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Belderel.Flybuy.Sdk.Data.Site.PaginatedSites> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_sites);
			}
		}

	}
}
#pragma warning restore 1591
