// Stand-in for the Kotlin standard library bindings (Kotlin.Jvm.Functions, Kotlin.Coroutines) of Xamarin.Kotlin.StdLib.
using Android.Runtime;
using Java.Interop;

namespace Kotlin.Jvm.Functions
{
    [Register("kotlin/jvm/functions/Function0", "", "Kotlin.Jvm.Functions.IFunction0Invoker")]
    public interface IFunction0 : IJavaObject, IJavaPeerable
    {
        [Register("invoke", "()Ljava/lang/Object;", "GetInvokeHandler:Kotlin.Jvm.Functions.IFunction0Invoker")]
        Java.Lang.Object Invoke();
    }

    [Register("kotlin/jvm/functions/Function1", "", "Kotlin.Jvm.Functions.IFunction1Invoker")]
    public interface IFunction1 : IJavaObject, IJavaPeerable
    {
        [Register("invoke", "(Ljava/lang/Object;)Ljava/lang/Object;", "GetInvoke_Ljava_lang_Object_Handler:Kotlin.Jvm.Functions.IFunction1Invoker")]
        Java.Lang.Object Invoke(Java.Lang.Object p0);
    }

    [Register("kotlin/jvm/functions/Function2", "", "Kotlin.Jvm.Functions.IFunction2Invoker")]
    public interface IFunction2 : IJavaObject, IJavaPeerable
    {
        [Register("invoke", "(Ljava/lang/Object;Ljava/lang/Object;)Ljava/lang/Object;", "GetInvoke_Ljava_lang_Object_Ljava_lang_Object_Handler:Kotlin.Jvm.Functions.IFunction2Invoker")]
        Java.Lang.Object Invoke(Java.Lang.Object p0, Java.Lang.Object p1);
    }

    [Register("kotlin/jvm/functions/Function3", "", "Kotlin.Jvm.Functions.IFunction3Invoker")]
    public interface IFunction3 : IJavaObject, IJavaPeerable
    {
        [Register("invoke", "(Ljava/lang/Object;Ljava/lang/Object;Ljava/lang/Object;)Ljava/lang/Object;", "GetInvoke_Ljava_lang_Object_Ljava_lang_Object_Ljava_lang_Object_Handler:Kotlin.Jvm.Functions.IFunction3Invoker")]
        Java.Lang.Object Invoke(Java.Lang.Object p0, Java.Lang.Object p1, Java.Lang.Object p2);
    }
}

namespace Kotlin.Coroutines
{
    [Register("kotlin/coroutines/Continuation", "", "Kotlin.Coroutines.IContinuationInvoker")]
    public interface IContinuation : IJavaObject, IJavaPeerable
    {
    }
}
