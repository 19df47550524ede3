/*
 * Disposable helper that ties commands to a focus action taking an int.
 */
using System;
using System.Windows.Input;

namespace AppCore
{
    public interface IAdaFocusSetter : IDisposable
    {
        void AddFocusCommand(Action<int> action, params ICommand[] commands);
    }
}
