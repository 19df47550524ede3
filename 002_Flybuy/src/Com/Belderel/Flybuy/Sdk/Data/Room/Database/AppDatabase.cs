/*
 * Gives managed code access to a Room database type from Java, including its schema migration
 * objects and a way to get a database instance from a Context. AppDatabase is the abstract base,
 * and its nested Companion has six migration getters plus GetInstance, which returns a Java
 * AppDatabase wrapped as a managed object. AppDatabaseInvoker wraps Java AppDatabase objects that
 * have no closer managed type, and forwards Room's three abstract members to Java.
 * AppDatabase_Impl wraps the concrete Java subclass, can be constructed directly, and forwards the
 * same three members the same way. None of these types keeps managed state beyond its Java handle
 * and its per-class member cache.
 */
using System;
using Android.Runtime;
using AndroidX.Room.Migration;
using Com.Belderel.Flybuy.Sdk.Data.Room.Dao;
using AndroidX.Sqlite.Db;
using AndroidX.Room;
using Java.Interop;

using InvalidationTracker = AndroidX.Room.InvalidationTracker;
using DatabaseConfiguration = AndroidX.Room.DatabaseConfiguration;

namespace Com.Belderel.Flybuy.Sdk.Data.Room.Database
{
    // Metadata.xml XPath class reference: path="/api/package[@name='com.belderel.flybuy.sdk.data.room.database']/class[@name='AppDatabase']"
    [global::Android.Runtime.RegisterAttribute("com/belderel/flybuy/sdk/data/room/database/AppDatabase", DoNotGenerateAcw = true)]
    public abstract class AppDatabase : global::AndroidX.Room.RoomDatabase
    {
        /// <summary>
        /// Per-class cache of the Java class reference and method IDs. AppDatabase_Impl keeps its
        /// own cache, tied to its Java subclass, so its lookups resolve against the correct Java
        /// class.
        /// </summary>
        static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers("com/belderel/flybuy/sdk/data/room/database/AppDatabase", typeof(AppDatabase));

        /// <summary>
        /// Raw handle of the Java class, read from the cached peer type.
        /// </summary>
        internal static IntPtr class_ref => _members.JniPeerType.PeerReference.Handle;

        public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;

        /// <summary>
        /// These two members tell the runtime which Java class and managed type this wrapper stands
        /// for; the subclasses below override them with their own values.
        /// </summary>
        protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

        protected override global::System.Type ThresholdType => _members.ManagedPeerType;

        /// <summary>
        /// Wraps an existing Java object. It is protected, so only subclasses such as the invoker
        /// and AppDatabase_Impl can call it.
        /// </summary>
        protected AppDatabase(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// Creates a new Java object through the no-argument constructor. Because AppDatabase is
        /// abstract, only a managed subclass reaches this constructor, and GetType() passes that
        /// subclass so the Java object matches it.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute(".ctor", "()V", "")]
        public unsafe AppDatabase() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // If a handle is already bound, a Java object exists, so no second one is created.
            if (((global::Java.Lang.Object)this).Handle != global::System.IntPtr.Zero)
                return;

            try
            {
                // The steps run in this order: create, bind with ownership of the local reference,
                // then run the Java constructor. The wrapper is therefore bound before any Java
                // constructor code runs.
                global::Java.Interop.JniObjectReference __r = _members.InstanceMethods.StartCreateInstance("()V", GetType(), null);
                SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance("()V", this, null);
            }
            finally
            {
            }
        }

        // Metadata.xml XPath class reference: path="/api/package[@name='com.belderel.flybuy.sdk.data.room.database']/class[@name='AppDatabase']/class[@name='Companion']"
        [global::Android.Runtime.RegisterAttribute("com/belderel/flybuy/sdk/data/room/database/AppDatabase$Companion", DoNotGenerateAcw = true)]
        public sealed class Companion : global::Java.Lang.Object
        {
            /// <summary>
            /// This cache is tied to the nested Java class AppDatabase$Companion and is separate
            /// from the outer class's cache. Every getter below looks up its method here.
            /// </summary>
            static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers("com/belderel/flybuy/sdk/data/room/database/AppDatabase$Companion", typeof(Companion));

