/*
 * Lets managed code call a Java object that implements the beacon-region DAO interface, and lets
 * Java call into a managed implementation of it. Outgoing calls look up method IDs lazily on the
 * object's own runtime class, which is held as a global reference from construction until Dispose,
 * and invoke them with JNI argument arrays. Incoming calls go through static n_ methods that find
 * the managed object for the Java handle and forward to the interface; the cb_ fields cache the
 * delegates wrapping those methods. InsertAll copies array contents in both directions, so changes
 * made on either side survive the call.
 */
using Android.Runtime;
using Flybuy.Data;
using Java.Interop;
using System;

namespace Com.Belderel.Flybuy.Sdk.Data.Room.Dao
{
    [global::Android.Runtime.Register("com/belderel/flybuy/sdk/data/room/dao/BeaconRegionDao", DoNotGenerateAcw = true)]
    internal class IBeaconRegionDaoInvoker : Java.Lang.Object, IBeaconRegionDao
    {
        /// <summary>
        /// _members resolves the interface's Java class. The java_class_ref derived from it is used
        /// only to check incoming handles in Validate.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("com/belderel/flybuy/sdk/data/room/dao/BeaconRegionDao", typeof(IBeaconRegionDaoInvoker));

        /// <summary>
        /// Global reference to the runtime class of the wrapped object, not the interface. Method
        /// IDs are looked up on it, and Dispose releases it.
        /// </summary>
        IntPtr class_ref;

        static IntPtr java_class_ref
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        public override JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        protected override IntPtr ThresholdClass
        {
            get { return class_ref; }
        }

        protected override global::System.Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Returns the managed IBeaconRegionDao for a Java handle, with transfer deciding who owns
        /// the reference.
        /// </summary>
        public static IBeaconRegionDao? GetObject(IntPtr handle, JniHandleOwnership transfer) => Java.Lang.Object.GetObject<IBeaconRegionDao> (handle, transfer);

        static IntPtr Validate(IntPtr handle)
        {
            // Rejects any handle whose object does not implement the Java interface. A wrong
            // object therefore fails at construction with an InvalidCastException naming both
            // types, rather than at the first method call.
            if (!JNIEnv.IsInstanceOf(handle, java_class_ref))
                throw new InvalidCastException(string.Format("Unable to convert instance of type '{0}' to type '{1}'.",
                        JNIEnv.GetClassNameFromInstance(handle), "com.belderel.flybuy.sdk.data.room.dao.BeaconRegionDao"));
            return handle;
        }

        protected override void Dispose(bool disposing)
        {
            // Checking for zero and then zeroing the field means a second Dispose does not delete
            // the same global reference twice.
            if (this.class_ref != IntPtr.Zero)
                JNIEnv.DeleteGlobalRef(this.class_ref);
            this.class_ref = IntPtr.Zero;
            base.Dispose(disposing);
        }

        public IBeaconRegionDaoInvoker(IntPtr handle, JniHandleOwnership transfer) : base(Validate(handle), transfer)
        {
            // GetObjectClass returns a local reference. It is promoted to a global one so it stays
            // valid across later calls, and the local one is freed at once.
            IntPtr local_ref = JNIEnv.GetObjectClass(Handle);
            this.class_ref = JNIEnv.NewGlobalRef(local_ref);
            JNIEnv.DeleteLocalRef(local_ref);
        }

        static Delegate? cb_delete_Lcom_belderel_flybuy_sdk_data_room_domain_BeaconRegion_;
#pragma warning disable 0169
        static Delegate GetDelete_Lcom_belderel_flybuy_sdk_data_room_domain_BeaconRegion_Handler()
        {
            // The delegate is built once and reused. JNINativeWrapper.CreateDelegate wraps the n_
            // method so it can be called from Java.
            if (cb_delete_Lcom_belderel_flybuy_sdk_data_room_domain_BeaconRegion_ == null)
                cb_delete_Lcom_belderel_flybuy_sdk_data_room_domain_BeaconRegion_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>)n_Delete_Lcom_belderel_flybuy_sdk_data_room_domain_BeaconRegion_);
            return cb_delete_Lcom_belderel_flybuy_sdk_data_room_domain_BeaconRegion_;
        }

        static void n_Delete_Lcom_belderel_flybuy_sdk_data_room_domain_BeaconRegion_(IntPtr jnienv, IntPtr native__this, IntPtr native_beaconRegion)
        {
            // DoNotTransfer is used because Java keeps ownership of both references passed in, so
            // these lookups only borrow them.
            IBeaconRegionDao? __this = Java.Lang.Object.GetObject<IBeaconRegionDao>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            global::Flybuy.Data.BeaconRegion? beaconRegion = Java.Lang.Object.GetObject<global::Flybuy.Data.BeaconRegion>(native_beaconRegion, JniHandleOwnership.DoNotTransfer);
            __this.Delete(beaconRegion!);
        }
