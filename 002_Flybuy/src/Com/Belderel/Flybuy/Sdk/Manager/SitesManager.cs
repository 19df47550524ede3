/*
 * Gives managed code access to a Java site manager. It offers a getter for the list of Site values
 * and two request methods that search by query and report back through a Kotlin callback. Fetch
 * takes an optional page number and a three-argument callback. FetchAll takes only the query and a
 * two-argument callback. Both methods send the query as a temporary Java string and delete it
 * afterwards.
 */
#pragma warning disable 1591

using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Belderel.Flybuy.Sdk.Manager {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.belderel.flybuy.sdk.manager']/class[@name='SitesManager']"
	[global::Android.Runtime.Register ("com/belderel/flybuy/sdk/manager/SitesManager", DoNotGenerateAcw=true)]
	public sealed class SitesManager : global::Java.Lang.Object {
		/// <summary>
		/// Lookup table for the Java class. The getter and both fetch methods resolve their ids
		/// against it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/belderel/flybuy/sdk/manager/SitesManager", typeof (SitesManager));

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
		/// Wraps an existing Java reference. No public constructor is declared.
		/// </summary>
		internal SitesManager (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.belderel.flybuy.sdk.manager']/class[@name='SitesManager']/method[@name='getAll' and count(parameter)=0]"
		public unsafe global::System.Collections.Generic.IList<global::Flybuy.Data.Site> All {
			[Register ("getAll", "()Ljava/util/List;", "")]
			get {
				// Calls Java getAll on every read and wraps the returned list, taking over its
				// local reference.
				const string __id = "getAll.()Ljava/util/List;";
				try {
					global::Java.Interop.JniObjectReference __ret = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					return global::Android.Runtime.JavaList<global::Flybuy.Data.Site>.FromJniHandle (__ret.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.belderel.flybuy.sdk.manager']/class[@name='SitesManager']/method[@name='fetch' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.Integer'] and parameter[3][@type='kotlin.jvm.functions.Function3']]"
		[Register ("fetch", "(Ljava/lang/String;Ljava/lang/Integer;Lkotlin/jvm/functions/Function3;)V", "")]
		public unsafe void Fetch (string query, global::Java.Lang.Integer page, global::Kotlin.Jvm.Functions.IFunction3 callback)
		{
			// page is a Java Integer so that it can be left out. Passing null sends a Java null
			// instead of a number, while new Java.Lang.Integer(2) sends the boxed value 2.
			const string __id = "fetch.(Ljava/lang/String;Ljava/lang/Integer;Lkotlin/jvm/functions/Function3;)V";
			IntPtr native_query = JNIEnv.NewString (query);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_query);
				__args [1] = new JniArgumentValue ((page == null) ? IntPtr.Zero : ((global::Java.Lang.Object) page).Handle);
				// The callback is cast to Java.Lang.Object. An IFunction3 that does not derive
				// from that class fails with an InvalidCastException before Java is called, and
				// the query string is still freed in finally.
				__args [2] = new JniArgumentValue ((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_query);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.belderel.flybuy.sdk.manager']/class[@name='SitesManager']/method[@name='fetchAll' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='kotlin.jvm.functions.Function2']]"
		[Register ("fetchAll", "(Ljava/lang/String;Lkotlin/jvm/functions/Function2;)V", "")]
		public unsafe void FetchAll (string query, global::Kotlin.Jvm.Functions.IFunction2 callback)
		{
			// Handles the query the same way as Fetch but takes no page. The method returns
			// nothing, so the two-argument callback is the only way results come back.
			const string __id = "fetchAll.(Ljava/lang/String;Lkotlin/jvm/functions/Function2;)V";
			IntPtr native_query = JNIEnv.NewString (query);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_query);
				__args [1] = new JniArgumentValue ((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				// Released whether the Java call returns or throws.
				JNIEnv.DeleteLocalRef (native_query);
			}
		}

	}
}
#pragma warning restore 1591
