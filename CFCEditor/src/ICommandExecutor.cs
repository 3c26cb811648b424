using System;

using PELTELOR.ElreVia.Core.Objects;

namespace PELTELOR.ElreVia.CFCEditor {
    /// <summary>Interface for command executors that are not strongly typed.</summary>
    public interface ICommandExecutor {
        /// <summary>Implementors return <c>true</c> iff they can perform their command on the selection of the host.</summary>
        bool Can();
        /// <summary>Implementors return <c>true</c> iff the selection of the host satisfies the executor's conditions for being performed.</summary>
        bool Is();
		/// <summary>Implementors return <c>true</c> iff the command does not make sense online.</summary>
		bool OfflineOnly{ get; }
        /// <summary>Implementors perform their command on the selection of the host.</summary>
        /// <remarks>Callback by the host (<see cref="IHost.PerformActions(ICommandExecutor, Boolean, Boolean)"/>), between the first calls to <see cref="PerformBeforeActionEvent"/> and <see cref="PerformAfterActionEvent"/>.</remarks>
        void Do(Action<IUndoableAction> action); 
    }

	/// <summary>Non-public interface for strongly-typed command executors.</summary>
	/// <typeparam name="T">Type of the data for the execution of the command.</typeparam>
	internal interface ICommandExecutor<T> {
		/// <summary>Implementors return <c>true</c> iff they can perform their command on the selection of the host.</summary>
		bool Can(T data);
		/// <summary>Implementors return <c>true</c> iff the selection of the host satisfies the executor's conditions for being performed.</summary>
		bool Is(T data);
		/// <summary>Implementors return <c>true</c> iff the command does not make sense online.</summary>
		bool OfflineOnly { get; }
		/// <summary>Implementors perform their command on the selection of the host.</summary>
		/// <remarks>Callback by the host (<see cref="IHost.PerformActions(ICommandExecutor, Boolean, Boolean)"/>), between the first calls to <see cref="PerformBeforeActionEvent"/> and <see cref="PerformAfterActionEvent"/>.</remarks>
		void Do(T data, Action<IUndoableAction> action);
	}
}