#pragma warning restore 0169

        IntPtr id_delete_Lcom_belderel_flybuy_sdk_data_room_domain_BeaconRegion_;
        public unsafe void Delete(global::Flybuy.Data.BeaconRegion beaconRegion)
        {
            // The method ID is cached per instance on first use and looked up on the runtime class
            // held in class_ref.
            if (id_delete_Lcom_belderel_flybuy_sdk_data_room_domain_BeaconRegion_ == IntPtr.Zero)
                id_delete_Lcom_belderel_flybuy_sdk_data_room_domain_BeaconRegion_ = JNIEnv.GetMethodID(class_ref, "delete", "(Lcom/belderel/flybuy/sdk/data/room/domain/BeaconRegion;)V");
            global::Android.Runtime.JValue* __args = stackalloc global::Android.Runtime.JValue[1];
            // A null region is sent as a zero handle, which Java receives as null.
            __args[0] = new JValue(beaconRegion == null ? IntPtr.Zero : ((global::Java.Lang.Object)beaconRegion).Handle);
            JNIEnv.CallVoidMethod(Handle, id_delete_Lcom_belderel_flybuy_sdk_data_room_domain_BeaconRegion_, __args);
        }

        static Delegate? cb_deleteAll;
#pragma warning disable 0169
        static Delegate GetDeleteAllHandler()
        {
            if (cb_deleteAll == null)
                cb_deleteAll = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr>)n_DeleteAll);
            return cb_deleteAll;
        }

        static void n_DeleteAll(IntPtr jnienv, IntPtr native__this)
        {
            IBeaconRegionDao? __this = Java.Lang.Object.GetObject<IBeaconRegionDao>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // Forwards the no-argument call from Java to the managed implementation found for that
            // handle.
            __this.DeleteAll();
        }
#pragma warning restore 0169

        IntPtr id_deleteAll;
        public void DeleteAll()
        {
            // Uses the same lazy per-instance method ID caching as Delete; a no-argument call
            // needs no argument array.
            if (id_deleteAll == IntPtr.Zero)
                id_deleteAll = JNIEnv.GetMethodID(class_ref, "deleteAll", "()V");
            JNIEnv.CallVoidMethod(Handle, id_deleteAll);
        }

        static Delegate? cb_insertAll_arrayLcom_belderel_flybuy_sdk_data_room_domain_BeaconRegion_;
#pragma warning disable 0169
        static Delegate GetInsertAll_arrayLcom_belderel_flybuy_sdk_data_room_domain_BeaconRegion_Handler()
        {
            if (cb_insertAll_arrayLcom_belderel_flybuy_sdk_data_room_domain_BeaconRegion_ == null)
                cb_insertAll_arrayLcom_belderel_flybuy_sdk_data_room_domain_BeaconRegion_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>)n_InsertAll_arrayLcom_belderel_flybuy_sdk_data_room_domain_BeaconRegion_);
            return cb_insertAll_arrayLcom_belderel_flybuy_sdk_data_room_domain_BeaconRegion_;
        }

        static void n_InsertAll_arrayLcom_belderel_flybuy_sdk_data_room_domain_BeaconRegion_(IntPtr jnienv, IntPtr native__this, IntPtr native_region)
        {
            IBeaconRegionDao? __this = Java.Lang.Object.GetObject<IBeaconRegionDao>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // The Java array is copied into a managed array of wrappers. After the managed call,
            // CopyArray writes the elements back, so Java sees any replacements made in it.
            global::Flybuy.Data.BeaconRegion[]? region = (global::Flybuy.Data.BeaconRegion[]?)JNIEnv.GetArray(native_region, JniHandleOwnership.DoNotTransfer, typeof(global::Flybuy.Data.BeaconRegion));
            __this.InsertAll(region!);
            if (region != null) JNIEnv.CopyArray(region, native_region);
        }
#pragma warning restore 0169

        IntPtr id_insertAll_arrayLcom_belderel_flybuy_sdk_data_room_domain_BeaconRegion_;
        public unsafe void InsertAll(params global::Flybuy.Data.BeaconRegion[] region)
        {
            // The ID is looked up once per instance under the array signature, then reused.
            if (id_insertAll_arrayLcom_belderel_flybuy_sdk_data_room_domain_BeaconRegion_ == IntPtr.Zero)
                id_insertAll_arrayLcom_belderel_flybuy_sdk_data_room_domain_BeaconRegion_ = JNIEnv.GetMethodID(class_ref, "insertAll", "([Lcom/belderel/flybuy/sdk/data/room/domain/BeaconRegion;)V");
            // Creates a Java array holding the handles of the given regions; for example, three
            // regions give a three-element Java array.
            IntPtr native_region = JNIEnv.NewArray(region);
            global::Android.Runtime.JValue* __args = stackalloc global::Android.Runtime.JValue[1];
            __args[0] = new JValue(native_region);
            JNIEnv.CallVoidMethod(Handle, id_insertAll_arrayLcom_belderel_flybuy_sdk_data_room_domain_BeaconRegion_, __args);
            if (region != null)
            {
                // Copies the Java array back into the caller's array, so elements replaced on the
                // Java side appear in region, then releases the local array reference.
                JNIEnv.CopyArray(native_region, region);
                JNIEnv.DeleteLocalRef(native_region);
            }
        }

    }
}
