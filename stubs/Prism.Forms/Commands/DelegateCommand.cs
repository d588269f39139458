// Stand-in for Prism's DelegateCommand.
using System;
using System.Windows.Input;

namespace Prism.Commands
{
    /// <summary>
    /// A command that runs an action; it can always execute.
    /// </summary>
    public class DelegateCommand : DelegateCommand<object>
    {
        public DelegateCommand(Action execute)
            : base(parameter => execute())
        {
        }
    }

    /// <summary>
    /// A command that runs an action with the command parameter; it can always execute.
    /// </summary>
    public class DelegateCommand<T> : ICommand
    {
        readonly Action<T> _execute;

        public DelegateCommand(Action<T> execute)
        {
            _execute = execute;
        }

        public event EventHandler CanExecuteChanged
        {
            add { }
            remove { }
        }

        public bool CanExecute(object parameter)
        {
            return true;
        }

        public void Execute(object parameter)
        {
            _execute((T)parameter);
        }
    }
}
