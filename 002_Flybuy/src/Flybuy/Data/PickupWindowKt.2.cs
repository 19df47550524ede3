/*
 * Offers two static conversions between PickupWindow and a string, each forwarded over JNI to a
 * Kotlin function in the Java class PickupWindowKt. ToApiString passes the window's handle and
 * converts the returned Java string. ToPickupWindow builds a Java string from its input, wraps the
 * returned PickupWindow, and releases that string in finally. The string format is handled
 * entirely by the Java functions; nothing here parses or formats it.
 */
using System;
using Android.Runtime;

namespace Flybuy.Data {
	/// <summary>
	///  Converts between an API string and the PickupWindow.</summary>
	[global::Android.Runtime.Register ("com/belderel/flybuy/sdk/data/room/domain/PickupWindowKt", DoNotGenerateAcw=true)]
	public sealed partial class PickupWindowKt : global::Java.Lang.Object {
		/// <summary>
		/// JNI class handle for PickupWindowKt, from the shared cache.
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
		internal PickupWindowKt (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath method reference: path="/package[@name='com.belderel.flybuy.sdk.data.room.domain']/kotlin[@name='PickupWindowKt']/fun[@name='toApiString'][@jni-signature='(Lcom/belderel/flybuy/sdk/data/room/domain/PickupWindow;)Ljava/lang/String;']"
		[global::Android.Runtime.Register ("toApiString", "(Lcom/belderel/flybuy/sdk/data/room/domain/PickupWindow;)Ljava/lang/String;", "")]
		public static unsafe string? ToApiString (global::Flybuy.Data.PickupWindow? obj)
		{
			// The method ID is looked up by this exact name and JNI signature.
			const string __id = "toApiString.(Lcom/belderel/flybuy/sdk/data/room/domain/PickupWindow;)Ljava/lang/String;";
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				// A null window is passed to Java as null; the result for it is up to the Kotlin
				// function.
				__args [0] = new global::Java.Interop.JniArgumentValue ((obj == null) ? IntPtr.Zero : ((global::Java.Lang.Object) obj).Handle);
				global::Java.Interop.JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// GetString converts the Java string and releases its local reference; a null
				// result gives null.
				return global::Android.Runtime.JNIEnv.GetString (__result.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/package[@name='com.belderel.flybuy.sdk.data.room.domain']/kotlin[@name='PickupWindowKt']/fun[@name='toPickupWindow'][@jni-signature='(Ljava/lang/String;)Lcom/belderel/flybuy/sdk/data/room/domain/PickupWindow;']"
		[global::Android.Runtime.Register ("toPickupWindow", "(Ljava/lang/String;)Lcom/belderel/flybuy/sdk/data/room/domain/PickupWindow;", "")]
		public static unsafe global::Flybuy.Data.PickupWindow? ToPickupWindow (string? obj)
		{
			const string __id = "toPickupWindow.(Ljava/lang/String;)Lcom/belderel/flybuy/sdk/data/room/domain/PickupWindow;";
			// The argument string reference is made before the try so the finally always deletes
			// it.
			IntPtr native_obj = global::Android.Runtime.JNIEnv.NewString (obj);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_obj);
				global::Java.Interop.JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// The returned PickupWindow reference is taken over by its wrapper, and null comes
				// back as null.
				return global::Java.Lang.Object.GetObject<global::Flybuy.Data.PickupWindow> (__result.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Deleting the argument reference keeps repeated parsing calls from filling the
				// JNI local reference table.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_obj);
			}
		}

		/// <summary>
		/// Both conversions resolve their methods through this cache, ready before the first call.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/belderel/flybuy/sdk/data/room/domain/PickupWindowKt", typeof (PickupWindowKt));
	}
}
