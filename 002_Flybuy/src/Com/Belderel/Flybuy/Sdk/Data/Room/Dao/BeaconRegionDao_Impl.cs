/*
 * Lets managed code delete one beacon region, insert several at once, or clear them all, by
 * passing each call to a Java object. Each method packs its arguments into JNI values and forwards
 * them to the Java method of the same name and signature. The wrapper keeps no managed state
 * beyond its Java handle and the shared member cache. An instance comes either from wrapping an
 * existing Java object or from the public constructor, which creates a new Java object around a
 * Room database.
 */
using System;
using Android.Runtime;
using AndroidX.Room;
using Com.Belderel.Flybuy.Sdk.Data.Room.Dao;
using Flybuy.Data;
using Java.Interop;

namespace Com.Belderel.Flybuy.Sdk.Data.Room.Dao
{
    // Metadata.xml XPath class reference: path="/api/package[@name='com.belderel.flybuy.sdk.data.room.dao']/class[@name='BeaconRegionDao_Impl']"
    [global::Android.Runtime.RegisterAttribute("com/belderel/flybuy/sdk/data/room/dao/BeaconRegionDao_Impl", DoNotGenerateAcw = true)]
    public sealed class BeaconRegionDao_Impl : global::Java.Lang.Object, global::Com.Belderel.Flybuy.Sdk.Data.Room.Dao.IBeaconRegionDao
    {
        /// <summary>
        /// Shared by all instances: it caches the Java class and the method IDs found through the
        /// "name.signature" strings below. Each of those strings must match the Java method
        /// exactly, or the lookup fails when the method is first called.
        /// </summary>
        static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers("com/belderel/flybuy/sdk/data/room/dao/BeaconRegionDao_Impl", typeof(BeaconRegionDao_Impl));

        internal static IntPtr class_ref => _members.JniPeerType.PeerReference.Handle;

        public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;

        protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

        protected override global::System.Type ThresholdType => _members.ManagedPeerType;

        /// <summary>
        /// Wraps a Java object that already exists; transfer says whether this wrapper takes over
        /// the JNI reference it is given.
        /// </summary>
        internal BeaconRegionDao_Impl(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.belderel.flybuy.sdk.data.room.dao']/class[@name='BeaconRegionDao_Impl']/constructor[@name='BeaconRegionDao_Impl' and count(parameter)=1 and parameter[1][@type='androidx.room.RoomDatabase']]"
        [global::Android.Runtime.RegisterAttribute(".ctor", "(Landroidx/room/RoomDatabase;)V", "")]
        public unsafe BeaconRegionDao_Impl(global::AndroidX.Room.RoomDatabase __db) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A non-zero handle means a Java object is already bound to this wrapper, so creating
            // a second one would leave that first object unused.
            if (((global::Java.Lang.Object)this).Handle != global::System.IntPtr.Zero)
                return;

            try
            {
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue[1];
                // A null database is sent as a zero handle, which Java receives as null.
                __args[0] = new global::Java.Interop.JniArgumentValue((__db == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object)__db).Handle);
                // The order matters: allocate the Java object, bind its local reference to this
                // wrapper (which takes ownership of it), then run the Java constructor. This way
                // the managed peer already exists when the Java constructor code runs.
                global::Java.Interop.JniObjectReference __r = _members.InstanceMethods.StartCreateInstance("(Landroidx/room/RoomDatabase;)V", GetType(), __args);
                SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance("(Landroidx/room/RoomDatabase;)V", this, __args);
            }
            finally
            {
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.belderel.flybuy.sdk.data.room.dao']/class[@name='BeaconRegionDao_Impl']/method[@name='delete' and count(parameter)=1 and parameter[1][@type='com.belderel.flybuy.sdk.data.room.domain.BeaconRegion']]"
        [global::Android.Runtime.Register("delete", "(Lcom/belderel/flybuy/sdk/data/room/domain/BeaconRegion;)V", "")]
        public unsafe void Delete(global::Flybuy.Data.BeaconRegion beaconRegion)
        {
            try
            {
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue[1];
                // A null region is sent as a Java null, and what delete then does is up to the
                // Java method.
                __args[0] = new global::Java.Interop.JniArgumentValue((beaconRegion == null) ? global::System.IntPtr.Zero : beaconRegion.Handle);
                // Abstract dispatch lets the Java object's own class supply the delete
                // implementation.
                _members.InstanceMethods.InvokeAbstractVoidMethod("delete.(Lcom/belderel/flybuy/sdk/data/room/domain/BeaconRegion;)V", this, __args);
            }
            finally
            {
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.belderel.flybuy.sdk.data.room.dao']/class[@name='BeaconRegionDao_Impl']/method[@name='insertAll' and count(parameter)=1 and parameter[1][@type='com.belderel.flybuy.sdk.data.room.domain.BeaconRegion[]']]"
        [global::Android.Runtime.Register("insertAll", "([Lcom/belderel/flybuy/sdk/data/room/domain/BeaconRegion;)V", "")]
        public unsafe void InsertAll(params global::Flybuy.Data.BeaconRegion[] region)
        {
            // Builds a Java array holding the elements' handles. For example, InsertAll(a, b)
            // arrives as a managed array of length 2 and becomes a Java array of 2 elements in the
            // same order.
            IntPtr native_region = global::Android.Runtime.JNIEnv.NewArray(region);
            try
            {
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue[1];
                __args[0] = new global::Java.Interop.JniArgumentValue(native_region);
                _members.InstanceMethods.InvokeAbstractVoidMethod("insertAll.([Lcom/belderel/flybuy/sdk/data/room/domain/BeaconRegion;)V", this, __args);
            }
            finally
            {
                // Only a non-null input has a Java array to copy back and free. The copy-back
                // writes the Java array's elements into region. The local reference is then
                // deleted so that repeated calls do not fill the JNI local reference table.
                if (region != null)
                {
                    global::Android.Runtime.JNIEnv.CopyArray(native_region, region);
                    global::Android.Runtime.JNIEnv.DeleteLocalRef(native_region);
                }
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.belderel.flybuy.sdk.data.room.dao']/class[@name='BeaconRegionDao_Impl']/method[@name='deleteAll' and count(parameter)=0]"
        [global::Android.Runtime.Register("deleteAll", "()V", "")]
        public unsafe void DeleteAll()
        {
            try
            {
                // The method takes no arguments, so null is passed for the argument pointer.
                _members.InstanceMethods.InvokeAbstractVoidMethod("deleteAll.()V", this, null);
            }
            finally
            {
            }
        }
    }
}
