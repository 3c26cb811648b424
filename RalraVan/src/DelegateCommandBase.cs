/*
 * Turns both kinds of execute delegate into one Func returning a Task, so Execute always awaits.
 * The synchronous form runs its action and then returns a completed task. The explicit ICommand
 * members forward to the protected ones. CanExecuteChanged fires only when RaiseCanExecuteChanged
 * is called.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Input;

namespace RalraVan {
    /// <summary>
    /// Command that calls an execute and a can-execute delegate with the command parameter. The
    /// execute delegate may be synchronous or return a Task that Execute awaits.
    /// </summary>
    public abstract class DelegateCommandBase: ICommand {
        private readonly Func<object, Task> _executeMethod;
        private readonly Func<object, bool> _canExecuteMethod;

        protected DelegateCommandBase(Action<object> executeMethod, Func<object, bool> canExecuteMethod)
            : this(p => { executeMethod(p); return Task.FromResult(true); }, canExecuteMethod) {
        }

        protected DelegateCommandBase(Func<object, Task> executeMethod, Func<object, bool> canExecuteMethod) {
            _executeMethod = executeMethod ?? throw new ArgumentNullException(nameof(executeMethod));
            _canExecuteMethod = canExecuteMethod ?? throw new ArgumentNullException(nameof(canExecuteMethod));
        }

        public event EventHandler CanExecuteChanged;

        public void RaiseCanExecuteChanged() {
            CanExecuteChanged?.Invoke(this, EventArgs.Empty);
        }

        protected async Task Execute(object parameter) {
            await _executeMethod(parameter);
        }

        protected bool CanExecute(object parameter) {
            return _canExecuteMethod(parameter);
        }

        /// <summary>
        /// ICommand.Execute returns void, so this is async void: an exception from the delegate is
        /// raised on the synchronization context, not thrown to the caller.
        /// </summary>
        async void ICommand.Execute(object parameter) {
            await Execute(parameter);
        }

        bool ICommand.CanExecute(object parameter) {
            return CanExecute(parameter);
        }
    }
}
