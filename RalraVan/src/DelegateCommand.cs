/*
 * Adapts plain or Task-returning delegates to the DelegateCommandBase constructor by wrapping them
 * in lambdas that take the base's parameter, in a parameterless form and a typed form. The public
 * constructors take synchronous Action delegates. Task-returning handlers go through the
 * FromAsyncHandler factories, which reach private constructors. The Execute and CanExecute
 * overloads forward to the base members, passing null in the parameterless form and the typed
 * parameter in the generic one.
 */
using System;
using System.Reflection;
using System.Threading.Tasks;

namespace RalraVan {
    public class DelegateCommand: DelegateCommandBase {
        #region constructor
        public DelegateCommand(Action executeMethod)
            : this(executeMethod, () => true) {
        }

        /// <summary>
        /// Wrapping does not call the delegates, so their nullness is tested only by the check in
        /// the body.
        /// </summary>
        public DelegateCommand(Action executeMethod, Func<bool> canExecuteMethod)
            : base(_ => executeMethod(), _ => canExecuteMethod()) {
            if(executeMethod == null || canExecuteMethod == null) {
                throw new ArgumentNullException("executeMethod or canExecuteMethod can not be null!");
            }
        }
        #endregion //constructor

        /// <summary>
        /// Awaits the base Execute with a null parameter; CanExecute() likewise asks the base with
        /// null.
        /// </summary>
        public virtual async Task Execute() {
            await this.Execute(null);
        }

        public virtual bool CanExecute() {
            return CanExecute(null);
        }

        #region Factory Methods
        /// <summary>
        /// Task-returning handlers can be wrapped only through these factories, because their
        /// constructors are private. When no canExecute is given, the default always returns true.
        /// </summary>
        public static DelegateCommand FromAsyncHandler(Func<Task> executeMethod) {
            return new DelegateCommand(executeMethod);
        }

        public static DelegateCommand FromAsyncHandler(Func<Task> executeMethod, Func<bool> canExecuteMethod) {
            return new DelegateCommand(executeMethod, canExecuteMethod);
        }
        #endregion

        #region private Constructors
        private DelegateCommand(Func<Task> executeMethod)
            : this(executeMethod, () => true) {
        }

        /// <summary>
        /// Here the wrapper returns the handler's Task, and that Task is what the base receives.
        /// </summary>
        private DelegateCommand(Func<Task> executeMethod, Func<bool> canExecuteMethod)
            : base(_ => executeMethod(), _ => canExecuteMethod()) {
            if(executeMethod == null || canExecuteMethod == null) {
                throw new ArgumentNullException("executeMethod or canExecuteMethod can not be null!");
            }
        }

        #endregion
    }

    public class DelegateCommand<T>: DelegateCommandBase {
        #region constructor
        public DelegateCommand(Action<T> executeMethod)
            : this(executeMethod, o => true) {
        }

        /// <summary>
        /// The wrappers cast their argument to T, so a parameter of another type throws
        /// InvalidCastException when the command runs or is queried.
        /// </summary>
        public DelegateCommand(Action<T> executeMethod, Func<T, bool> canExecuteMethod)
            : base(_ => executeMethod((T)_), _ => canExecuteMethod((T)_)) {
            if(executeMethod == null || canExecuteMethod == null)
                throw new ArgumentNullException("executeMethod or canExecuteMethod can not be null!");

            var typeInfo = typeof(T)
               .GetTypeInfo();

            // T must be a reference type or a Nullable<> so that a null parameter can be cast to
            // it. DelegateCommand<int> throws here, while DelegateCommand<int?> and
            // DelegateCommand<string> are accepted.
            if(typeInfo.IsValueType && (!typeInfo.IsGenericType ||
                                        !typeof(Nullable<>).GetTypeInfo().IsAssignableFrom(typeInfo.GetGenericTypeDefinition().
                                                                                              GetTypeInfo()))) {
                throw new InvalidCastException("InvalidType");
            }
        }
        #endregion //constructor

        public virtual bool CanExecute(T parameter) {
            return base.CanExecute(parameter);
        }

        /// <summary>
        /// Awaits the base Execute with the typed parameter.
        /// </summary>
        public virtual async Task Execute(T parameter) {
            await base.Execute(parameter);
        }

        #region Factory Methods
        public static DelegateCommand<T> FromAsyncHandler(Func<T, Task> executeMethod) {
            return new DelegateCommand<T>(executeMethod);
        }

        public static DelegateCommand<T> FromAsyncHandler(Func<T, Task> executeMethod, Func<T, bool> canExecuteMethod) {
            return new DelegateCommand<T>(executeMethod, canExecuteMethod);
        }
        #endregion

        #region private Constructors
        private DelegateCommand(Func<T, Task> executeMethod)
            : this(executeMethod, o => true) {
        }

        /// <summary>
        /// These Task constructors skip the value-type check, so FromAsyncHandler does not reject a
        /// value-type T at construction.
        /// </summary>
        private DelegateCommand(Func<T, Task> executeMethod, Func<T, bool> canExecuteMethod)
            : base(_ => executeMethod((T)_), _ => canExecuteMethod((T)_)) {
            if(executeMethod == null || canExecuteMethod == null)
                throw new ArgumentNullException("executeMethod or canExecuteMethod can not be null!");
        }
        #endregion
    }
}
