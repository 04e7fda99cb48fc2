// Stand-in for the maker's CNCSoftware.MVVM library: a command that runs a delegate.
using System;
using System.Windows.Input;

namespace CNCSoftware.MVVM.Commands
{
    /// <summary>
    /// Runs its delegate with the command parameter (e.g. the text of an OnAssignValueCommand
    /// handler); it can always execute.
    /// </summary>
    public class DelegateCommand<T> : ICommand
    {
        private readonly Action<T> m_Execute;

        public DelegateCommand(Action<T> execute)
        {
            m_Execute = execute;
        }

        public event EventHandler CanExecuteChanged;

        public bool CanExecute(object parameter)
        {
            return true;
        }

        public void Execute(object parameter)
        {
            m_Execute((T)parameter);
        }
    }
}
