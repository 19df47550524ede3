/*
 * Binds a Java class holding start and end Instant values of a pickup window. Two public
 * constructors create the Java object over JNI with the same start, set-handle, finish sequence:
 * one takes a single Instant, the other a start and an end. The getters read End and Start back
 * with non-virtual calls. Instants cross the boundary as ThreeTen.BP.Instant peers, with null
 * passed and returned as a Java null.
 */
using System;
using Android.Runtime;

namespace Flybuy.Data {
	/// <summary>
	/// <para>Time window to pick up an order. The start value is optional.</para>
	/// </summary>
	[global::Android.Runtime.Register ("com/belderel/flybuy/sdk/data/room/domain/PickupWindow", DoNotGenerateAcw=true)]
	public sealed class PickupWindow : global::Java.Lang.Object {
		/// <summary>
		/// JNI handle of the Java PickupWindow class, from the shared cache.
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
		/// ThresholdClass and ThresholdType report this wrapper's Java class and managed type to
		/// the runtime.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap a PickupWindow it already holds, such as one returned by
		/// PickupWindowKt.
		/// </summary>
		internal PickupWindow (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/package[@name='com.belderel.flybuy.sdk.data.room.domain']/class[@name='PickupWindow']/constructor[@name='PickupWindow' and count(parameter)=1 and parameter[1][@type='org.threeten.bp.Instant']]"
		[global::Android.Runtime.Register (".ctor", "(Lorg/threeten/bp/Instant;)V", "")]
		public unsafe PickupWindow (global::ThreeTen.BP.Instant? dateTime) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle already present means the runtime is binding this peer to an existing Java
			// object, so no new one is created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				// A null dateTime is passed to Java as null; which of start and end it fills is
				// decided by the Java constructor.
				__args [0] = new global::Java.Interop.JniArgumentValue ((dateTime == null) ? IntPtr.Zero : ((global::Java.Lang.Object) dateTime).Handle);
				// This signature string must equal the one given to FinishCreateInstance, or the
				// two halves would target different constructors.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lorg/threeten/bp/Instant;)V", ((object) this).GetType (), __args);
				// SetHandle must run between Start and Finish so the finishing step has a handle
				// to work on.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lorg/threeten/bp/Instant;)V", this, __args);
			} finally {
			}
		}

		// Metadata.xml XPath constructor reference: path="/package[@name='com.belderel.flybuy.sdk.data.room.domain']/class[@name='PickupWindow']/constructor[@name='PickupWindow' and count(parameter)=2 and parameter[1][@type='org.threeten.bp.Instant'] and parameter[2][@type='org.threeten.bp.Instant']]"
		[global::Android.Runtime.Register (".ctor", "(Lorg/threeten/bp/Instant;Lorg/threeten/bp/Instant;)V", "")]
		public unsafe PickupWindow (global::ThreeTen.BP.Instant? start, global::ThreeTen.BP.Instant? end) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Same activation check as the single-argument constructor.
			if (Handle != IntPtr.Zero)
				return;

			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				// Slots follow the signature order, start first, and a null in either slot reaches
				// Java as null.
				__args [0] = new global::Java.Interop.JniArgumentValue ((start == null) ? IntPtr.Zero : ((global::Java.Lang.Object) start).Handle);
				__args [1] = new global::Java.Interop.JniArgumentValue ((end == null) ? IntPtr.Zero : ((global::Java.Lang.Object) end).Handle);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lorg/threeten/bp/Instant;Lorg/threeten/bp/Instant;)V", ((object) this).GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lorg/threeten/bp/Instant;Lorg/threeten/bp/Instant;)V", this, __args);
			} finally {
			}
		}

		public unsafe global::ThreeTen.BP.Instant? End {
			// Metadata.xml XPath method reference: path="/package[@name='com.belderel.flybuy.sdk.data.room.domain']/class[@name='PickupWindow']/method[@name='getEnd' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getEnd", "()Lorg/threeten/bp/Instant;", "")]
			get {
				const string __id = "getEnd.()Lorg/threeten/bp/Instant;";
				try {
					// Non-virtual call to getEnd on this exact class, with no arguments.
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					// End comes back as a wrapped Instant, or null when Java returns null.
					return global::Java.Lang.Object.GetObject<global::ThreeTen.BP.Instant> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		public unsafe global::ThreeTen.BP.Instant? Start {
			// Metadata.xml XPath method reference: path="/package[@name='com.belderel.flybuy.sdk.data.room.domain']/class[@name='PickupWindow']/method[@name='getStart' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getStart", "()Lorg/threeten/bp/Instant;", "")]
			get {
				const string __id = "getStart.()Lorg/threeten/bp/Instant;";
				try {
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					// Start is read the same way as End and is also null when Java returns null.
					return global::Java.Lang.Object.GetObject<global::ThreeTen.BP.Instant> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Cache for both constructors and getters, ready before the first instance is made.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/belderel/flybuy/sdk/data/room/domain/PickupWindow", typeof (PickupWindow));
	}
}
