/*
 * Gives C# access to the Java SDK's entry object and its static hooks. The single Java instance is
 * read from the static INSTANCE field. Its properties get and set the config, customer, orders and
 * sites managers and read two version strings through non-virtual JNI calls. The static methods
 * forward configuration, activity start and stop, permission changes, push messages and push
 * tokens. Strings and maps become JNI local references before each call and are deleted in a
 * finally block. Of the two Configure overloads, the two-argument one is static and the
 * three-argument one must be called on an object such as Instance.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Content;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Com.Belderel.Flybuy.Sdk.Manager;
using IDictionary = System.Collections.IDictionary;
using Java.Interop;
using Kotlin.Jvm.Functions;
using System.Collections.Generic;
using System.Text;
using Java.Lang;


namespace Flybuy {
	[global::Android.Runtime.Register ("com/belderel/flybuy/sdk/FlyBuy", DoNotGenerateAcw=true)]
	public sealed partial class FlyBuy : global::Java.Lang.Object {

		/// <summary>
		/// Binds the Java class by JNI name; every static and instance call below resolves its
		/// field or method through this table.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/belderel/flybuy/sdk/FlyBuy", typeof (FlyBuy));

		[Register ("INSTANCE")]
		public static FlyBuy Instance {
			// Reads the static field on every access instead of caching it. Each get costs one JNI
			// field read and wraps whatever the field holds at that moment; a Java null gives
			// null.
			get { return global::Java.Lang.Object.GetObject<global::Flybuy.FlyBuy> (_members.StaticFields.GetObjectValue ("INSTANCE.Lcom/belderel/flybuy/sdk/FlyBuy;").Handle, JniHandleOwnership.TransferLocalRef); }
		}

		/// <summary>
		/// Hides the inherited class_ref with the handle of this Java class.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// All instance and static member lookups for this type go through this table.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// With ThresholdType, identifies the Java class and managed type this wrapper binds; both
		/// come from _members.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap an existing Java object. Managed code has no public
		/// constructor and reaches the object through Instance.
		/// </summary>
		internal FlyBuy (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		public unsafe string AppVersion {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.belderel.flybuy.sdk']/class[@name='FlyBuy']/method[@name='getAppVersion' and count(parameter)=0]"
			[Register ("getAppVersion", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getAppVersion.()Ljava/lang/String;";
				try {
					// Non-virtual dispatch runs the method declared on this Java class; with no
					// parameters, the argument block is null.
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					// Converts the returned Java string into a .NET string and frees the local
					// reference; a Java null gives null.
					return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.belderel.flybuy.sdk']/class[@name='FlyBuy']/method[@name='setAppVersion' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setAppVersion", "(Ljava/lang/String;)V", "")]
			set {
				// The Java string is created before the try so the finally can always delete it; a
				// null value yields a null reference.
				IntPtr native_value = JNIEnv.NewString (value);
				const string __id = "setAppVersion.(Ljava/lang/String;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
				} finally {
					// Runs even if the Java setter throws. Without it, each set would leave one
					// more local reference on this thread until the native frame returns.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		public unsafe ConfigManager Config {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.belderel.flybuy.sdk']/class[@name='FlyBuy']/method[@name='getConfig' and count(parameter)=0]"
			[Register ("getConfig", "()Lcom/belderel/flybuy/sdk/manager/ConfigManager;", "")]
			get {
				const string __id = "getConfig.()Lcom/belderel/flybuy/sdk/manager/ConfigManager;";
				try {
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					// The wrapper owns the returned local reference and releases it; a Java null
					// gives null.
					return global::Java.Lang.Object.GetObject<Com.Belderel.Flybuy.Sdk.Manager.ConfigManager> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.belderel.flybuy.sdk']/class[@name='FlyBuy']/method[@name='setConfig' and count(parameter)=1 and parameter[1][@type='com.belderel.flybuy.sdk.manager.ConfigManager']]"
			[Register ("setConfig", "(Lcom/belderel/flybuy/sdk/manager/ConfigManager;)V", "")]
			set {
				const string __id = "setConfig.(Lcom/belderel/flybuy/sdk/manager/ConfigManager;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null value is sent as a Java null. A non-null handle stays owned by its
					// managed wrapper, so unlike the string setter nothing is deleted afterwards.
					__args [0] = new JniArgumentValue (value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		public unsafe CustomerManager Customer {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.belderel.flybuy.sdk']/class[@name='FlyBuy']/method[@name='getCustomer' and count(parameter)=0]"
			[Register ("getCustomer", "()Lcom/belderel/flybuy/sdk/manager/CustomerManager;", "")]
			get {
				const string __id = "getCustomer.()Lcom/belderel/flybuy/sdk/manager/CustomerManager;";
				try {
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					// Same pattern as Config: one no-argument non-virtual call, then the result is
					// wrapped with ownership of the reference.
					return global::Java.Lang.Object.GetObject<Com.Belderel.Flybuy.Sdk.Manager.CustomerManager> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.belderel.flybuy.sdk']/class[@name='FlyBuy']/method[@name='setCustomer' and count(parameter)=1 and parameter[1][@type='com.belderel.flybuy.sdk.manager.CustomerManager']]"
			[Register ("setCustomer", "(Lcom/belderel/flybuy/sdk/manager/CustomerManager;)V", "")]
			set {
				const string __id = "setCustomer.(Lcom/belderel/flybuy/sdk/manager/CustomerManager;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// Null is passed as a Java null; the handle of a non-null manager is borrowed,
					// not transferred.
					__args [0] = new JniArgumentValue (value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		public unsafe OrdersManager Orders {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.belderel.flybuy.sdk']/class[@name='FlyBuy']/method[@name='getOrders' and count(parameter)=0]"
			[Register ("getOrders", "()Lcom/belderel/flybuy/sdk/manager/OrdersManager;", "")]
			get {
				const string __id = "getOrders.()Lcom/belderel/flybuy/sdk/manager/OrdersManager;";
				try {
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					// Wraps the orders manager returned by the Java getter; each get makes a new
					// JNI call.
					return global::Java.Lang.Object.GetObject<Com.Belderel.Flybuy.Sdk.Manager.OrdersManager> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.belderel.flybuy.sdk']/class[@name='FlyBuy']/method[@name='setOrders' and count(parameter)=1 and parameter[1][@type='com.belderel.flybuy.sdk.manager.OrdersManager']]"
			[Register ("setOrders", "(Lcom/belderel/flybuy/sdk/manager/OrdersManager;)V", "")]
			set {
				const string __id = "setOrders.(Lcom/belderel/flybuy/sdk/manager/OrdersManager;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// As with the other manager setters, the argument handle is borrowed for the
					// call only.
					__args [0] = new JniArgumentValue (value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Read-only: only the Java getter is bound, so there is no setter to call.
		/// </summary>
		public unsafe string SdkVersion {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.belderel.flybuy.sdk']/class[@name='FlyBuy']/method[@name='getSdkVersion' and count(parameter)=0]"
			[Register ("getSdkVersion", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getSdkVersion.()Ljava/lang/String;";
				try {
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					// Converts and frees the Java string in one step; null stays null.
					return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		public unsafe SitesManager Sites {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.belderel.flybuy.sdk']/class[@name='FlyBuy']/method[@name='getSites' and count(parameter)=0]"
			[Register ("getSites", "()Lcom/belderel/flybuy/sdk/manager/SitesManager;", "")]
			get {
				const string __id = "getSites.()Lcom/belderel/flybuy/sdk/manager/SitesManager;";
				try {
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					// Wraps the returned sites manager, taking over the local reference.
					return global::Java.Lang.Object.GetObject<Com.Belderel.Flybuy.Sdk.Manager.SitesManager> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.belderel.flybuy.sdk']/class[@name='FlyBuy']/method[@name='setSites' and count(parameter)=1 and parameter[1][@type='com.belderel.flybuy.sdk.manager.SitesManager']]"
			[Register ("setSites", "(Lcom/belderel/flybuy/sdk/manager/SitesManager;)V", "")]
			set {
				const string __id = "setSites.(Lcom/belderel/flybuy/sdk/manager/SitesManager;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// Null is passed as a Java null; the manager's own handle is not deleted.
					__args [0] = new JniArgumentValue (value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.belderel.flybuy.sdk']/class[@name='FlyBuy']/method[@name='configure' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.String']]"
		[Register ("configure", "(Landroid/content/Context;Ljava/lang/String;)V", "")]
		public static unsafe void Configure (global::Android.Content.Context context, string appTokenKey)
		{
			const string __id = "configure.(Landroid/content/Context;Ljava/lang/String;)V";

			// The token key becomes a Java string local reference, or a null reference when
			// appTokenKey is null.
			IntPtr native_appTokenKey = JNIEnv.NewString (appTokenKey);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue (native_appTokenKey);
				// Static dispatch: no FlyBuy object is needed, unlike the three-argument overload
				// below.
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_appTokenKey);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.belderel.flybuy.sdk']/class[@name='FlyBuy']/method[@name='configure' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String']]"
		[Register ("configure", "(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;)V", "")]
		public unsafe void Configure (global::Android.Content.Context context, string baseUrl, string appTokenKey)
		{
			const string __id = "configure.(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;)V";

			// Both strings are converted before the try so the finally can release both.
			IntPtr native_baseUrl = JNIEnv.NewString (baseUrl);
			IntPtr native_appTokenKey = JNIEnv.NewString (appTokenKey);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue (native_baseUrl);
				__args [2] = new JniArgumentValue (native_appTokenKey);
				// Instance dispatch on this, so this overload must be called on an object such as
				// Instance rather than on the type.
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				// Frees both local references whether or not the Java call throws.
				JNIEnv.DeleteLocalRef (native_baseUrl);
				JNIEnv.DeleteLocalRef (native_appTokenKey);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.belderel.flybuy.sdk']/class[@name='FlyBuy']/method[@name='onActivityStarted' and count(parameter)=0]"
		[Register ("onActivityStarted", "()V", "")]
		public static unsafe void OnActivityStarted ()
		{
			const string __id = "onActivityStarted.()V";
			try {
				// A null argument block matches the empty ()V signature.
				_members.StaticMethods.InvokeVoidMethod (__id, null);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.belderel.flybuy.sdk']/class[@name='FlyBuy']/method[@name='onActivityStopped' and count(parameter)=0]"
		[Register ("onActivityStopped", "()V", "")]
		public static unsafe void OnActivityStopped ()
		{
			const string __id = "onActivityStopped.()V";
			try {
				// Same shape as OnActivityStarted: a static call with no arguments.
				_members.StaticMethods.InvokeVoidMethod (__id, null);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.belderel.flybuy.sdk']/class[@name='FlyBuy']/method[@name='onLocationPermissionChanged' and count(parameter)=0]"
		[Register ("onLocationPermissionChanged", "()V", "")]
		public static unsafe void OnLocationPermissionChanged ()
		{
			const string __id = "onLocationPermissionChanged.()V";
			try {
				// Static, argument-free forward to Java; nothing is returned.
				_members.StaticMethods.InvokeVoidMethod (__id, null);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.belderel.flybuy.sdk']/class[@name='FlyBuy']/method[@name='onMessageReceived' and count(parameter)=2 and parameter[1][@type='java.util.Map<java.lang.String, java.lang.String>'] and parameter[2][@type='kotlin.jvm.functions.Function1<? super com.belderel.flybuy.sdk.data.order.OrderEventInfo, kotlin.Unit>']]"
		[Register ("onMessageReceived", "(Ljava/util/Map;Lkotlin/jvm/functions/Function1;)V", "")]
		public static unsafe void OnMessageReceived (global::System.Collections.Generic.IDictionary<string, string> data, global::Kotlin.Jvm.Functions.IFunction1 callback)
		{
			const string __id = "onMessageReceived.(Ljava/util/Map;Lkotlin/jvm/functions/Function1;)V";

			// Turns the .NET dictionary into a Java Map local reference; the finally block deletes
			// it after the call.
			IntPtr native_data = global::Android.Runtime.JavaDictionary<string, string>.ToLocalJniHandle (data);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_data);
				// Per the Java signature, the callback takes order event info. It must be a
				// Java.Lang.Object, or the cast throws InvalidCastException before Java is called.
				__args [1] = new JniArgumentValue (callback == null ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_data);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.belderel.flybuy.sdk']/class[@name='FlyBuy']/method[@name='onNewPushToken' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("onNewPushToken", "(Ljava/lang/String;)V", "")]
		public static unsafe void OnNewPushToken (string token)
		{
			const string __id = "onNewPushToken.(Ljava/lang/String;)V";

			// The token becomes a Java string local reference; a null token is sent as a Java
			// null.
			IntPtr native_token = JNIEnv.NewString (token);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_token);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				// Released after the call, even on failure, so repeated token updates do not pile
				// up local references.
				JNIEnv.DeleteLocalRef (native_token);
			}
		}
	}
}
