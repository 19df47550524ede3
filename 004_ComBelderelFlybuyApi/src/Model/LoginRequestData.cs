/*
 * Wraps a Java object that carries an email and a password, so managed code can create one, read
 * both strings back and get a copy built from new values. Strings cross into Java as temporary
 * local references made by JNIEnv.NewString and released in finally blocks. Results come back as
 * local references that GetString or GetObject convert and release. All calls go through the
 * static _members, which caches the Java class and its method lookups keyed by JNI signature.
 */
using Android.Runtime;
using Java.Interop;
using System;

namespace Com.Belderel.Flybuy.Api.Model
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.belderel.flybuy.api.model']/class[@name='LoginRequestData']"
	[global::Android.Runtime.Register ("com/belderel/flybuy/api/model/LoginRequestData", DoNotGenerateAcw=true)]
	public sealed class LoginRequestData : global::Java.Lang.Object {

		/// <summary>
		/// The class name must equal the Register name above; every signature string below is
		/// resolved against this class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/belderel/flybuy/api/model/LoginRequestData", typeof (LoginRequestData));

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
		/// Wraps an existing Java reference, as GetObject does for the result of Copy.
		/// </summary>
		internal LoginRequestData (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.belderel.flybuy.api.model']/class[@name='LoginRequestData']/constructor[@name='LoginRequestData' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[Register (".ctor", "(Ljava/lang/String;Ljava/lang/String;)V", "")]
		public unsafe LoginRequestData (string email, string password) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Returns before any string conversion when a handle is already bound, so no local
			// references are created in that case.
			if (Handle != IntPtr.Zero)
				return;

			// Both strings become Java local references before the call. They stay valid through
			// StartCreateInstance and FinishCreateInstance and are freed in finally, even if the
			// Java constructor throws.
			IntPtr native_email = JNIEnv.NewString (email);
			IntPtr native_password = JNIEnv.NewString (password);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_email);
				__args [1] = new JniArgumentValue (native_password);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;Ljava/lang/String;)V", GetType (), __args);
				// SetHandle takes ownership of the new object's local reference before
				// FinishCreateInstance runs the two-string Java constructor on it.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;Ljava/lang/String;)V", this, __args);
			} finally {
				// Deleting these local references frees only the temporaries; it does not affect
				// any references the Java object holds to the same strings.
				JNIEnv.DeleteLocalRef (native_email);
				JNIEnv.DeleteLocalRef (native_password);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.belderel.flybuy.api.model']/class[@name='LoginRequestData']/method[@name='getEmail' and count(parameter)=0]"
		public unsafe string Email {
			[Register ("getEmail", "()Ljava/lang/String;", "")]
			get {
				try {
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("getEmail.()Ljava/lang/String;", this, null);
					// GetString turns the returned Java string into a .NET string and releases the
					// local reference.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.belderel.flybuy.api.model']/class[@name='LoginRequestData']/method[@name='getPassword' and count(parameter)=0]"
		public unsafe string Password {
			[Register ("getPassword", "()Ljava/lang/String;", "")]
			get {
				try {
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("getPassword.()Ljava/lang/String;", this, null);
					// Same pattern as Email, through getPassword.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.belderel.flybuy.api.model']/class[@name='LoginRequestData']/method[@name='component1' and count(parameter)=0]"
		[Register ("component1", "()Ljava/lang/String;", "")]
		public unsafe string Component1 ()
		{
			try {
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("component1.()Ljava/lang/String;", this, null);
				// Reads through Java's component1, with the same conversion and release as Email.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.belderel.flybuy.api.model']/class[@name='LoginRequestData']/method[@name='component2' and count(parameter)=0]"
		[Register ("component2", "()Ljava/lang/String;", "")]
		public unsafe string Component2 ()
		{
			try {
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("component2.()Ljava/lang/String;", this, null);
				// Same as Component1, through component2.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.belderel.flybuy.api.model']/class[@name='LoginRequestData']/method[@name='copy' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[Register ("copy", "(Ljava/lang/String;Ljava/lang/String;)Lcom/belderel/flybuy/api/model/LoginRequestData;", "")]
		public unsafe global::Com.Belderel.Flybuy.Api.Model.LoginRequestData Copy (string email, string password)
		{
			// Converts both arguments as the constructor does, calls Java's copy on this object
			// and wraps the LoginRequestData it returns. The argument strings are freed in
			// finally.
			IntPtr native_email = JNIEnv.NewString (email);
			IntPtr native_password = JNIEnv.NewString (password);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_email);
				__args [1] = new JniArgumentValue (native_password);
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("copy.(Ljava/lang/String;Ljava/lang/String;)Lcom/belderel/flybuy/api/model/LoginRequestData;", this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Belderel.Flybuy.Api.Model.LoginRequestData> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_email);
				JNIEnv.DeleteLocalRef (native_password);
			}
		}

	}
}
