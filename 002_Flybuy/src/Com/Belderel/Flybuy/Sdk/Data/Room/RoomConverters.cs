/*
 * Wraps Java Room type converters that map customer and order states to boxed integers and back,
 * ThreeTen backport Instant and OffsetDateTime values to strings and back, and UUIDs to strings
 * and back. Each method packs its one argument into a JNI value, calls the Java method of the same
 * name non-virtually, and wraps or copies the single result back into a managed value. The Java
 * side decides the conversions themselves, including the text formats and how null or unknown
 * values are handled. Methods that take a managed string first create a Java string and delete
 * that local reference in a finally block, even when the Java call throws.
 */
using System;
using Android.Runtime;
using Flybuy.Data;
using Java.Lang;
using Java.Util;
using ThreeTen.BP;

namespace Com.Belderel.Flybuy.Sdk.Data.Room
{
    // Metadata.xml XPath class reference: path="/api/package[@name='com.belderel.flybuy.sdk.data.room']/class[@name='RoomConverters']"
    [global::Android.Runtime.RegisterAttribute("com/belderel/flybuy/sdk/data/room/RoomConverters", DoNotGenerateAcw = true)]
    public sealed class RoomConverters : global::Java.Lang.Object
    {
        /// <summary>
        /// Cache of the RoomConverters Java class and the method IDs found through the
        /// "name.signature" strings below.
        /// </summary>
        static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers("com/belderel/flybuy/sdk/data/room/RoomConverters", typeof(RoomConverters));

        internal static IntPtr class_ref => _members.JniPeerType.PeerReference.Handle;

        public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;

        protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

        protected override global::System.Type ThresholdType => _members.ManagedPeerType;

