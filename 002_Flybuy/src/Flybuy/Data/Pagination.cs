/*
 * Binds a Java class holding a current page and a total page count. The public constructor creates
 * the Java object over JNI in three ordered steps. Every getter, componentN method and Copy is
 * then a non-virtual call on that object through the _members cache. The handle constructor lets
 * the runtime wrap Pagination objects that Java returns, such as the result of
 * PaginationKt.ToPagination.
 */
using System;
using Android.Runtime;

namespace Flybuy.Data {
	/// <summary>
	/// <para>Data object with the current page and total pages.</para>
	/// </summary>
	[global::Android.Runtime.Register ("com/belderel/flybuy/sdk/data/common/Pagination", DoNotGenerateAcw=true)]
	public sealed class Pagination : global::Java.Lang.Object {
		/// <summary>
		/// JNI handle of the Java Pagination class, from the shared cache.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType tell the base class which Java class and managed type
		/// this wrapper represents.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap a Pagination it already holds; transfer says whether the JNI
		/// reference is taken over.
		/// </summary>
		internal Pagination (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/package[@name='com.belderel.flybuy.sdk.data.common']/class[@name='Pagination']/constructor[@name='Pagination' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
		[global::Android.Runtime.Register (".ctor", "(II)V", "")]
		public unsafe Pagination (int currentPage, int totalPages) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The base call leaves no handle, so a handle here means the runtime is already
			// binding this peer to a Java object, and creating a second one is skipped.
			if (Handle != IntPtr.Zero)
				return;

			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				// Both ints go by value in (II)V order, currentPage first; for example new
				// Pagination(2, 5) runs the Java constructor with 2 and 5.
				__args [0] = new global::Java.Interop.JniArgumentValue (currentPage);
				__args [1] = new global::Java.Interop.JniArgumentValue (totalPages);
				// Creation is split into Start and Finish so the handle can be stored between
				// them; SetHandle has to come after Start and before Finish.
				var __r = _members.InstanceMethods.StartCreateInstance ("(II)V", ((object) this).GetType (), __args);
				// SetHandle takes over the new local reference and ties this managed object to the
				// Java one.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(II)V", this, __args);
			} finally {
			}
		}

		public unsafe int CurrentPage {
			// Metadata.xml XPath method reference: path="/package[@name='com.belderel.flybuy.sdk.data.common']/class[@name='Pagination']/method[@name='getCurrentPage' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getCurrentPage", "()I", "")]
			get {
				// The no-argument getter is called non-virtually, so Pagination's own Java
				// getCurrentPage runs.
				const string __id = "getCurrentPage.()I";
				try {
					var __rm = _members.InstanceMethods.InvokeNonvirtualInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		public unsafe int TotalPages {
			// Metadata.xml XPath method reference: path="/package[@name='com.belderel.flybuy.sdk.data.common']/class[@name='Pagination']/method[@name='getTotalPages' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getTotalPages", "()I", "")]
			get {
				// Reads getTotalPages the same way as CurrentPage.
				const string __id = "getTotalPages.()I";
				try {
					var __rm = _members.InstanceMethods.InvokeNonvirtualInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/package[@name='com.belderel.flybuy.sdk.data.common']/class[@name='Pagination']/method[@name='component1' and count(parameter)=0]"
		[global::Android.Runtime.Register ("component1", "()I", "")]
		public unsafe int Component1 ()
		{
			// By Kotlin data-class convention component1 returns the first constructor property,
			// so it gives the same value as CurrentPage.
			const string __id = "component1.()I";
			try {
				var __rm = _members.InstanceMethods.InvokeNonvirtualInt32Method (__id, this, null);
				return __rm;
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/package[@name='com.belderel.flybuy.sdk.data.common']/class[@name='Pagination']/method[@name='component2' and count(parameter)=0]"
		[global::Android.Runtime.Register ("component2", "()I", "")]
		public unsafe int Component2 ()
		{
			// component2 follows the same convention for the second property and matches
			// TotalPages.
			const string __id = "component2.()I";
			try {
				var __rm = _members.InstanceMethods.InvokeNonvirtualInt32Method (__id, this, null);
				return __rm;
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/package[@name='com.belderel.flybuy.sdk.data.common']/class[@name='Pagination']/method[@name='copy' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
		[global::Android.Runtime.Register ("copy", "(II)Lcom/belderel/flybuy/sdk/data/common/Pagination;", "")]
		public unsafe global::Flybuy.Data.Pagination? Copy (int currentPage, int totalPages)
		{
			// Copy passes both values explicitly, since Kotlin default arguments are not reachable
			// through this call. Under the data-class meaning of copy, Copy(3, 5) on a (2, 5)
			// pagination yields a new (3, 5) one.
			const string __id = "copy.(II)Lcom/belderel/flybuy/sdk/data/common/Pagination;";
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				__args [0] = new global::Java.Interop.JniArgumentValue (currentPage);
				__args [1] = new global::Java.Interop.JniArgumentValue (totalPages);
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
				// The returned Pagination reference is taken over by the wrapper, and a null Java
				// result gives null.
				return global::Java.Lang.Object.GetObject<global::Flybuy.Data.Pagination> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Cache for the constructor, getters and Copy; static initialization completes before the
		/// first instance is made.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/belderel/flybuy/sdk/data/common/Pagination", typeof (Pagination));
	}
}
