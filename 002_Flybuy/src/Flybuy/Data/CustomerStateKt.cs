/*
 * Binding shell for a Java class. Only the JNI class lookup and the wrapping constructor are
 * declared, so instances can be represented in C# but not called into.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Flybuy.Data {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.belderel.flybuy.sdk.data.customer']/class[@name='CustomerStateKt']"
	[global::Android.Runtime.Register ("com/belderel/flybuy/sdk/data/customer/CustomerStateKt", DoNotGenerateAcw=true)]
	public sealed partial class CustomerStateKt : global::Java.Lang.Object {

		/// <summary>
		/// Java class handle taken from the static members table.
		/// </summary>
		internal static IntPtr class_ref {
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
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		protected override global::System.Type ThresholdType {
			get {
				return _members.ManagedPeerType;
			}
		}

		/// <summary>
		/// Lets the runtime wrap an existing Java reference; managed code has no constructor to
		/// call.
		/// </summary>
		internal CustomerStateKt (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Looks the Java class up by its JNI name when the type is first used.
		/// </summary>
		static readonly JniPeerMembers _members =  new XAPeerMembers ("com/belderel/flybuy/sdk/data/customer/CustomerStateKt", typeof (CustomerStateKt));
	}
}
