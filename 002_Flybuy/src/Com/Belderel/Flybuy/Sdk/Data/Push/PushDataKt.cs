/*
 * Exposes two static Java conversions that produce a push-data object: one from a payload object
 * and one from a string-to-string map. Each passes its argument as a JNI reference to a static
 * Java method through _members and wraps the returned reference, giving null when Java returns
 * null. The constructor is internal and only wraps an existing reference, so the class serves as a
 * holder for these two calls.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Belderel.Flybuy.Sdk.Data.Push
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.belderel.flybuy.sdk.data.push']/class[@name='PushDataKt']"
	[global::Android.Runtime.Register ("com/belderel/flybuy/sdk/data/push/PushDataKt", DoNotGenerateAcw=true)]
	public sealed class PushDataKt : global::Java.Lang.Object {
		/// <summary>
		/// Caches the Java class and its static method IDs, looked up by the signature strings
		/// below.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/belderel/flybuy/sdk/data/push/PushDataKt", typeof (PushDataKt));

		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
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
		/// Only wraps an existing Java reference; nothing here creates a Java instance.
		/// </summary>
		internal PushDataKt (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.belderel.flybuy.sdk.data.push']/class[@name='PushDataKt']/method[@name='toPushData' and count(parameter)=1 and parameter[1][@type='com.belderel.flybuy.sdk.data.push.PushMessagePayload']]"
		[global::Android.Runtime.Register ("toPushData", "(Lcom/belderel/flybuy/sdk/data/push/PushMessagePayload;)Lcom/belderel/flybuy/sdk/data/push/PushData;", "")]
		public unsafe static global::Com.Belderel.Flybuy.Sdk.Data.Push.PushData? ToPushData (global::Com.Belderel.Flybuy.Sdk.Data.Push.PushMessagePayload? obj)
		{
			const string __id = "toPushData.(Lcom/belderel/flybuy/sdk/data/push/PushMessagePayload;)Lcom/belderel/flybuy/sdk/data/push/PushData;";
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				// A null payload reaches Java as a null reference. A non-null one is passed by its
				// own handle, which this method does not own and so does not delete.
				__args [0] = new global::Java.Interop.JniArgumentValue ((obj == null) ? IntPtr.Zero : ((global::Java.Lang.Object) obj).Handle);
				// A static call needs no instance, only the one-slot argument array.
				global::Java.Interop.JniObjectReference __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Belderel.Flybuy.Sdk.Data.Push.PushData> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.belderel.flybuy.sdk.data.push']/class[@name='PushDataKt']/method[@name='toPushData' and count(parameter)=1 and parameter[1][@type='java.util.Map&lt;java.lang.String, java.lang.String&gt;']]"
		[global::Android.Runtime.Register ("toPushData", "(Ljava/util/Map;)Lcom/belderel/flybuy/sdk/data/push/PushData;", "")]
		public unsafe static global::Com.Belderel.Flybuy.Sdk.Data.Push.PushData? ToPushData (global::System.Collections.Generic.IDictionary<string, string> obj)
		{
			// Turns the dictionary into a local reference to a Java Map that this method owns. The
			// finally block deletes it after the call, whether or not the call throws.
			IntPtr native_obj = global::Android.Runtime.JavaDictionary<string, string>.ToLocalJniHandle (obj);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_obj);
				global::Java.Interop.JniObjectReference __rm = _members.StaticMethods.InvokeObjectMethod ("toPushData.(Ljava/util/Map;)Lcom/belderel/flybuy/sdk/data/push/PushData;", __args);
				// TransferLocalRef hands the returned reference to the new wrapper, so no local
				// reference is left behind here.
				return global::Java.Lang.Object.GetObject<global::Com.Belderel.Flybuy.Sdk.Data.Push.PushData> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_obj);
			}
		}
	}
}
