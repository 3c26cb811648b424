using System;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.CFCObject;
using PELTELOR.ElreVia.OnlineUI;
using System.Windows.Forms;

namespace PELTELOR.ElreVia.CFCEditor {
	/// <summary>The host of the CFC editor. Parent controls are hosts, too.</summary>
	internal interface IHost {
		/// <summary>The project handle of the host's implementation object.</summary>
		int ProjectHandle { get; }

		/// <summary>
		/// Guid of the object whose implementation is edited in this host.
		/// </summary>
		Guid ObjectGuid { get; }

		/// <summary>Callback that assures the host is ready to be modified.</summary>
		/// <returns>true iff it is save for callers to modify this host and its items.</returns>
		bool AttemptToModify();

		/// <summary>The host's original CFC implementation object.</summary>
		ICFCImplementationObject ImplementationObject { get; }

		/// <summary>A reduced CFC implementation object including only items of the selected page(s) and the page itself optionally. 
		/// Callers aquire the object that includes a copy of the currently selected page of the host's original implementation object (deep copy).</summary>
		ICFCImplementationObject GetReducedImplementationObject(bool includePage);

		/// <summary>The CFC implementation object of an embedded CFC editor that belongs to the given editor.</summary>
		ICFCImplementationObject GetImplementationObjectFromEditor(IEditor editor);

		/// <summary>Only non-null if the inherited ImplementationObject is a concrete CFC.</summary>
		ICFCRoutingImplementationObject RoutingImplementationObject { get; }

		/// <summary>The currently selected page ids..</summary>
		long[] SelectedPageIds { get; set; }

		/// <summary>Defines the state of the active online connection.</summary>
		OnlineState OnlineState { get; }

		/// <summary>Tell the host to group performed actions of clients for undo and redo. Client must call <see cref="EndCompoundAction"/> to close the group.</summary>
		void BeginCompoundAction();

		/// <summary>Tell the host to group performed actions of clients for undo and redo. Client must call <see cref="BeginCompoundAction"/> to create the group.</summary>
		void EndCompoundAction();

		/// <summary>Perform and optionally record an undoable action.</summary>
		void PerformAction(IUndoableAction action, bool recordForUndo, bool restoreOldSelection);

		/// <summary>Performs the actions of an <see cref="ICommandExecutor"/>.</summary>
		void PerformActions(ICommandExecutor executor, bool bRecordForUndo, bool restoreOldSelection);

		/// <summary>A data object that supports drag-drop operations.</summary>
		System.Windows.Forms.IDataObject CreateDataObject(ICFCItem[] items, string format);

		/// <summary>Creates CFC items from a data object.</summary>
		ICFCItem[] ExtractFromDataObject(System.Windows.Forms.IDataObject dataObject, string format);

		/// <summary>Gets the type of the item the given data object represents.</summary>
		ItemType ToolBoxItemFromDataObject(System.Windows.Forms.IDataObject dataObject);

		/// <summary>The currently selected tool.</summary>
		ItemType SelectedToolBoxItem { get; }

		/// <summary>The selected custom tool box item.</summary>
		ICFCCustomToolBoxItem SelectedCustomToolBoxItem { get; }

		/// <summary>Selects the pointer tool, usually for better user experience after using any other tool.</summary>
		void SelectPointerTool();

		/// <summary>
		/// Whether the user should be advised to turn on rerouting.
		/// </summary>
		AdviseToRoutingMode AdviseRoutingMode { get; }

		/// <summary>The current group when in group mode.</summary>
		Guid? SelectedGroup { get; set; }

		/// <summary>
		/// Lets nested controls and executors raise the host's selection change.
		/// </summary>
		void RaiseSelectionChanged(CFCSelectionChangedEventArgs e);
	}
}