            internal static IntPtr class_ref => _members.JniPeerType.PeerReference.Handle;

            public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;

            protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

            protected override global::System.Type ThresholdType => _members.ManagedPeerType;

            /// <summary>
            /// The only constructor is internal and wraps an existing handle, so managed callers do
            /// not create a Companion themselves.
            /// </summary>
            internal Companion(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
            {
            }

            /// <summary>
            /// Each MIGRATION_* getter calls the Java getter of the same name non-virtually on this
            /// object and wraps the Migration object it returns. Nothing here checks which versions
            /// that Migration actually covers.
            /// </summary>
            public unsafe global::AndroidX.Room.Migration.Migration MIGRATION_10_11
            {
                // Metadata.xml XPath method reference: path="/api/package[@name='com.belderel.flybuy.sdk.data.room.database']/class[@name='AppDatabase']/class[@name='Companion']/method[@name='getMIGRATION_10_11' and count(parameter)=0]"
                [global::Android.Runtime.Register("getMIGRATION_10_11", "()Landroidx/room/migration/Migration;", "")]
                get
                {
                    try
                    {
                        // Non-virtual dispatch calls the getter declared on the Java Companion
                        // class itself, not an override.
                        global::Java.Interop.JniObjectReference __r = _members.InstanceMethods.InvokeNonvirtualObjectMethod("getMIGRATION_10_11.()Landroidx/room/migration/Migration;", this, null);
                        // TransferLocalRef gives the returned local reference to the wrapper, so
                        // the wrapper releases it. A zero handle from Java becomes null.
                        return global::Java.Lang.Object.GetObject<global::AndroidX.Room.Migration.Migration>(__r.Handle, JniHandleOwnership.TransferLocalRef);
                    }
                    finally
                    {
                    }
                }
            }

            /// <summary>
            /// Same pattern as MIGRATION_10_11, reading the Java getMIGRATION_11_12 getter.
            /// </summary>
            public unsafe global::AndroidX.Room.Migration.Migration MIGRATION_11_12
            {
                // Metadata.xml XPath method reference: path="/api/package[@name='com.belderel.flybuy.sdk.data.room.database']/class[@name='AppDatabase']/class[@name='Companion']/method[@name='getMIGRATION_11_12' and count(parameter)=0]"
                [global::Android.Runtime.Register("getMIGRATION_11_12", "()Landroidx/room/migration/Migration;", "")]
                get
                {
                    try
                    {
                        global::Java.Interop.JniObjectReference __r = _members.InstanceMethods.InvokeNonvirtualObjectMethod("getMIGRATION_11_12.()Landroidx/room/migration/Migration;", this, null);
                        return global::Java.Lang.Object.GetObject<global::AndroidX.Room.Migration.Migration>(__r.Handle, JniHandleOwnership.TransferLocalRef);
                    }
                    finally
                    {
                    }
                }
            }

            /// <summary>
            /// Same pattern again, reading getMIGRATION_12_13; each property makes a fresh JNI call
            /// on every read instead of caching the result.
            /// </summary>
            public unsafe global::AndroidX.Room.Migration.Migration MIGRATION_12_13
            {
                // Metadata.xml XPath method reference: path="/api/package[@name='com.belderel.flybuy.sdk.data.room.database']/class[@name='AppDatabase']/class[@name='Companion']/method[@name='getMIGRATION_12_13' and count(parameter)=0]"
                [global::Android.Runtime.Register("getMIGRATION_12_13", "()Landroidx/room/migration/Migration;", "")]
                get
                {
                    try
                    {
                        global::Java.Interop.JniObjectReference __r = _members.InstanceMethods.InvokeNonvirtualObjectMethod("getMIGRATION_12_13.()Landroidx/room/migration/Migration;", this, null);
                        return global::Java.Lang.Object.GetObject<global::AndroidX.Room.Migration.Migration>(__r.Handle, JniHandleOwnership.TransferLocalRef);
                    }
                    finally
                    {
                    }
                }
            }

            /// <summary>
            /// Same pattern, reading getMIGRATION_13_14.
            /// </summary>
            public unsafe global::AndroidX.Room.Migration.Migration MIGRATION_13_14
            {
                // Metadata.xml XPath method reference: path="/api/package[@name='com.belderel.flybuy.sdk.data.room.database']/class[@name='AppDatabase']/class[@name='Companion']/method[@name='getMIGRATION_13_14' and count(parameter)=0]"
                [global::Android.Runtime.Register("getMIGRATION_13_14", "()Landroidx/room/migration/Migration;", "")]
                get
                {
                    try
                    {
                        global::Java.Interop.JniObjectReference __r = _members.InstanceMethods.InvokeNonvirtualObjectMethod("getMIGRATION_13_14.()Landroidx/room/migration/Migration;", this, null);
                        return global::Java.Lang.Object.GetObject<global::AndroidX.Room.Migration.Migration>(__r.Handle, JniHandleOwnership.TransferLocalRef);
                    }
                    finally
                    {
                    }
                }
            }

            /// <summary>
            /// Same pattern, reading getMIGRATION_14_15.
            /// </summary>
            public unsafe global::AndroidX.Room.Migration.Migration MIGRATION_14_15
            {
                // Metadata.xml XPath method reference: path="/api/package[@name='com.belderel.flybuy.sdk.data.room.database']/class[@name='AppDatabase']/class[@name='Companion']/method[@name='getMIGRATION_14_15' and count(parameter)=0]"
                [global::Android.Runtime.Register("getMIGRATION_14_15", "()Landroidx/room/migration/Migration;", "")]
                get
                {
                    try
                    {
                        global::Java.Interop.JniObjectReference __r = _members.InstanceMethods.InvokeNonvirtualObjectMethod("getMIGRATION_14_15.()Landroidx/room/migration/Migration;", this, null);
                        return global::Java.Lang.Object.GetObject<global::AndroidX.Room.Migration.Migration>(__r.Handle, JniHandleOwnership.TransferLocalRef);
                    }
                    finally
                    {
                    }
                }
            }

            /// <summary>
            /// Last of the six migration getters, reading getMIGRATION_15_16 in the same way.
            /// </summary>
            public unsafe global::AndroidX.Room.Migration.Migration MIGRATION_15_16
            {
                // Metadata.xml XPath method reference: path="/api/package[@name='com.belderel.flybuy.sdk.data.room.database']/class[@name='AppDatabase']/class[@name='Companion']/method[@name='getMIGRATION_15_16' and count(parameter)=0]"
                [global::Android.Runtime.Register("getMIGRATION_15_16", "()Landroidx/room/migration/Migration;", "")]
                get
                {
                    try
                    {
                        global::Java.Interop.JniObjectReference __r = _members.InstanceMethods.InvokeNonvirtualObjectMethod("getMIGRATION_15_16.()Landroidx/room/migration/Migration;", this, null);
                        return global::Java.Lang.Object.GetObject<global::AndroidX.Room.Migration.Migration>(__r.Handle, JniHandleOwnership.TransferLocalRef);
                    }
                    finally
                    {
                    }
                }
            }

            // Metadata.xml XPath method reference: path="/api/package[@name='com.belderel.flybuy.sdk.data.room.database']/class[@name='AppDatabase']/class[@name='Companion']/method[@name='getInstance' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
            [global::Android.Runtime.Register("getInstance", "(Landroid/content/Context;)Lcom/belderel/flybuy/sdk/data/room/database/AppDatabase;", "")]
            public unsafe global::Com.Belderel.Flybuy.Sdk.Data.Room.Database.AppDatabase GetInstance(global::Android.Content.Context context)
            {
                try
                {
                    global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue[1];
                    // A null context is sent as a Java null; any check on it happens in the Java
                    // getInstance.
                    __args[0] = new global::Java.Interop.JniArgumentValue((context == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object)context).Handle);
                    // Calls the getInstance declared on the Java Companion class, passing the
                    // context handle as its only argument.
                    global::Java.Interop.JniObjectReference __r = _members.InstanceMethods.InvokeNonvirtualObjectMethod("getInstance.(Landroid/content/Context;)Lcom/belderel/flybuy/sdk/data/room/database/AppDatabase;", this, __args);
                    // The declared result type is the abstract AppDatabase, so the runtime chooses
                    // a concrete managed wrapper, such as AppDatabase_Impl, or falls back to
                    // AppDatabaseInvoker.
                    return global::Java.Lang.Object.GetObject<global::Com.Belderel.Flybuy.Sdk.Data.Room.Database.AppDatabase>(__r.Handle, JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                }
            }
        }
    }

