/*
 * Wraps the bound library's Java RemoteException so C# code can handle it as a Java.Lang.Exception
 * and read the Retrofit Response it holds. Calls go both ways: reading Response calls Java through
 * a virtual method. GetGetResponseHandler and n_GetResponse let Java calls to getResponse reach
 * the managed property, including an override in a managed subclass. Every direction uses the
 * static _members table.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Belderel.Flybuy.Api.Network
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.belderel.flybuy.api.network']/class[@name='RemoteException']"
	[global::Android.Runtime.Register ("com/belderel/flybuy/api/network/RemoteException", DoNotGenerateAcw=true)]
	public class RemoteException : global::Java.Lang.Exception {

		/// <summary>
		/// Handle of the Java class com/belderel/flybuy/api/network/RemoteException, resolved
		/// through _members.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get {
				return _members;
			}
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		static readonly JniPeerMembers _members =  new XAPeerMembers ("com/belderel/flybuy/api/network/RemoteException", typeof (RemoteException));

		/// <summary>
		/// This constructor is protected, so it is used only to wrap an existing Java exception,
		/// from this class or a subclass.
		/// </summary>
		protected RemoteException (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.belderel.flybuy.api.network']/class[@name='RemoteException']/method[@name='getResponse' and count(parameter)=0]"
		public unsafe virtual global::Square.Retrofit2.Response Response {
			// The third Register argument names GetGetResponseHandler, the connector that supplies
			// the native callback for getResponse.
			[Register ("getResponse", "()Lretrofit2/Response;", "GetGetResponseHandler")]
			get {
				const string __id = "getResponse.()Lretrofit2/Response;";
				try {
					// Virtual dispatch, because this class is not sealed, so an override of
					// getResponse in a subclass is the one that runs.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Square.Retrofit2.Response> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}
		static Delegate cb_getResponse;
		#pragma warning disable 0169
		static Delegate GetGetResponseHandler ()
		{
			// The delegate is built on first request and the same one is returned on every later
			// call.
			if (cb_getResponse == null)
				cb_getResponse = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetResponse);
			return cb_getResponse;
		}

		static IntPtr n_GetResponse (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer applies because the this reference belongs to the JNI caller, and the
			// wrapper must not release it.
			global::Com.Belderel.Flybuy.Api.Network.RemoteException __this = global::Java.Lang.Object.GetObject<global::Com.Belderel.Flybuy.Api.Network.RemoteException> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle turns the managed Response back into a local reference, which the
			// Java caller receives as the result.
			return JNIEnv.ToLocalJniHandle (__this.Response);
		}
		#pragma warning restore 0169

	}
}
