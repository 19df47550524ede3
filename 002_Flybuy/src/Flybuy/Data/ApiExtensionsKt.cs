/*
 * Exposes two static Java methods of one Java class to C# through JNI. Both wrappers work the same
 * way. Each managed argument is reduced to its JNI handle, and null becomes a Java null. The
 * handles are packed into a stack-allocated argument block, and the call is dispatched by JNI name
 * and signature through the shared _members table. ExecuteApi returns nothing, so any outcome
 * reaches the caller only through the Java callbacks passed to it. InvokeApi hands back the Java
 * result object as a managed wrapper.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Flybuy.Data {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.belderel.flybuy.sdk.data.common']/class[@name='ApiExtensionsKt']"
	[global::Android.Runtime.Register ("com/belderel/flybuy/sdk/data/common/ApiExtensionsKt", DoNotGenerateAcw=true)]
	public sealed partial class ApiExtensionsKt : global::Java.Lang.Object {

		/// <summary>
		/// JNI handle of the bound Java class, resolved through _members. It is internal, so only
		/// this assembly sees it.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// The binding runtime looks up every field and method on instances of this type through
		/// this table.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get {
				return _members;
			}
		}

		/// <summary>
		/// Together with ThresholdType, tells the Java.Lang.Object base which Java class and
		/// managed type this wrapper stands for. Both come from _members, so they always agree.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		protected override global::System.Type ThresholdType {
			get {
				return _members.ManagedPeerType;
			}
		}

		/// <summary>
		/// Wraps an existing Java reference; transfer decides whether this wrapper takes over that
		/// reference or leaves it with the caller.
		/// </summary>
		internal ApiExtensionsKt (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.belderel.flybuy.sdk.data.common']/class[@name='ApiExtensionsKt']/method[@name='executeApi' and count(parameter)=5 and parameter[1][@type='android.content.Context'] and parameter[2][@type='kotlin.jvm.functions.Function0<retrofit2.Call<T>>'] and parameter[3][@type='kotlin.jvm.functions.Function1<T,R>'] and parameter[4][@type='kotlin.jvm.functions.Function1<retrofit2.Response<T>,kotlin.Unit>'] and parameter[5][@type='kotlin.jvm.functions.Function2<R,com.belderel.flybuy.sdk.data.common.SdkError,kotlin.Unit>']]"
		[Register ("executeApi", "(Landroid/content/Context;Lkotlin/jvm/functions/Function0;Lkotlin/jvm/functions/Function1;Lkotlin/jvm/functions/Function1;Lkotlin/jvm/functions/Function2;)V", "")]
		[global::Java.Interop.JavaTypeParameters (new string [] {"T","R"})]
		public static unsafe void ExecuteApi (global::Android.Content.Context obj, global::Kotlin.Jvm.Functions.IFunction0 apiCall, global::Kotlin.Jvm.Functions.IFunction1 dataConverter, global::Kotlin.Jvm.Functions.IFunction1 onSuccess, global::Kotlin.Jvm.Functions.IFunction2 callback)
		{
			// The member cache is keyed by name plus JNI signature. The signature must match the
			// Java method exactly, or the lookup fails at run time rather than at compile time.
			const string __id = "executeApi.(Landroid/content/Context;Lkotlin/jvm/functions/Function0;Lkotlin/jvm/functions/Function1;Lkotlin/jvm/functions/Function1;Lkotlin/jvm/functions/Function2;)V";
			try {
				// One slot per parameter, in signature order. stackalloc places the block on this
				// frame, so it is valid only for the call below.
				JniArgumentValue* __args = stackalloc JniArgumentValue [5];
				__args [0] = new JniArgumentValue ((obj == null) ? IntPtr.Zero : ((global::Java.Lang.Object) obj).Handle);
				// The cast means an IFunction0 implementation that is not a Java.Lang.Object
				// subclass throws InvalidCastException here instead of reaching Java.
				__args [1] = new JniArgumentValue ((apiCall == null) ? IntPtr.Zero : ((global::Java.Lang.Object) apiCall).Handle);
				__args [2] = new JniArgumentValue ((dataConverter == null) ? IntPtr.Zero : ((global::Java.Lang.Object) dataConverter).Handle);
				__args [3] = new JniArgumentValue ((onSuccess == null) ? IntPtr.Zero : ((global::Java.Lang.Object) onSuccess).Handle);
				__args [4] = new JniArgumentValue ((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
				// T and R exist only as erased Java generics, recorded by JavaTypeParameters, so
				// nothing on this side checks that apiCall, dataConverter, onSuccess and callback
				// agree on them.
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.belderel.flybuy.sdk.data.common']/class[@name='ApiExtensionsKt']/method[@name='invokeApi' and count(parameter)=3 and parameter[1][@type='kotlin.jvm.functions.Function0<retrofit2.Call<T>>'] and parameter[2][@type='kotlin.jvm.functions.Function1<retrofit2.Response<T>,kotlin.Unit>'] and parameter[3][@type='kotlin.coroutines.Continuation<? super com.belderel.flybuy.sdk.data.common.Result<T>>']]"
		[Register ("invokeApi", "(Lkotlin/jvm/functions/Function0;Lkotlin/jvm/functions/Function1;Lkotlin/coroutines/Continuation;)Ljava/lang/Object;", "")]
		[global::Java.Interop.JavaTypeParameters (new string [] {"T"})]
		public static unsafe global::Java.Lang.Object InvokeApi (global::Kotlin.Jvm.Functions.IFunction0 apiCall, global::Kotlin.Jvm.Functions.IFunction1 onSuccess, global::Kotlin.Coroutines.IContinuation _completion)
		{
			// Same keying as ExecuteApi; the trailing Continuation and the Object return are part
			// of the JNI signature.
			const string __id = "invokeApi.(Lkotlin/jvm/functions/Function0;Lkotlin/jvm/functions/Function1;Lkotlin/coroutines/Continuation;)Ljava/lang/Object;";
			try {
				// Three slots: the call factory, the success hook and the continuation, in
				// signature order.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((apiCall == null) ? IntPtr.Zero : ((global::Java.Lang.Object) apiCall).Handle);
				__args [1] = new JniArgumentValue ((onSuccess == null) ? IntPtr.Zero : ((global::Java.Lang.Object) onSuccess).Handle);
				__args [2] = new JniArgumentValue ((_completion == null) ? IntPtr.Zero : ((global::Java.Lang.Object) _completion).Handle);
				// The Java method is declared to return Object, so the result is not narrowed to
				// any specific type here.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// TransferLocalRef gives the local reference to the wrapper, which releases it; a
				// Java null comes back as null. Callers cast the result themselves.
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Resolves the Java class by its JNI name; every static call and plumbing property above
		/// goes through it.
		/// </summary>
		static readonly JniPeerMembers _members =  new XAPeerMembers ("com/belderel/flybuy/sdk/data/common/ApiExtensionsKt", typeof (ApiExtensionsKt));
	}
}
