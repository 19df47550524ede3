/*
 * Provides one static conversion from a managed string-to-string dictionary to a Java payload
 * object. The dictionary becomes a Java Map local reference, which is passed to a static Java
 * method, and the result is wrapped. The map reference is released once the call returns or
 * throws.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Belderel.Flybuy.Sdk.Data.Push
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.belderel.flybuy.sdk.data.push']/class[@name='PushMessagePayloadKt']"
	[global::Android.Runtime.Register ("com/belderel/flybuy/sdk/data/push/PushMessagePayloadKt", DoNotGenerateAcw=true)]
	public sealed class PushMessagePayloadKt : global::Java.Lang.Object {
		/// <summary>
		/// Caches the Java class and the static method ID for the conversion below.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/belderel/flybuy/sdk/data/push/PushMessagePayloadKt", typeof (PushMessagePayloadKt));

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
		/// Only wraps an existing Java reference; no Java constructor runs.
		/// </summary>
		internal PushMessagePayloadKt (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.belderel.flybuy.sdk.data.push']/class[@name='PushMessagePayloadKt']/method[@name='toPushMessagePayload' and count(parameter)=1 and parameter[1][@type='java.util.Map&lt;java.lang.String, java.lang.String&gt;']]"
		[global::Android.Runtime.Register ("toPushMessagePayload", "(Ljava/util/Map;)Lcom/belderel/flybuy/sdk/data/push/PushMessagePayload;", "")]
		public unsafe static global::Com.Belderel.Flybuy.Sdk.Data.Push.PushMessagePayload? ToPushMessagePayload (global::System.Collections.Generic.IDictionary<string, string> obj)
		{
			// This method owns the Map reference created here, which is why the finally block
			// deletes it.
			IntPtr native_obj = global::Android.Runtime.JavaDictionary<string, string>.ToLocalJniHandle (obj);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_obj);
				// A static call with one argument; GetObject turns a null Java result into a null
				// payload.
				global::Java.Interop.JniObjectReference __rm = _members.StaticMethods.InvokeObjectMethod ("toPushMessagePayload.(Ljava/util/Map;)Lcom/belderel/flybuy/sdk/data/push/PushMessagePayload;", __args);
				return global::Java.Lang.Object.GetObject<global::Com.Belderel.Flybuy.Sdk.Data.Push.PushMessagePayload> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_obj);
			}
		}
	}
}
