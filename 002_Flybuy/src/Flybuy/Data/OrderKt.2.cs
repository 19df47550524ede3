/*
 * Exposes Kotlin top-level functions on orders to .NET as static methods, each forwarding one call
 * over JNI to the Java class OrderKt named in _members. Every method packs its arguments into a
 * stack-allocated JniArgumentValue array and invokes the static Java method picked out by a
 * "name.signature" id string. It then wraps the returned reference as a managed peer, a bool or a
 * list. Closed, Open and UpdateOrderWithCustomerInfo take Flybuy.Data.Order, while GetCustomerInfo
 * and ToSite take the API model Com.Belderel.Flybuy.Api.Model.Order instead. No public constructor
 * is offered; the instance members only let the runtime wrap a Java object it already holds.
 */
using System;
using Android.Runtime;

namespace Flybuy.Data {
	[global::Android.Runtime.Register ("com/belderel/flybuy/sdk/data/room/domain/OrderKt", DoNotGenerateAcw=true)]
	public sealed partial class OrderKt : global::Java.Lang.Object {
		/// <summary>
		/// Raw JNI handle of the Java OrderKt class, read from the shared _members cache, for code
		/// that needs the jclass itself.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Gives the Java.Lang.Object base the same member cache the static methods use, so any
		/// instance-level lookup resolves against OrderKt.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType tell the base class which Java class and managed type
		/// this wrapper stands for, which the runtime uses to tell this exact type from a managed
		/// subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Called by the runtime to wrap an existing Java object; transfer decides whether this
		/// peer takes over the JNI reference or leaves it with the caller.
		/// </summary>
		internal OrderKt (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath method reference: path="/package[@name='com.belderel.flybuy.sdk.data.room.domain']/kotlin[@name='OrderKt']/fun[@name='closed'][@jni-signature='(Lcom/belderel/flybuy/sdk/data/room/domain/Order;)Z']"
		[global::Android.Runtime.Register ("closed", "(Lcom/belderel/flybuy/sdk/data/room/domain/Order;)Z", "")]
		public static unsafe bool Closed (global::Flybuy.Data.Order? obj)
		{
			// The id joins the Java method name and its JNI signature; _members finds and caches
			// the method ID by it, so both halves must match the Java side exactly, which is also
			// what picks this overload over the list one.
			const string __id = "closed.(Lcom/belderel/flybuy/sdk/data/room/domain/Order;)Z";
			try {
				// stackalloc keeps the one-slot argument buffer on the stack only for this call,
				// so no heap allocation happens per invocation.
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				// A null order goes to Java as a null reference (IntPtr.Zero); otherwise the
				// peer's existing handle is passed as is.
				__args [0] = new global::Java.Interop.JniArgumentValue ((obj == null) ? IntPtr.Zero : ((global::Java.Lang.Object) obj).Handle);
				// The bool is returned straight from the Java method, and a Java exception thrown
				// there surfaces as a managed exception at this line.
				bool __result = _members.StaticMethods.InvokeBooleanMethod (__id, __args);
				return __result;
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/package[@name='com.belderel.flybuy.sdk.data.room.domain']/kotlin[@name='OrderKt']/fun[@name='closed'][@jni-signature='(Ljava/util/List;)Ljava/util/List;']"
		[global::Android.Runtime.Register ("closed", "(Ljava/util/List;)Ljava/util/List;", "")]
		public static unsafe global::System.Collections.Generic.IList<global::Flybuy.Data.Order> Closed (global::System.Collections.Generic.IList<global::Flybuy.Data.Order>? obj)
		{
			// Same Java name as the single-order Closed, told apart only by the
			// (Ljava/util/List;)Ljava/util/List; signature.
			const string __id = "closed.(Ljava/util/List;)Ljava/util/List;";
			// The managed list becomes a local JNI reference before the try, so the finally can
			// release it whether or not the Java call throws.
			IntPtr native_obj = global::Android.Runtime.JavaList<global::Flybuy.Data.Order>.ToLocalJniHandle (obj);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_obj);
				global::Java.Interop.JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// FromJniHandle wraps the returned Java list and, with TransferLocalRef, takes
				// over its local reference; the ! only silences the nullable warning and adds no
				// runtime check.
				return global::Android.Runtime.JavaList<global::Flybuy.Data.Order>.FromJniHandle (__result.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				// Releasing the argument reference here keeps repeated calls from piling up
				// entries in the JNI local reference table.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_obj);
			}
		}

		// Metadata.xml XPath method reference: path="/package[@name='com.belderel.flybuy.sdk.data.room.domain']/kotlin[@name='OrderKt']/fun[@name='getCustomerInfo'][@jni-signature='(Lcom/belderel/flybuy/api/model/Order;)Lcom/belderel/flybuy/sdk/data/customer/CustomerInfo;']"
		[global::Android.Runtime.Register ("getCustomerInfo", "(Lcom/belderel/flybuy/api/model/Order;)Lcom/belderel/flybuy/sdk/data/customer/CustomerInfo;", "")]
		public static unsafe global::Flybuy.Data.CustomerInfo? GetCustomerInfo (global::Com.Belderel.Flybuy.Api.Model.Order? obj)
		{
			// Unlike Closed and Open, this takes the API model Order and asks Java for the
			// matching CustomerInfo.
			const string __id = "getCustomerInfo.(Lcom/belderel/flybuy/api/model/Order;)Lcom/belderel/flybuy/sdk/data/customer/CustomerInfo;";
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue ((obj == null) ? IntPtr.Zero : ((global::Java.Lang.Object) obj).Handle);
				global::Java.Interop.JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// GetObject takes ownership of the returned local reference and yields null when
				// Java returned null.
				return global::Java.Lang.Object.GetObject<global::Flybuy.Data.CustomerInfo> (__result.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/package[@name='com.belderel.flybuy.sdk.data.room.domain']/kotlin[@name='OrderKt']/fun[@name='open'][@jni-signature='(Lcom/belderel/flybuy/sdk/data/room/domain/Order;)Z']"
		[global::Android.Runtime.Register ("open", "(Lcom/belderel/flybuy/sdk/data/room/domain/Order;)Z", "")]
		public static unsafe bool Open (global::Flybuy.Data.Order? obj)
		{
			// Same call shape as the single-order Closed, but the id targets the Java open
			// function.
			const string __id = "open.(Lcom/belderel/flybuy/sdk/data/room/domain/Order;)Z";
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue ((obj == null) ? IntPtr.Zero : ((global::Java.Lang.Object) obj).Handle);
				bool __result = _members.StaticMethods.InvokeBooleanMethod (__id, __args);
				return __result;
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/package[@name='com.belderel.flybuy.sdk.data.room.domain']/kotlin[@name='OrderKt']/fun[@name='open'][@jni-signature='(Ljava/util/List;)Ljava/util/List;']"
		[global::Android.Runtime.Register ("open", "(Ljava/util/List;)Ljava/util/List;", "")]
		public static unsafe global::System.Collections.Generic.IList<global::Flybuy.Data.Order> Open (global::System.Collections.Generic.IList<global::Flybuy.Data.Order>? obj)
		{
			const string __id = "open.(Ljava/util/List;)Ljava/util/List;";
			// As in the list overload of Closed, the argument reference is created before the try
			// so the finally always deletes it.
			IntPtr native_obj = global::Android.Runtime.JavaList<global::Flybuy.Data.Order>.ToLocalJniHandle (obj);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_obj);
				global::Java.Interop.JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// The returned list reference is owned by the wrapper from here on; the caller
				// does not release it.
				return global::Android.Runtime.JavaList<global::Flybuy.Data.Order>.FromJniHandle (__result.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_obj);
			}
		}

		// Metadata.xml XPath method reference: path="/package[@name='com.belderel.flybuy.sdk.data.room.domain']/kotlin[@name='OrderKt']/fun[@name='toSite'][@jni-signature='(Lcom/belderel/flybuy/api/model/Order;)Lcom/belderel/flybuy/sdk/data/room/domain/Site;']"
		[global::Android.Runtime.Register ("toSite", "(Lcom/belderel/flybuy/api/model/Order;)Lcom/belderel/flybuy/sdk/data/room/domain/Site;", "")]
		public static unsafe global::Flybuy.Data.Site? ToSite (global::Com.Belderel.Flybuy.Api.Model.Order? obj)
		{
			// Converts an API model Order into a Site through the Java toSite function; a null
			// Java result comes back as null.
			const string __id = "toSite.(Lcom/belderel/flybuy/api/model/Order;)Lcom/belderel/flybuy/sdk/data/room/domain/Site;";
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue ((obj == null) ? IntPtr.Zero : ((global::Java.Lang.Object) obj).Handle);
				global::Java.Interop.JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::Flybuy.Data.Site> (__result.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/package[@name='com.belderel.flybuy.sdk.data.room.domain']/kotlin[@name='OrderKt']/fun[@name='updateOrderWithCustomerInfo'][@jni-signature='(Lcom/belderel/flybuy/sdk/data/room/domain/Order;Lcom/belderel/flybuy/sdk/data/room/domain/Customer;)Lcom/belderel/flybuy/sdk/data/room/domain/Order;']"
		[global::Android.Runtime.Register ("updateOrderWithCustomerInfo", "(Lcom/belderel/flybuy/sdk/data/room/domain/Order;Lcom/belderel/flybuy/sdk/data/room/domain/Customer;)Lcom/belderel/flybuy/sdk/data/room/domain/Order;", "")]
		public static unsafe global::Flybuy.Data.Order? UpdateOrderWithCustomerInfo (global::Flybuy.Data.Order? obj, global::Flybuy.Data.Customer? customer)
		{
			// The signature lists Order then Customer, and the argument slots below must follow
			// that order.
			const string __id = "updateOrderWithCustomerInfo.(Lcom/belderel/flybuy/sdk/data/room/domain/Order;Lcom/belderel/flybuy/sdk/data/room/domain/Customer;)Lcom/belderel/flybuy/sdk/data/room/domain/Order;";
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				__args [0] = new global::Java.Interop.JniArgumentValue ((obj == null) ? IntPtr.Zero : ((global::Java.Lang.Object) obj).Handle);
				// A null customer is passed as a Java null, the same way a null order is.
				__args [1] = new global::Java.Interop.JniArgumentValue ((customer == null) ? IntPtr.Zero : ((global::Java.Lang.Object) customer).Handle);
				global::Java.Interop.JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// Wraps whatever Order reference Java returns as a peer; a null result reaches the
				// caller as null.
				return global::Java.Lang.Object.GetObject<global::Flybuy.Data.Order> (__result.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Binds the Java class path to this type; static initialization completes before any
		/// member above reads _members, even though it is declared last.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/belderel/flybuy/sdk/data/room/domain/OrderKt", typeof (OrderKt));
	}
}
