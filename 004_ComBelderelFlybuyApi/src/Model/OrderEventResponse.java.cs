/*
 * Xamarin.Android bindings that let C# code use two Java types: a response object that only has a
 * no-argument constructor, and a Java enum of order event kinds. Each class keeps one static
 * JniPeerMembers table, keyed by its JNI class name. Its properties and methods use that table to
 * look up Java constructors, fields and methods by "name.signature" strings. Enum constants and
 * the results of valueOf and values are read from Java on each call and wrapped as managed peers.
 */
using Android.Runtime;
using Java.Interop;
using System;

namespace Com.Belderel.Flybuy.Api.Model {

	[global::Android.Runtime.Register ("com/belderel/flybuy/api/model/OrderEventResponse", DoNotGenerateAcw=true)]
	public sealed class OrderEventResponse : global::Java.Lang.Object
	{
		/// <summary>
		/// Caches the JNI class and member lookups for this type; every member below goes through
		/// it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/belderel/flybuy/api/model/OrderEventResponse", typeof (OrderEventResponse));

		/// <summary>
		/// Hides the base member of the same name and returns the JNI class handle for this Java
		/// class.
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

		/// <summary>
		/// Together with ThresholdType, reports this binding's Java class and managed type to the
		/// base Java.Lang.Object machinery.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java reference; transfer tells the base class whether this wrapper
		/// takes over ownership of that handle.
		/// </summary>
		internal OrderEventResponse (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[Register (".ctor", "()V", "")]
		public unsafe OrderEventResponse () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creating a Java object when a handle is already attached, so no second Java
			// instance is made.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniObjectReference o;
				// Allocates the Java object for the "()V" constructor. SetHandle then takes over
				// the local reference before FinishCreateInstance runs the constructor, so the
				// peer is bound first.
				o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

	}

	[global::Android.Runtime.Register ("com/belderel/flybuy/api/model/OrderEventType", DoNotGenerateAcw=true)]
	public sealed class OrderEventType : global::Java.Lang.Enum
	{

		[Register ("customerRating")]
		public static global::Com.Belderel.Flybuy.Api.Model.OrderEventType CustomerRating {
			get {
				// Reads the Java static field on every access; TransferLocalRef lets GetObject
				// release the local reference once it is wrapped.
				return global::Java.Lang.Object.GetObject<global::Com.Belderel.Flybuy.Api.Model.OrderEventType>(_members.StaticFields.GetObjectValue ("customerRating.Lcom/belderel/flybuy/api/model/OrderEventType;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("locationUpdate")]
		public static global::Com.Belderel.Flybuy.Api.Model.OrderEventType LocationUpdate {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Belderel.Flybuy.Api.Model.OrderEventType>(_members.StaticFields.GetObjectValue ("locationUpdate.Lcom/belderel/flybuy/api/model/OrderEventType;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("permissionUpdate")]
		public static global::Com.Belderel.Flybuy.Api.Model.OrderEventType PermissionUpdate {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Belderel.Flybuy.Api.Model.OrderEventType>(_members.StaticFields.GetObjectValue ("permissionUpdate.Lcom/belderel/flybuy/api/model/OrderEventType;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("stateChange")]
		public static global::Com.Belderel.Flybuy.Api.Model.OrderEventType StateChange {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Belderel.Flybuy.Api.Model.OrderEventType>(_members.StaticFields.GetObjectValue ("stateChange.Lcom/belderel/flybuy/api/model/OrderEventType;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/belderel/flybuy/api/model/OrderEventType", typeof (OrderEventType));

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

		internal OrderEventType (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[Register ("valueOf", "(Ljava/lang/String;)Lcom/belderel/flybuy/api/model/OrderEventType;", "")]
		public static unsafe global::Com.Belderel.Flybuy.Api.Model.OrderEventType ValueOf (string p0)
		{
			// Creates a Java string local reference, which the finally block deletes even if the
			// Java call throws.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				// A one-slot stack buffer holds the single string argument for the JNI call.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				// Java's valueOf throws for a name that matches no constant, and that exception
				// reaches the caller.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/belderel/flybuy/api/model/OrderEventType;", __args);
				return global::Java.Lang.Object.GetObject<global::Com.Belderel.Flybuy.Api.Model.OrderEventType> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		[Register ("values", "()[Lcom/belderel/flybuy/api/model/OrderEventType;", "")]
		public static unsafe global::Com.Belderel.Flybuy.Api.Model.OrderEventType[] Values ()
		{
			try {
				var __rm = _members.StaticMethods.InvokeObjectMethod ("values.()[Lcom/belderel/flybuy/api/model/OrderEventType;", null);
				// Converts the returned Java array into a managed array of wrappers, in the order
				// Java's values() gives.
				return (global::Com.Belderel.Flybuy.Api.Model.OrderEventType[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Belderel.Flybuy.Api.Model.OrderEventType));
			} finally {
			}
		}

	}
}
