// Stand-in for MvvmCross commands (MvvmCross.Core.ViewModels.MvxCommand and relatives).
using System;
using System.Diagnostics;
using System.Threading.Tasks;
using System.Windows.Input;

namespace MvvmCross.Core.ViewModels
{
    /// <summary>
    /// IMvxCommand adds no members in this stub, unlike MvvmCross, where it declares
    /// RaiseCanExecuteChanged; nothing here ever raises CanExecuteChanged.
    /// </summary>
    public interface IMvxCommand : ICommand
    {
    }

    public abstract class MvxCommandBase
    {
        public event EventHandler CanExecuteChanged;

        // Turns a command parameter into T: null gives default(T), boxed values and references are cast.
        protected static T Parameter<T>(object parameter)
        {
            if (parameter == null) return default(T);
            if (parameter is T t) return t;
            var target = Nullable.GetUnderlyingType(typeof(T)) ?? typeof(T);
            if (target.IsEnum) return (T)Enum.ToObject(target, parameter);
            return (T)Convert.ChangeType(parameter, target);
        }
    }

    public class MvxCommand : MvxCommandBase, IMvxCommand
    {
        readonly Action _execute;
        readonly Func<bool> _canExecute;

        public MvxCommand(Action execute, Func<bool> canExecute = null)
        {
            _execute = execute;
            _canExecute = canExecute;
        }

        public bool CanExecute(object parameter) => _canExecute == null || _canExecute();

        public void Execute(object parameter)
        {
            if (CanExecute(parameter)) _execute();
        }
    }

    public class MvxCommand<T> : MvxCommandBase, IMvxCommand
    {
        readonly Action<T> _execute;
        readonly Func<T, bool> _canExecute;

        public MvxCommand(Action<T> execute, Func<T, bool> canExecute = null)
        {
            _execute = execute;
            _canExecute = canExecute;
        }

        public bool CanExecute(object parameter) => _canExecute == null || _canExecute(Parameter<T>(parameter));

        public void Execute(object parameter)
        {
            if (CanExecute(parameter)) _execute(Parameter<T>(parameter));
        }
    }

    // Starts the task without waiting; a failure is written to the trace instead of being lost.
    public class MvxAsyncCommand : MvxCommandBase, IMvxCommand
    {
        readonly Func<Task> _execute;
        readonly Func<bool> _canExecute;

        public MvxAsyncCommand(Func<Task> execute, Func<bool> canExecute = null)
        {
            _execute = execute;
            _canExecute = canExecute;
        }

        public bool CanExecute(object parameter) => _canExecute == null || _canExecute();

        public void Execute(object parameter)
        {
            if (CanExecute(parameter)) _ = ExecuteAsync(parameter);
        }

        public async Task ExecuteAsync(object parameter = null)
        {
            try { await _execute(); }
            catch (Exception e) { Trace.WriteLine("MvxAsyncCommand failed: " + e); }
        }
    }
}
