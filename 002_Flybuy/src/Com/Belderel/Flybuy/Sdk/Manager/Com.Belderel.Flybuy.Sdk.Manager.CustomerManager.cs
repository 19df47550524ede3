/*
 * Exposes a Java CustomerManager object to managed code: one property reads the current customer,
 * and the methods forward account actions such as create, login, logout, sign-up and update to
 * Java through JNI. Each method packs its arguments into a stack array in the order of the JNI
 * signature, turning strings into Java strings and objects into their handles. It then calls the
 * Java method directly on this instance, with no virtual dispatch. None of the methods returns a
 * value, so any outcome has to come back through the Kotlin callback passed in. All wrappers share
 * the one static _members cache, and any Java strings made for a call are released in a finally
 * block.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace Com.Belderel.Flybuy.Sdk.Manager
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.belderel.flybuy.sdk.manager']/class[@name='CustomerManager']"
	[global::Android.Runtime.RegisterAttribute("com/belderel/flybuy/sdk/manager/CustomerManager", DoNotGenerateAcw=true)]
	public sealed class CustomerManager : global::Java.Lang.Object {
		/// <summary>
		/// Shared cache of the Java class and method IDs. Each call finds its method by the exact
		/// key string, so that string must match the Java name and signature, or the lookup fails
		/// when that method is first called.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members =
			new XAPeerMembers ("com/belderel/flybuy/sdk/manager/CustomerManager", typeof (CustomerManager));

		/// <summary>
		/// Hides the inherited class_ref, so code in this assembly gets the Java class handle for
		/// CustomerManager rather than for the base type.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returns the shared cache, so the inherited Java.Lang.Object machinery resolves members
		/// against this Java class.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get {
				return _members;
			}
		}

		/// <summary>
		/// Together with ThresholdType below, tells the base runtime which Java class this wrapper
		/// stands for.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// The managed type paired with the Java class above, also taken from the shared cache.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Reached only when the runtime wraps an existing Java CustomerManager; with no public
		/// constructor, managed code cannot create one on its own.
		/// </summary>
		internal CustomerManager (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.belderel.flybuy.sdk.manager']/class[@name='CustomerManager']/method[@name='getCurrent' and count(parameter)=0]"
		public unsafe global::Flybuy.Data.Customer Current {
			// The registered name and signature tie this getter to the Java getCurrent method,
			// whose return type is a Customer from the room domain package.
			[global::Android.Runtime.Register ("getCurrent", "()Lcom/belderel/flybuy/sdk/data/room/domain/Customer;", "")]
			get {
				try {
					const string __id = "getCurrent.()Lcom/belderel/flybuy/sdk/data/room/domain/Customer;";
					// Passes null for the argument array because getCurrent takes no parameters.
					global::Java.Interop.JniObjectReference __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					// TransferLocalRef hands the returned local reference to the wrapper, which
					// then owns it. If Java returned null, the handle is zero and the property
					// yields null.
					return global::Java.Lang.Object.GetObject<global::Flybuy.Data.Customer> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.belderel.flybuy.sdk.manager']/class[@name='CustomerManager']/method[@name='create' and count(parameter)=6 and parameter[1][@type='com.belderel.flybuy.sdk.data.customer.CustomerInfo'] and parameter[2][@type='boolean'] and parameter[3][@type='boolean'] and parameter[4][@type='java.lang.String'] and parameter[5][@type='java.lang.String'] and parameter[6][@type='kotlin.jvm.functions.Function2']]"
		[global::Android.Runtime.Register ("create", "(Lcom/belderel/flybuy/sdk/data/customer/CustomerInfo;ZZLjava/lang/String;Ljava/lang/String;Lkotlin/jvm/functions/Function2;)V", "")]
		public unsafe void Create (global::Flybuy.Data.CustomerInfo customerInfo, bool termsOfService, bool ageVerification, string email, string password, global::Kotlin.Jvm.Functions.IFunction2 callback)
		{
			// Both strings become new Java local references before the try, and both are deleted
			// in the finally. This keeps the JNI local-reference table from growing on repeated
			// calls or when the Java method throws.
			IntPtr native_email = global::Android.Runtime.JNIEnv.NewString (email);
			IntPtr native_password = global::Android.Runtime.JNIEnv.NewString (password);
			try {
				// Six slots, one per parameter in the JNI signature. Because they are on the
				// stack, they are valid only while this call runs.
				JniArgumentValue* __args = stackalloc JniArgumentValue [6];
				__args [0] = new JniArgumentValue ((customerInfo == null) ? IntPtr.Zero : ((global::Java.Lang.Object) customerInfo).Handle);
				// The two flags go across as JNI booleans, matching the two Z entries in the
				// signature. Their position after customerInfo must stay as written, or the values
				// land on the wrong Java parameters.
				__args [1] = new JniArgumentValue (termsOfService);
				__args [2] = new JniArgumentValue (ageVerification);
				// Passes the local string references made above; a null email or password reaches
				// Java as whatever NewString produced for it.
				__args [3] = new JniArgumentValue (native_email);
				__args [4] = new JniArgumentValue (native_password);
				__args [5] = new JniArgumentValue ((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
				// A non-virtual call runs exactly CustomerManager.create with this signature.
				// Changing any managed parameter type here also means changing this key string and
				// the Register attribute.
				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("create.(Lcom/belderel/flybuy/sdk/data/customer/CustomerInfo;ZZLjava/lang/String;Ljava/lang/String;Lkotlin/jvm/functions/Function2;)V", this, __args);
			} finally {
				// Runs whether or not create threw, releasing the two strings made before the try.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_email);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_password);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.belderel.flybuy.sdk.manager']/class[@name='CustomerManager']/method[@name='create' and count(parameter)=3 and parameter[1][@type='com.belderel.flybuy.sdk.data.customer.CustomerInfo'] and parameter[2][@type='com.belderel.flybuy.sdk.data.customer.CustomerConsent'] and parameter[3][@type='kotlin.jvm.functions.Function2']]"
		[global::System.Obsolete ("deprecated")]
		[global::Android.Runtime.Register ("create", "(Lcom/belderel/flybuy/sdk/data/customer/CustomerInfo;Lcom/belderel/flybuy/sdk/data/customer/CustomerConsent;Lkotlin/jvm/functions/Function2;)V", "")]
		public unsafe void Create (global::Flybuy.Data.CustomerInfo customerInfo, global::Flybuy.Data.CustomerConsent customerConsent, global::Kotlin.Jvm.Functions.IFunction2 callback)
		{
			// A second create overload that takes consent as a CustomerConsent object instead of
			// two booleans. It carries Obsolete, so every caller gets a compiler warning.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				// Each object argument is sent as its handle, or as JNI null when it is null, in
				// signature order: customer info, consent, callback.
				__args [0] = new JniArgumentValue ((customerInfo == null) ? IntPtr.Zero : ((global::Java.Lang.Object) customerInfo).Handle);
				__args [1] = new JniArgumentValue ((customerConsent == null) ? IntPtr.Zero : ((global::Java.Lang.Object) customerConsent).Handle);
				__args [2] = new JniArgumentValue ((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("create.(Lcom/belderel/flybuy/sdk/data/customer/CustomerInfo;Lcom/belderel/flybuy/sdk/data/customer/CustomerConsent;Lkotlin/jvm/functions/Function2;)V", this, __args);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.belderel.flybuy.sdk.manager']/class[@name='CustomerManager']/method[@name='createWithLogin' and count(parameter)=4 and parameter[1][@type='com.belderel.flybuy.sdk.data.customer.CustomerInfo'] and parameter[2][@type='com.belderel.flybuy.sdk.data.customer.LoginInfo'] and parameter[3][@type='com.belderel.flybuy.sdk.data.customer.CustomerConsent'] and parameter[4][@type='kotlin.jvm.functions.Function2']]"
		[global::System.Obsolete ("deprecated")]
		[global::Android.Runtime.Register ("createWithLogin", "(Lcom/belderel/flybuy/sdk/data/customer/CustomerInfo;Lcom/belderel/flybuy/sdk/data/customer/LoginInfo;Lcom/belderel/flybuy/sdk/data/customer/CustomerConsent;Lkotlin/jvm/functions/Function2;)V", "")]
		public unsafe void CreateWithLogin (global::Flybuy.Data.CustomerInfo customerInfo, global::Flybuy.Data.LoginInfo loginInfo, global::Flybuy.Data.CustomerConsent customerConsent, global::Kotlin.Jvm.Functions.IFunction2 callback)
		{
			// Same shape as the consent overload of Create, with a LoginInfo object added between
			// customer info and consent. It calls Java createWithLogin and is also marked
			// obsolete.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue ((customerInfo == null) ? IntPtr.Zero : ((global::Java.Lang.Object) customerInfo).Handle);
				__args [1] = new JniArgumentValue ((loginInfo == null) ? IntPtr.Zero : ((global::Java.Lang.Object) loginInfo).Handle);
				__args [2] = new JniArgumentValue ((customerConsent == null) ? IntPtr.Zero : ((global::Java.Lang.Object) customerConsent).Handle);
				// The callback must stay last, matching the Function2 entry at the end of the
				// signature.
				__args [3] = new JniArgumentValue ((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("createWithLogin.(Lcom/belderel/flybuy/sdk/data/customer/CustomerInfo;Lcom/belderel/flybuy/sdk/data/customer/LoginInfo;Lcom/belderel/flybuy/sdk/data/customer/CustomerConsent;Lkotlin/jvm/functions/Function2;)V", this, __args);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.belderel.flybuy.sdk.manager']/class[@name='CustomerManager']/method[@name='login' and count(parameter)=2 and parameter[1][@type='com.belderel.flybuy.sdk.data.customer.LoginInfo'] and parameter[2][@type='kotlin.jvm.functions.Function2']]"
		[global::System.Obsolete ("deprecated")]
		[global::Android.Runtime.Register ("login", "(Lcom/belderel/flybuy/sdk/data/customer/LoginInfo;Lkotlin/jvm/functions/Function2;)V", "")]
		public unsafe void Login (global::Flybuy.Data.LoginInfo loginInfo, global::Kotlin.Jvm.Functions.IFunction2 callback)
		{
			// Sends the login data as one LoginInfo object rather than as two strings. The
			// obsolete mark makes callers see a warning.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((loginInfo == null) ? IntPtr.Zero : ((global::Java.Lang.Object) loginInfo).Handle);
				__args [1] = new JniArgumentValue ((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("login.(Lcom/belderel/flybuy/sdk/data/customer/LoginInfo;Lkotlin/jvm/functions/Function2;)V", this, __args);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.belderel.flybuy.sdk.manager']/class[@name='CustomerManager']/method[@name='login' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='kotlin.jvm.functions.Function2']]"
		[global::Android.Runtime.Register ("login", "(Ljava/lang/String;Ljava/lang/String;Lkotlin/jvm/functions/Function2;)V", "")]
		public unsafe void Login (string email, string password, global::Kotlin.Jvm.Functions.IFunction2 callback)
		{
			// Same ownership rule as in the six-argument Create: these two Java strings belong to
			// this method until the finally below deletes them.
			IntPtr native_email = global::Android.Runtime.JNIEnv.NewString (email);
			IntPtr native_password = global::Android.Runtime.JNIEnv.NewString (password);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_email);
				__args [1] = new JniArgumentValue (native_password);
				// The third slot holds the callback, after email and password, in signature order.
				__args [2] = new JniArgumentValue ((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("login.(Ljava/lang/String;Ljava/lang/String;Lkotlin/jvm/functions/Function2;)V", this, __args);
			} finally {
				// Frees the strings even if the Java login call threw.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_email);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_password);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.belderel.flybuy.sdk.manager']/class[@name='CustomerManager']/method[@name='loginWithToken' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='kotlin.jvm.functions.Function2']]"
		[global::Android.Runtime.Register ("loginWithToken", "(Ljava/lang/String;Lkotlin/jvm/functions/Function2;)V", "")]
		public unsafe void LoginWithToken (string token, global::Kotlin.Jvm.Functions.IFunction2 callback)
		{
			// The token is converted like the email and password above and is released in the
			// finally at the end of this method.
			IntPtr native_token = global::Android.Runtime.JNIEnv.NewString (token);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_token);
				__args [1] = new JniArgumentValue ((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
				// Calls loginWithToken, which takes one string and the callback, so the array has
				// just two slots.
				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("loginWithToken.(Ljava/lang/String;Lkotlin/jvm/functions/Function2;)V", this, __args);
			} finally {
				// Deletes the token's local reference whether or not the call succeeded.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_token);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.belderel.flybuy.sdk.manager']/class[@name='CustomerManager']/method[@name='logout' and count(parameter)=1 and parameter[1][@type='kotlin.jvm.functions.Function1']]"
		[global::Android.Runtime.Register ("logout", "(Lkotlin/jvm/functions/Function1;)V", "")]
		public unsafe void Logout (global::Kotlin.Jvm.Functions.IFunction1 callback)
		{
			// Logout takes a one-argument Kotlin Function1, not a Function2, matching the
			// Function1 type in its signature.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("logout.(Lkotlin/jvm/functions/Function1;)V", this, __args);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.belderel.flybuy.sdk.manager']/class[@name='CustomerManager']/method[@name='signOut' and count(parameter)=1 and parameter[1][@type='kotlin.jvm.functions.Function1']]"
		[global::System.Obsolete ("deprecated")]
		[global::Android.Runtime.Register ("signOut", "(Lkotlin/jvm/functions/Function1;)V", "")]
		public unsafe void SignOut (global::Kotlin.Jvm.Functions.IFunction1 callback)
		{
			// Same Java parameter shape as Logout, but it calls signOut and is marked obsolete.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("signOut.(Lkotlin/jvm/functions/Function1;)V", this, __args);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.belderel.flybuy.sdk.manager']/class[@name='CustomerManager']/method[@name='signUp' and count(parameter)=2 and parameter[1][@type='com.belderel.flybuy.sdk.data.customer.LoginInfo'] and parameter[2][@type='kotlin.jvm.functions.Function2']]"
		[global::System.Obsolete ("deprecated")]
		[global::Android.Runtime.Register ("signUp", "(Lcom/belderel/flybuy/sdk/data/customer/LoginInfo;Lkotlin/jvm/functions/Function2;)V", "")]
		public unsafe void SignUp (global::Flybuy.Data.LoginInfo loginInfo, global::Kotlin.Jvm.Functions.IFunction2 callback)
		{
			// The LoginInfo overload of sign-up. It marshals exactly like the LoginInfo overload
			// of Login, differing only in the Java method name, and it is obsolete too.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((loginInfo == null) ? IntPtr.Zero : ((global::Java.Lang.Object) loginInfo).Handle);
				__args [1] = new JniArgumentValue ((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("signUp.(Lcom/belderel/flybuy/sdk/data/customer/LoginInfo;Lkotlin/jvm/functions/Function2;)V", this, __args);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.belderel.flybuy.sdk.manager']/class[@name='CustomerManager']/method[@name='signUp' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='kotlin.jvm.functions.Function2']]"
		[global::Android.Runtime.Register ("signUp", "(Ljava/lang/String;Ljava/lang/String;Lkotlin/jvm/functions/Function2;)V", "")]
		public unsafe void SignUp (string email, string password, global::Kotlin.Jvm.Functions.IFunction2 callback)
		{
			// Marshals exactly like Login(string, string): two local strings made before the try
			// and freed after the call. Only the Java method name in the key differs.
			IntPtr native_email = global::Android.Runtime.JNIEnv.NewString (email);
			IntPtr native_password = global::Android.Runtime.JNIEnv.NewString (password);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_email);
				__args [1] = new JniArgumentValue (native_password);
				__args [2] = new JniArgumentValue ((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
				// A non-virtual call to signUp with two strings and a Function2 callback.
				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("signUp.(Ljava/lang/String;Ljava/lang/String;Lkotlin/jvm/functions/Function2;)V", this, __args);
			} finally {
				// Runs on success and on exception alike, so neither string's local reference is
				// left behind.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_email);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_password);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.belderel.flybuy.sdk.manager']/class[@name='CustomerManager']/method[@name='update' and count(parameter)=2 and parameter[1][@type='com.belderel.flybuy.sdk.data.customer.CustomerInfo'] and parameter[2][@type='kotlin.jvm.functions.Function2']]"
		[global::Android.Runtime.Register ("update", "(Lcom/belderel/flybuy/sdk/data/customer/CustomerInfo;Lkotlin/jvm/functions/Function2;)V", "")]
		public unsafe void Update (global::Flybuy.Data.CustomerInfo customerInfo, global::Kotlin.Jvm.Functions.IFunction2 callback)
		{
			// Sends the customerInfo handle and the callback. A null customerInfo goes to Java as
			// JNI null, with no managed check first.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((customerInfo == null) ? IntPtr.Zero : ((global::Java.Lang.Object) customerInfo).Handle);
				__args [1] = new JniArgumentValue ((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
				// The key must name the update overload that takes CustomerInfo and Function2, or
				// the method-ID lookup fails.
				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("update.(Lcom/belderel/flybuy/sdk/data/customer/CustomerInfo;Lkotlin/jvm/functions/Function2;)V", this, __args);
			} finally {
			}
		}

	}
}
