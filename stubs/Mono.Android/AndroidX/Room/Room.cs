// Stand-in for the AndroidX Room bindings (AndroidX.Room, AndroidX.Room.Migration): types the bound database classes name.
using System;
using Android.Runtime;

namespace AndroidX.Room
{
    [Register("androidx/room/RoomDatabase", DoNotGenerateAcw = true)]
    public abstract class RoomDatabase : Java.Lang.Object
    {
        protected RoomDatabase(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        [Register("clearAllTables", "()V", "GetClearAllTablesHandler")]
        public abstract void ClearAllTables();

        [Register("createInvalidationTracker", "()Landroidx/room/InvalidationTracker;", "GetCreateInvalidationTrackerHandler")]
        protected abstract InvalidationTracker CreateInvalidationTracker();

        [Register("createOpenHelper", "(Landroidx/room/DatabaseConfiguration;)Landroidx/sqlite/db/SupportSQLiteOpenHelper;", "GetCreateOpenHelper_Landroidx_room_DatabaseConfiguration_Handler")]
        protected abstract AndroidX.Sqlite.Db.ISupportSQLiteOpenHelper CreateOpenHelper(DatabaseConfiguration config);
    }

    [Register("androidx/room/InvalidationTracker", DoNotGenerateAcw = true)]
    public class InvalidationTracker : Java.Lang.Object
    {
        protected InvalidationTracker(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
    }

    [Register("androidx/room/DatabaseConfiguration", DoNotGenerateAcw = true)]
    public class DatabaseConfiguration : Java.Lang.Object
    {
        protected DatabaseConfiguration(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
    }
}

namespace AndroidX.Room.Migration
{
    [Register("androidx/room/migration/Migration", DoNotGenerateAcw = true)]
    public class Migration : Java.Lang.Object
    {
        protected Migration(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
    }
}