        /// <summary>
        /// Wraps an existing Java converter object without creating a new one.
        /// </summary>
        internal RoomConverters(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.belderel.flybuy.sdk.data.room']/class[@name='RoomConverters']/constructor[@name='RoomConverters' and count(parameter)=0]"
        [global::Android.Runtime.RegisterAttribute(".ctor", "()V", "")]
        public unsafe RoomConverters() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A non-zero handle means a Java object is already bound, so the no-argument Java
            // constructor is not run again.
            if (((global::Java.Lang.Object)this).Handle != global::System.IntPtr.Zero)
                return;

            try
            {
                // Create, bind with ownership of the local reference, then construct, so the
                // wrapper exists before Java constructor code runs.
                global::Java.Interop.JniObjectReference __r = _members.InstanceMethods.StartCreateInstance("()V", GetType(), null);
                SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance("()V", this, null);
            }
            finally
            {
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.belderel.flybuy.sdk.data.room']/class[@name='RoomConverters']/method[@name='customerStateToTnt' and count(parameter)=1 and parameter[1][@type='com.belderel.flybuy.sdk.data.customer.CustomerState']]"
        [global::Android.Runtime.Register("customerStateToTnt", "(Lcom/belderel/flybuy/sdk/data/customer/CustomerState;)Ljava/lang/Integer;", "")]
        public unsafe global::Java.Lang.Integer CustomerStateToTnt(global::Flybuy.Data.CustomerState value)
        {
            try {
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue[1];
                // A null state is sent as a Java null.
                __args [0] = new global::Java.Interop.JniArgumentValue ((value == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
                // Returns a boxed java.lang.Integer rather than an int, so a null result from Java
                // stays null instead of needing a default number.
                global::Java.Interop.JniObjectReference __r = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("customerStateToTnt.(Lcom/belderel/flybuy/sdk/data/customer/CustomerState;)Ljava/lang/Integer;", this, __args);
                return global::Java.Lang.Object.GetObject<global::Java.Lang.Integer> (__r.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.belderel.flybuy.sdk.data.room']/class[@name='RoomConverters']/method[@name='fromInstant' and count(parameter)=1 and parameter[1][@type='org.threeten.bp.Instant']]"
        [global::Android.Runtime.Register("fromInstant", "(Lorg/threeten/bp/Instant;)Ljava/lang/String;", "")]
        public unsafe string FromInstant(global::ThreeTen.BP.Instant date)
        {
            try {
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue[1];
                __args [0] = new global::Java.Interop.JniArgumentValue ((date == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) date).Handle);
                // Non-virtual dispatch calls the fromInstant declared on the Java RoomConverters
                // class.
                global::Java.Interop.JniObjectReference __r = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("fromInstant.(Lorg/threeten/bp/Instant;)Ljava/lang/String;", this, __args);
                // GetString copies the Java string into a managed string and takes over the local
                // reference, so nothing is left to release.
                return JNIEnv.GetString (__r.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.belderel.flybuy.sdk.data.room']/class[@name='RoomConverters']/method[@name='fromOffsetDateTime' and count(parameter)=1 and parameter[1][@type='org.threeten.bp.OffsetDateTime']]"
        [global::Android.Runtime.Register("fromOffsetDateTime", "(Lorg/threeten/bp/OffsetDateTime;)Ljava/lang/String;", "")]
        public unsafe string FromOffsetDateTime(global::ThreeTen.BP.OffsetDateTime date)
        {
            try {
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue[1];
                __args [0] = new global::Java.Interop.JniArgumentValue ((date == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) date).Handle);
                // Same path as FromInstant, for an OffsetDateTime; the text layout comes from the
                // Java method.
                global::Java.Interop.JniObjectReference __r = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("fromOffsetDateTime.(Lorg/threeten/bp/OffsetDateTime;)Ljava/lang/String;", this, __args);
                // A zero handle from Java comes back as a null managed string.
                return JNIEnv.GetString (__r.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.belderel.flybuy.sdk.data.room']/class[@name='RoomConverters']/method[@name='fromString' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [global::Android.Runtime.Register("fromString", "(Ljava/lang/String;)Ljava/util/UUID;", "")]
        public unsafe global::Java.Util.UUID FromString(string value)
        {
            // Makes a Java string from value. The finally block deletes this local reference
            // whether or not the Java call throws, so it never outlives the call.
            IntPtr native_value = JNIEnv.NewString (value);
            try {
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue[1];
                __args [0] = new global::Java.Interop.JniArgumentValue (native_value);
                global::Java.Interop.JniObjectReference __r = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("fromString.(Ljava/lang/String;)Ljava/util/UUID;", this, __args);
                // Wraps the returned java.util.UUID. The Java fromString decides which text it
                // accepts.
                return global::Java.Lang.Object.GetObject<global::Java.Util.UUID> (__r.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                JNIEnv.DeleteLocalRef (native_value);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.belderel.flybuy.sdk.data.room']/class[@name='RoomConverters']/method[@name='intToCustomerState' and count(parameter)=1 and parameter[1][@type='java.lang.Integer']]"
        [global::Android.Runtime.Register("intToCustomerState", "(Ljava/lang/Integer;)Lcom/belderel/flybuy/sdk/data/customer/CustomerState;", "")]
        public unsafe global::Flybuy.Data.CustomerState IntToCustomerState(global::Java.Lang.Integer value)
        {
            try {
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue[1];
                // Takes a boxed Integer, so a missing value can be passed as a Java null instead
                // of a number.
                __args [0] = new global::Java.Interop.JniArgumentValue ((value == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
                global::Java.Interop.JniObjectReference __r = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("intToCustomerState.(Ljava/lang/Integer;)Lcom/belderel/flybuy/sdk/data/customer/CustomerState;", this, __args);
                // The Java method's result is wrapped as a managed CustomerState, taking ownership
                // of its local reference.
                return global::Java.Lang.Object.GetObject<global::Flybuy.Data.CustomerState> (__r.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.belderel.flybuy.sdk.data.room']/class[@name='RoomConverters']/method[@name='intToOrderState' and count(parameter)=1 and parameter[1][@type='java.lang.Integer']]"
        [global::Android.Runtime.Register("intToOrderState", "(Ljava/lang/Integer;)Lcom/belderel/flybuy/sdk/data/order/OrderState;", "")]
        public unsafe global::Flybuy.Data.OrderState IntToOrderState(global::Java.Lang.Integer value)
        {
            try {
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue[1];
                // Mirror of IntToCustomerState for order states; a null Integer is sent as a Java
                // null.
                __args [0] = new global::Java.Interop.JniArgumentValue ((value == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
                global::Java.Interop.JniObjectReference __r = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("intToOrderState.(Ljava/lang/Integer;)Lcom/belderel/flybuy/sdk/data/order/OrderState;", this, __args);
                return global::Java.Lang.Object.GetObject<global::Flybuy.Data.OrderState> (__r.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.belderel.flybuy.sdk.data.room']/class[@name='RoomConverters']/method[@name='orderStateToTnt' and count(parameter)=1 and parameter[1][@type='com.belderel.flybuy.sdk.data.order.OrderState']]"
        [global::Android.Runtime.Register("orderStateToTnt", "(Lcom/belderel/flybuy/sdk/data/order/OrderState;)Ljava/lang/Integer;", "")]
        public unsafe global::Java.Lang.Integer OrderStateToTnt(global::Flybuy.Data.OrderState value)
        {
            try {
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue[1];
                // Maps an order state to a boxed Integer. A null state is sent as a Java null, and
                // the result may be null.
                __args [0] = new global::Java.Interop.JniArgumentValue ((value == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
                global::Java.Interop.JniObjectReference __r = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("orderStateToTnt.(Lcom/belderel/flybuy/sdk/data/order/OrderState;)Ljava/lang/Integer;", this, __args);
                return global::Java.Lang.Object.GetObject<global::Java.Lang.Integer> (__r.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.belderel.flybuy.sdk.data.room']/class[@name='RoomConverters']/method[@name='toInstant' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [global::Android.Runtime.Register("toInstant", "(Ljava/lang/String;)Lorg/threeten/bp/Instant;", "")]
        public unsafe global::ThreeTen.BP.Instant ToInstant(string value)
        {
            IntPtr native_value = JNIEnv.NewString (value);
            try {
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue[1];
                // The temporary Java string from NewString is the only argument; the finally block
                // releases it.
                __args [0] = new global::Java.Interop.JniArgumentValue (native_value);
                global::Java.Interop.JniObjectReference __r = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("toInstant.(Ljava/lang/String;)Lorg/threeten/bp/Instant;", this, __args);
                // Wraps the Instant that Java parsed from the text.
                return global::Java.Lang.Object.GetObject<global::ThreeTen.BP.Instant> (__r.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                JNIEnv.DeleteLocalRef (native_value);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.belderel.flybuy.sdk.data.room']/class[@name='RoomConverters']/method[@name='toOffsetDateTime' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [global::Android.Runtime.Register("toOffsetDateTime", "(Ljava/lang/String;)Lorg/threeten/bp/OffsetDateTime;", "")]
        public unsafe global::ThreeTen.BP.OffsetDateTime ToOffsetDateTime(string value)
        {
            IntPtr native_value = JNIEnv.NewString (value);
            try {
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue[1];
                // Same string marshalling as ToInstant, this time targeting toOffsetDateTime.
                __args [0] = new global::Java.Interop.JniArgumentValue (native_value);
                global::Java.Interop.JniObjectReference __r = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("toOffsetDateTime.(Ljava/lang/String;)Lorg/threeten/bp/OffsetDateTime;", this, __args);
                return global::Java.Lang.Object.GetObject<global::ThreeTen.BP.OffsetDateTime> (__r.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                // Deleting the local reference here keeps repeated conversions from filling the
                // JNI local reference table.
                JNIEnv.DeleteLocalRef (native_value);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.belderel.flybuy.sdk.data.room']/class[@name='RoomConverters']/method[@name='uuidToString' and count(parameter)=1 and parameter[1][@type='java.util.UUID']]"
        [global::Android.Runtime.Register("uuidToString", "(Ljava/util/UUID;)Ljava/lang/String;", "")]
        public unsafe string UuidToString(global::Java.Util.UUID uuid)
        {
            try {
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue[1];
                // A null UUID is sent as a Java null.
                __args [0] = new global::Java.Interop.JniArgumentValue ((uuid == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) uuid).Handle);
                global::Java.Interop.JniObjectReference __r = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("uuidToString.(Ljava/util/UUID;)Ljava/lang/String;", this, __args);
                // The Java string is copied into a managed string, and the local reference is
                // released by GetString.
                return JNIEnv.GetString (__r.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
            }
        }
    }
}
