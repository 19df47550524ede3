/*
 * Adds a read-only ApiToken to the Customer peer. Each read calls the Java getter non-virtually
 * over JNI and copies the returned string into a managed one; it yields null when Java returns
 * null.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Flybuy.Data {
	public sealed partial class Customer {

		public unsafe string? ApiToken {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.belderel.flybuy.sdk.data.room.domain']/class[@name='Customer']/method[@name='getApiToken' and count(parameter)=0]"
			[Register ("getApiToken", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getApiToken.()Ljava/lang/String;";
				try {
					global::Java.Interop.JniObjectReference __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}
	}
}
