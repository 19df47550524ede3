/*
 * Wraps an existing Java ConfigManager object so managed code can ask it to fetch, handing over a
 * two-argument Kotlin callback through JNI. The only constructor is internal, so instances come
 * from Java references the runtime passes in.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace Com.Belderel.Flybuy.Sdk.Manager
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.belderel.flybuy.sdk.manager']/class[@name='ConfigManager']"
	[global::Android.Runtime.RegisterAttribute("com/belderel/flybuy/sdk/manager/ConfigManager", DoNotGenerateAcw=true)]
	public sealed class ConfigManager : global::Java.Lang.Object {
		/// <summary>
		/// Caches the Java class handle and method IDs for this type, looked up by the
		/// name-plus-signature key given in each call.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members =
			new XAPeerMembers ("com/belderel/flybuy/sdk/manager/ConfigManager", typeof (ConfigManager));
		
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

		/// <summary>
		/// Used when the runtime wraps a Java object that already exists; transfer says whether
		/// this wrapper takes over the given reference.
		/// </summary>
		internal ConfigManager (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.belderel.flybuy.sdk.manager']/class[@name='ConfigManager']/method[@name='fetch' and count(parameter)=1 and parameter[1][@type='kotlin.jvm.functions.Function2']]"
		[global::Android.Runtime.Register ("fetch", "(Lkotlin/jvm/functions/Function2;)V", "")]
		public unsafe void Fetch (global::Kotlin.Jvm.Functions.IFunction2 callback)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null callback becomes a JNI null. A non-null one must derive from
				// Java.Lang.Object, or this cast throws InvalidCastException.
				__args [0] = new JniArgumentValue ((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("fetch.(Lkotlin/jvm/functions/Function2;)V", this, __args);
			} finally {
			}
		}

	}
}
