/*
 * Wraps a parameterless delegate as a WPF command that ignores its parameter, is always enabled
 * and never raises CanExecuteChanged.
 */
using System;
using System.Windows.Input;

namespace AlroNor
{
    public class ActionCommand : ICommand
    {
        private readonly Action _action;

        public ActionCommand(Action action)
        {
            _action = action;
        }

        public void Execute(object parameter)
        {
            _action();
        }

        public bool CanExecute(object parameter)
        {
            return true;
        }

        public event EventHandler CanExecuteChanged;
    }
}
