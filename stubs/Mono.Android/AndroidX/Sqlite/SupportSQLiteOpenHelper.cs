// Stand-in for the AndroidX Sqlite binding (AndroidX.Sqlite.Db): the open-helper interface the bound database names.
using System;
using Android.Runtime;
using Java.Interop;

namespace AndroidX.Sqlite.Db
{
    [Register("androidx/sqlite/db/SupportSQLiteOpenHelper", "", "AndroidX.Sqlite.Db.ISupportSQLiteOpenHelperInvoker")]
    public interface ISupportSQLiteOpenHelper : IJavaObject, IJavaPeerable
    {
    }

    [Register("androidx/sqlite/db/SupportSQLiteOpenHelper", DoNotGenerateAcw = true)]
    internal sealed class ISupportSQLiteOpenHelperInvoker : Java.Lang.Object, ISupportSQLiteOpenHelper
    {
        public ISupportSQLiteOpenHelperInvoker(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer)
        {
        }
    }
}
