/*
 * Maps the Java enum OrderState into .NET. Each static property reads one enum constant as a
 * static field over JNI and wraps it as a managed OrderState. ValueOf and Values forward to the
 * standard Java enum methods, and the handle constructor lets the runtime wrap OrderState objects
 * that Java hands back from other calls. All field and method lookups go through the single
 * _members cache, keyed by "name.signature" id strings.
 */
using System;
using Android.Runtime;

namespace Flybuy.Data {
	/// <summary>
	/// <para>Current state of order.</para>
	/// </summary>
	[global::Android.Runtime.Register ("com/belderel/flybuy/sdk/data/order/OrderState", DoNotGenerateAcw=true)]
	public sealed class OrderState : global::Java.Lang.Enum {
		/// <summary>
		/// Every getter reads the static field anew on each access: the id pairs the constant name
		/// with the field's JNI type, and GetObject takes over the returned local reference.
		/// </summary>
		[global::Android.Runtime.Register ("CANCELLED")]
		public static Flybuy.Data.OrderState Cancelled {
			get {
				const string __id = "CANCELLED.Lcom/belderel/flybuy/sdk/data/order/OrderState;";
				var __ret = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<Flybuy.Data.OrderState> (__ret.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		[global::Android.Runtime.Register ("COMPLETED")]
		public static Flybuy.Data.OrderState Completed {
			get {
				const string __id = "COMPLETED.Lcom/belderel/flybuy/sdk/data/order/OrderState;";
				var __ret = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<Flybuy.Data.OrderState> (__ret.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		/// <summary>
		/// The ! on each getter rests on Java enum constants never being null, so a missing
		/// constant would show up as a JNI lookup failure rather than a null value.
		/// </summary>
		[global::Android.Runtime.Register ("CREATED")]
		public static Flybuy.Data.OrderState Created {
			get {
				const string __id = "CREATED.Lcom/belderel/flybuy/sdk/data/order/OrderState;";
				var __ret = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<Flybuy.Data.OrderState> (__ret.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		[global::Android.Runtime.Register ("DELAYED")]
		public static Flybuy.Data.OrderState Delayed {
			get {
				const string __id = "DELAYED.Lcom/belderel/flybuy/sdk/data/order/OrderState;";
				var __ret = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<Flybuy.Data.OrderState> (__ret.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		[global::Android.Runtime.Register ("GONE")]
		public static Flybuy.Data.OrderState Gone {
			get {
				const string __id = "GONE.Lcom/belderel/flybuy/sdk/data/order/OrderState;";
				var __ret = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<Flybuy.Data.OrderState> (__ret.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		[global::Android.Runtime.Register ("READY")]
		public static Flybuy.Data.OrderState Ready {
			get {
				const string __id = "READY.Lcom/belderel/flybuy/sdk/data/order/OrderState;";
				var __ret = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<Flybuy.Data.OrderState> (__ret.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		[global::Android.Runtime.Register ("UNKNOWN")]
		public static Flybuy.Data.OrderState Unknown {
			get {
				const string __id = "UNKNOWN.Lcom/belderel/flybuy/sdk/data/order/OrderState;";
				var __ret = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<Flybuy.Data.OrderState> (__ret.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		/// <summary>
		/// JNI handle of the Java OrderState class, taken from the shared cache.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Instance-level lookups use the same cache as the static constants.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Reports the Java class and managed type of this wrapper so the runtime can distinguish
		/// it from a subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Only the runtime builds OrderState peers, around enum references Java returns; transfer
		/// says who owns that reference.
		/// </summary>
		internal OrderState (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// One cache serves the constants, ValueOf and Values; static initialization finishes
		/// before any getter runs.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/belderel/flybuy/sdk/data/order/OrderState", typeof (OrderState));

		// Metadata.xml XPath method reference: path="/package[@name='com.belderel.flybuy.sdk.data.order']/class[@name='OrderState']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("valueOf", "(Ljava/lang/String;)Lcom/belderel/flybuy/sdk/data/order/OrderState;", "")]
		public static unsafe Flybuy.Data.OrderState ValueOf (string? p0)
		{
			// Java enum valueOf rejects a name matching no constant by throwing, and that Java
			// exception surfaces as a managed exception here.
			const string __id = "valueOf.(Ljava/lang/String;)Lcom/belderel/flybuy/sdk/data/order/OrderState;";
			// NewString makes a Java string local reference from p0, which the finally must delete
			// even if valueOf throws.
			IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_p0);
				global::Java.Interop.JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// The ! assumes valueOf returns a constant whenever it does not throw.
				return global::Java.Lang.Object.GetObject<Flybuy.Data.OrderState> (__result.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		// Metadata.xml XPath method reference: path="/package[@name='com.belderel.flybuy.sdk.data.order']/class[@name='OrderState']/method[@name='values' and count(parameter)=0]"
		[global::Android.Runtime.Register ("values", "()[Lcom/belderel/flybuy/sdk/data/order/OrderState;", "")]
		public static unsafe Flybuy.Data.OrderState[] Values ()
		{
			// Values takes no arguments, so null is passed in place of an argument buffer.
			const string __id = "values.()[Lcom/belderel/flybuy/sdk/data/order/OrderState;";
			try {
				global::Java.Interop.JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod (__id, null);
				// GetArray builds a managed OrderState[] from the Java array and releases its
				// local reference; Java's values() lists constants in the enum's declaration
				// order, which need not match the alphabetical order of the properties above.
				return (Flybuy.Data.OrderState[]) global::Android.Runtime.JNIEnv.GetArray (__result.Handle, JniHandleOwnership.TransferLocalRef, typeof (Flybuy.Data.OrderState));
			} finally {
			}
		}
	}
}
