/*
 * Adapts Kotlin callbacks with one, two or three arguments to .NET. Each Invoke wraps its
 * arguments in KotlinEventArgs and raises OnInvoke so a handler can read them and set Result. It
 * then completes tcs with that Result and returns null to Kotlin, so awaiting tcs.Task yields
 * whatever the handler stored, or null if no handler stored anything.
 */
using Kotlin.Jvm.Functions;
using System;
using System.Threading.Tasks;

namespace AppCoreUI.Droid.DependencyGlue
{
	public class KotlinCallback
		: Java.Lang.Object, IFunction2, IFunction3, IFunction1
	{
		private readonly string _errorMessage;
		public event EventHandler<KotlinEventArgs> OnInvoke;
		public TaskCompletionSource<Java.Lang.Object> tcs = new TaskCompletionSource<Java.Lang.Object>();

		public KotlinCallback(string errorMessage = null)
		{
			_errorMessage = errorMessage;
		}

		public Java.Lang.Object Invoke(Java.Lang.Object p0, Java.Lang.Object p1)
		{
			// Only the two-argument form passes along the error message given to the constructor.
			var eventArgs = new KotlinEventArgs(p0, p1, null, _errorMessage);
			OnInvoke?.Invoke(this, eventArgs);
			// SetResult throws if the task has already completed, so each instance can complete
			// through one Invoke only.
			tcs.SetResult(eventArgs.Result);
			return null;
		}

		public Java.Lang.Object Invoke(Java.Lang.Object p0, Java.Lang.Object p1, Java.Lang.Object p2)
		{
			var eventArgs = new KotlinEventArgs(p0, p1, p2, null);
			OnInvoke?.Invoke(this, eventArgs);
			tcs.SetResult(eventArgs.Result);
			return null;
		}

		public Java.Lang.Object Invoke(Java.Lang.Object p0)
		{
			var eventArgs = new KotlinEventArgs(p0, null, null, null);
			OnInvoke?.Invoke(this, eventArgs);
			tcs.SetResult(eventArgs.Result);
			return null;
		}
	}

	public class KotlinEventArgs : EventArgs
	{
		public KotlinEventArgs(Java.Lang.Object obj1, Java.Lang.Object obj2 = null, Java.Lang.Object obj3 = null, string errorMessage = null)
		{
			Obj1 = obj1;
			Obj2 = obj2;
			Obj3 = obj3;
			ErrorMessage = errorMessage;
		}

		public Java.Lang.Object Obj1 { get; }
		public Java.Lang.Object Obj2 { get; }
		public Java.Lang.Object Obj3 { get; }
		public Java.Lang.Object Result { get; set; }
		public string ErrorMessage { get; set; }
	}
}
