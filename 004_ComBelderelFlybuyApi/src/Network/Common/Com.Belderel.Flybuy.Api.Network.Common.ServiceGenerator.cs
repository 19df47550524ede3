/*
 * Declares the .NET view of a Java interface that supplies a base URL plus OkHttp and Retrofit
 * builders; the Register attributes tie each getter to its Java method name and JNI signature.
 */
using System;
using Android.Runtime;
using Square.Retrofit2;

namespace Com.Belderel.Flybuy.Api.Network.Common
{
    /// <summary>
    /// The third argument names the invoker type the Android binding uses to call this interface on
    /// Java objects.
    /// </summary>
    [Register("com/belderel/flybuy/api/network/common/ServiceGenerator", "", "Com.Belderel.Flybuy.Api.Network.Common.IServiceGeneratorInvoker")]
    public interface IServiceGenerator : Android.Runtime.IJavaObject
    {
        string BaseUrl
        {
            [Register("getBaseUrl", "()Ljava/lang/String;", "GetGetBaseUrlHandler:Com.Belderel.Flybuy.Api.Network.Common.IServiceGeneratorInvoker, FlyBuyAPI")] get;
        }

        Square.OkHttp3.OkHttpClient.Builder ClientBuilder
        {
            [Register("getClientBuilder", "()Lokhttp3/OkHttpClient$Builder;", "GetGetClientBuilderHandler:Com.Belderel.Flybuy.Api.Network.Common.IServiceGeneratorInvoker, FlyBuyAPI")] get;
        }

        Retrofit.Builder RetrofitBuilder
        {
            [Register("getRetrofitBuilder", "()Lretrofit2/Retrofit$Builder;", "GetGetRetrofitBuilderHandler:Com.Belderel.Flybuy.Api.Network.Common.IServiceGeneratorInvoker, FlyBuyAPI")] get;
        }

    }
}