    /// <summary>
    /// Concrete managed type for Java AppDatabase objects whose actual class has no managed
    /// counterpart. It is registered under the abstract Java class name and implements
    /// RoomDatabase's abstract members by forwarding them to Java.
    /// </summary>
    [global::Android.Runtime.RegisterAttribute("com/belderel/flybuy/sdk/data/room/database/AppDatabase", DoNotGenerateAcw = true)]
    internal class AppDatabaseInvoker : AppDatabase
    {
        /// <summary>
        /// Tied to the abstract Java class but paired with the invoker type, so method lookups
        /// resolve on AppDatabase while the cache belongs to this managed type.
        /// </summary>
        static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers("com/belderel/flybuy/sdk/data/room/database/AppDatabase", typeof(AppDatabaseInvoker));

        public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;

        protected override global::System.Type ThresholdType => _members.ManagedPeerType;

        /// <summary>
        /// A public handle constructor, so the runtime can wrap an existing Java object in this
        /// type.
        /// </summary>
        public AppDatabaseInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
        {
        }

        /// <summary>
        /// Forwards to the Java clearAllTables through abstract dispatch, so the Java object's real
        /// class supplies the behavior.
        /// </summary>
        [Register ("clearAllTables", "()V", "GetClearAllTablesHandler")]
        public override unsafe void ClearAllTables()
        {
            try
            {
                _members.InstanceMethods.InvokeAbstractVoidMethod("clearAllTables.()V", this, null);
            }
            finally
            {
            }
        }

