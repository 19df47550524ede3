// Stand-in for the Square Retrofit2 and OkHttp3 bindings: types the bound API client names.
using System;
using Android.Runtime;

namespace Square.Retrofit2
{
    [Register("retrofit2/Response", DoNotGenerateAcw = true)]
    public sealed class Response : Java.Lang.Object
    {
        /// <summary>
        /// Only the constructor that wraps a Java reference exists here; the Retrofit binding's
        /// Response also exposes members such as Body() and IsSuccessful, which this stub lacks.
        /// </summary>
        internal Response(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
    }

    [Register("retrofit2/Retrofit", DoNotGenerateAcw = true)]
    public sealed class Retrofit : Java.Lang.Object
    {
        internal Retrofit(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        [Register("retrofit2/Retrofit$Builder", DoNotGenerateAcw = true)]
        public sealed class Builder : Java.Lang.Object
        {
            internal Builder(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
            {
            }
        }
    }
}

namespace Square.OkHttp3
{
    [Register("okhttp3/OkHttpClient", DoNotGenerateAcw = true)]
    public class OkHttpClient : Java.Lang.Object
    {
        protected OkHttpClient(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        [Register("okhttp3/OkHttpClient$Builder", DoNotGenerateAcw = true)]
        public sealed class Builder : Java.Lang.Object
        {
            internal Builder(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
            {
            }
        }
    }
}
