/*
 * Exposes two Kotlin helpers that convert between OrderState and a string, each a static JNI call
 * through the _members cache of the Java class OrderStateKt. ToApiOrderState sends an enum peer's
 * handle and converts the returned Java string. ToOrderState creates a Java string from its input,
 * wraps the returned enum, and releases that string in finally. The nested WhenMappings type binds
 * a Kotlin helper class and carries only the plumbing the runtime needs to wrap it.
 */
using System;
using Android.Runtime;

namespace Flybuy.Data {
	/// <java-type>
	/// com/belderel/flybuy/sdk/data/order/OrderStateKt
	/// </java-type>
	[global::Android.Runtime.Register ("com/belderel/flybuy/sdk/data/order/OrderStateKt", DoNotGenerateAcw=true)]
	public sealed partial class OrderStateKt : global::Java.Lang.Object {
		/// <summary>
		/// JNI class handle for OrderStateKt, taken from the shared cache.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType identify this wrapper's Java class and managed type to
		/// the runtime.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Runtime-only constructor around an existing Java reference; there is no public one.
		/// </summary>
		internal OrderStateKt (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Both static helpers resolve their methods through this one cache, which is ready before
		/// either is first called.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/belderel/flybuy/sdk/data/order/OrderStateKt", typeof (OrderStateKt));

		// Metadata.xml XPath method reference: path="/package[@name='com.belderel.flybuy.sdk.data.order']/kotlin[@name='OrderStateKt']/fun[@name='toApiOrderState'][@jni-signature='(Lcom/belderel/flybuy/sdk/data/order/OrderState;)Ljava/lang/String;']"
		[global::Android.Runtime.Register ("toApiOrderState", "(Lcom/belderel/flybuy/sdk/data/order/OrderState;)Ljava/lang/String;", "")]
		public static unsafe string? ToApiOrderState (global::Flybuy.Data.OrderState? obj)
		{
			// The id must match the Kotlin function's name and JNI signature exactly, because the
			// method ID is looked up by it.
			const string __id = "toApiOrderState.(Lcom/belderel/flybuy/sdk/data/order/OrderState;)Ljava/lang/String;";
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				// A null state is passed to Java as null; what comes back for it is up to the
				// Kotlin function.
				__args [0] = new global::Java.Interop.JniArgumentValue ((obj == null) ? IntPtr.Zero : ((global::Java.Lang.Object) obj).Handle);
				global::Java.Interop.JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// GetString turns the returned Java string into a .NET string and releases its
				// local reference; a null Java result gives null.
				return global::Android.Runtime.JNIEnv.GetString (__result.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/package[@name='com.belderel.flybuy.sdk.data.order']/kotlin[@name='OrderStateKt']/fun[@name='toOrderState'][@jni-signature='(Ljava/lang/String;)Lcom/belderel/flybuy/sdk/data/order/OrderState;']"
		[global::Android.Runtime.Register ("toOrderState", "(Ljava/lang/String;)Lcom/belderel/flybuy/sdk/data/order/OrderState;", "")]
		public static unsafe global::Flybuy.Data.OrderState? ToOrderState (string? obj)
		{
			const string __id = "toOrderState.(Ljava/lang/String;)Lcom/belderel/flybuy/sdk/data/order/OrderState;";
			// The argument string reference is made before the try so the finally can always
			// delete it.
			IntPtr native_obj = global::Android.Runtime.JNIEnv.NewString (obj);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_obj);
				global::Java.Interop.JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// There is no ! here, so a null result from Java reaches the caller as null.
				return global::Java.Lang.Object.GetObject<global::Flybuy.Data.OrderState> (__result.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Deleting the argument reference keeps repeated conversions from exhausting the
				// JNI local reference table.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_obj);
			}
		}

		/// <java-type>
		/// com/belderel/flybuy/sdk/data/order/OrderStateKt$WhenMappings
		/// </java-type>
		[global::Android.Runtime.Register ("com/belderel/flybuy/sdk/data/order/OrderStateKt$WhenMappings", DoNotGenerateAcw=true)]
		public sealed class WhenMappings : global::Java.Lang.Object {
			/// <summary>
			/// WhenMappings has its own class handle and member cache, separate from the outer
			/// class's _members.
			/// </summary>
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
			/// With no public constructor and no callable methods, .NET code can only receive
			/// WhenMappings instances that Java returns.
			/// </summary>
			internal WhenMappings (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			/// <summary>
			/// Registers the nested Java class, named with its $ separator, against this type.
			/// </summary>
			static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/belderel/flybuy/sdk/data/order/OrderStateKt$WhenMappings", typeof (WhenMappings));
		}
	}
}