        /// <summary>
        /// Room uses the tracker built here to notice table changes. The call goes to Java, and the
        /// resulting tracker takes ownership of the returned local reference.
        /// </summary>
        [Register ("createInvalidationTracker", "()Landroidx/room/InvalidationTracker;", "GetCreateInvalidationTrackerHandler")]
        protected override unsafe global::AndroidX.Room.InvalidationTracker CreateInvalidationTracker()
        {
            try
            {
                global::Java.Interop.JniObjectReference __r = _members.InstanceMethods.InvokeAbstractObjectMethod("createInvalidationTracker.()Landroidx/room/InvalidationTracker;", this, null);
                return global::Java.Lang.Object.GetObject<InvalidationTracker>(__r.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
            }
        }

        [Register ("createOpenHelper", "(Landroidx/room/DatabaseConfiguration;)Landroidx/sqlite/db/SupportSQLiteOpenHelper;", "GetCreateOpenHelper_Landroidx_room_DatabaseConfiguration_Handler")]
        protected override unsafe global::AndroidX.Sqlite.Db.ISupportSQLiteOpenHelper CreateOpenHelper(global::AndroidX.Room.DatabaseConfiguration p0)
        {
            try
            {
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue[1];
                // A null configuration is sent as a Java null.
                __args[0] = new global::Java.Interop.JniArgumentValue((p0 == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object)p0).Handle);
                global::Java.Interop.JniObjectReference __r = _members.InstanceMethods.InvokeAbstractObjectMethod("createOpenHelper.(Landroidx/room/DatabaseConfiguration;)Landroidx/sqlite/db/SupportSQLiteOpenHelper;", this, __args);
                // The Java helper is wrapped through the ISupportSQLiteOpenHelper interface type,
                // so callers see it only through that interface.
                return global::Java.Lang.Object.GetObject<global::AndroidX.Sqlite.Db.ISupportSQLiteOpenHelper>(__r.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
            }
        }
    }

