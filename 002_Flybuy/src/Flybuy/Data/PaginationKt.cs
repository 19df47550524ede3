/*
 * Wraps one Kotlin function, toPagination, that turns an API model Pages object into a Pagination
 * through a static JNI call on the Java class PaginationKt. The argument is passed as its peer
 * handle or as a Java null. The returned reference is wrapped as a Pagination peer.
 */
using System;
using Android.Runtime;

namespace Flybuy.Data {
	/// <summary>
	///  Converts API pages to a Pagination.</summary>
	[global::Android.Runtime.Register ("com/belderel/flybuy/sdk/data/common/PaginationKt", DoNotGenerateAcw=true)]
	public sealed class PaginationKt : global::Java.Lang.Object {
		/// <summary>
		/// JNI class handle for PaginationKt, from the shared cache.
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
		/// ThresholdClass and ThresholdType identify this wrapper's Java class and managed type to
		/// the runtime.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Runtime-only constructor around an existing Java reference.
		/// </summary>
		internal PaginationKt (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath method reference: path="/package[@name='com.belderel.flybuy.sdk.data.common']/kotlin[@name='PaginationKt']/fun[@name='toPagination'][@jni-signature='(Lcom/belderel/flybuy/api/model/Pages;)Lcom/belderel/flybuy/sdk/data/common/Pagination;']"
		[global::Android.Runtime.Register ("toPagination", "(Lcom/belderel/flybuy/api/model/Pages;)Lcom/belderel/flybuy/sdk/data/common/Pagination;", "")]
		public static unsafe global::Flybuy.Data.Pagination? ToPagination (global::Com.Belderel.Flybuy.Api.Model.Pages? obj)
		{
			// The method ID is looked up by this exact name and signature.
			const string __id = "toPagination.(Lcom/belderel/flybuy/api/model/Pages;)Lcom/belderel/flybuy/sdk/data/common/Pagination;";
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				// A null Pages goes to Java as null; the result for it is decided by the Kotlin
				// function.
				__args [0] = new global::Java.Interop.JniArgumentValue ((obj == null) ? IntPtr.Zero : ((global::Java.Lang.Object) obj).Handle);
				global::Java.Interop.JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// GetObject takes over the returned local reference; a null Java result becomes
				// null.
				return global::Java.Lang.Object.GetObject<global::Flybuy.Data.Pagination> (__result.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// ToPagination resolves its method through this cache, ready before its first call.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/belderel/flybuy/sdk/data/common/PaginationKt", typeof (PaginationKt));
	}
}