    /// <summary>
    /// Wraps the concrete Java subclass of AppDatabase. It can be constructed from managed code,
    /// and it forwards clearAllTables, the tracker factory and the open-helper factory to Java.
    /// </summary>
    [global::Android.Runtime.RegisterAttribute("com/belderel/flybuy/sdk/data/room/database/AppDatabase_Impl", DoNotGenerateAcw = true)]
    public sealed class AppDatabase_Impl : AppDatabase
    {
        /// <summary>
        /// Its own cache, tied to the Java subclass, so method IDs come from AppDatabase_Impl
        /// rather than from the abstract class.
        /// </summary>
        static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers("com/belderel/flybuy/sdk/data/room/database/AppDatabase_Impl", typeof(AppDatabase_Impl));

        /// <summary>
        /// new hides the base class_ref, which would otherwise return the abstract class's handle.
        /// </summary>
        internal static new IntPtr class_ref => _members.JniPeerType.PeerReference.Handle;

        public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;

        protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

        protected override global::System.Type ThresholdType => _members.ManagedPeerType;

        internal AppDatabase_Impl(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// Passing a zero handle to the base handle constructor skips AppDatabase's own Java
        /// creation, so each construction creates exactly one Java object, here through
        /// AppDatabase_Impl's no-argument constructor.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute(".ctor", "()V", "")]
        public unsafe AppDatabase_Impl() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            if (((global::Java.Lang.Object)this).Handle != global::System.IntPtr.Zero)
                return;

            try
            {
                // Same order as in the base constructor: create, bind the local reference, then
                // run the Java constructor.
                global::Java.Interop.JniObjectReference __r = _members.InstanceMethods.StartCreateInstance("()V", GetType(), null);
                SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance("()V", this, null);
            }
            finally
            {
            }
        }

        [Register ("clearAllTables", "()V", "")]
        public override unsafe void ClearAllTables()
        {
            try
            {
                // Abstract dispatch means the Java object's class decides how the tables are
                // cleared.
                _members.InstanceMethods.InvokeAbstractVoidMethod("clearAllTables.()V", this, null);
            }
            finally
            {
            }
        }

        [Register ("createInvalidationTracker", "()Landroidx/room/InvalidationTracker;", "")]
        protected override unsafe global::AndroidX.Room.InvalidationTracker CreateInvalidationTracker()
        {
            try
            {
                // Works like the invoker's version: the Java-built tracker is wrapped, and the
                // wrapper takes ownership of the local reference.
                global::Java.Interop.JniObjectReference __r = _members.InstanceMethods.InvokeAbstractObjectMethod("createInvalidationTracker.()Landroidx/room/InvalidationTracker;", this, null);
                return global::Java.Lang.Object.GetObject<InvalidationTracker>(__r.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
            }
        }

        [Register ("createOpenHelper", "(Landroidx/room/DatabaseConfiguration;)Landroidx/sqlite/db/SupportSQLiteOpenHelper;", "")]
        protected override unsafe global::AndroidX.Sqlite.Db.ISupportSQLiteOpenHelper CreateOpenHelper(global::AndroidX.Room.DatabaseConfiguration configuration)
        {
            try
            {
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue[1];
                // A null configuration becomes a Java null. The helper Java returns is wrapped
                // through its interface on the next lines.
                __args[0] = new global::Java.Interop.JniArgumentValue((configuration == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object)configuration).Handle);
                global::Java.Interop.JniObjectReference __r = _members.InstanceMethods.InvokeAbstractObjectMethod("createOpenHelper.(Landroidx/room/DatabaseConfiguration;)Landroidx/sqlite/db/SupportSQLiteOpenHelper;", this, __args);
                return global::Java.Lang.Object.GetObject<global::AndroidX.Sqlite.Db.ISupportSQLiteOpenHelper>(__r.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
            }
        }
    }
}
