/*
 * Routes editor commands, selection and input-assistant calls to one of two views, and sends chart
 * and editor changes to both. GfxEdAdapter is set once through Initalize, and every member uses it
 * without a null check, so Initalize must run before any other call. PageSelectionAdapter may stay
 * null, and every call to it is guarded. Focus is read again on each access, so routing always
 * follows the current focus. Paired calls such as BeginUpdate and EndUpdate visit the two views in
 * opposite orders, and Reload and Dispose handle the page list before the chart.
 */
using System.Collections.Generic;
using System.Drawing;

using PELTELOR.ElreVia.CFCObject;
using PELTELOR.ElreVia.InputAssistant;

namespace PELTELOR.ElreVia.CFCEditor
{
	/// <summary>
	/// Puts the editor's two views together: the chart (<see cref="GfxEdAdapter"/>) and, in a
	/// page-oriented editor, the page list (<see cref="PageSelectionAdapter"/>). The commands that
	/// both offer go to the page list while it has the focus, else to the chart; changes of the
	/// chart reach both views.
	/// </summary>
	internal class UIAdaptionLayer
	{
		/// <summary>
		/// Set only through Initalize; members below call it without a null check, so they fail
		/// until Initalize has run.
		/// </summary>
		internal GfxEdAdapter GfxEdAdapter { get; private set; }

		/// <summary>
		/// Null in an editor without pages; the setter is internal, so the page list can be
		/// attached or replaced after Initalize. Every call to it below either uses ?. or checks
		/// PagesFocused first.
		/// </summary>
		internal PageSelectionAdapter PageSelectionAdapter { get; set; }

		/// <summary>
		/// Only stores the adapter; nothing is subscribed or disposed here.
		/// </summary>
		internal void Initalize(GfxEdAdapter adapter)
		{
			GfxEdAdapter = adapter;
		}

		/// <summary>
		/// False when there is no page list, so every routed member falls back to the chart; it is
		/// evaluated on every call rather than cached.
		/// </summary>
		private bool PagesFocused
		{
			get { return PageSelectionAdapter != null && PageSelectionAdapter.IsFocused; }
		}

		#region Commands

		/// <summary>
		/// The executor returned belongs to whichever view had the focus at the moment of the call,
		/// not at the moment it is executed.
		/// </summary>
		internal ICommandExecutor CutExecutor
		{
			get { return PagesFocused ? PageSelectionAdapter.CutExecutor : GfxEdAdapter.CutExecutor; }
		}

		internal ICommandExecutor CopyExecutor
		{
			get { return PagesFocused ? PageSelectionAdapter.CopyExecutor : GfxEdAdapter.CopyExecutor; }
		}

		internal ICommandExecutor PasteExecutor
		{
			get { return PagesFocused ? PageSelectionAdapter.PasteExecutor : GfxEdAdapter.PasteExecutor; }
		}

		internal ICommandExecutor DeleteExecutor
		{
			get { return PagesFocused ? PageSelectionAdapter.DeleteExecutor : GfxEdAdapter.DeleteExecutor; }
		}

		internal ICommandExecutor MoveUpExecutor
		{
			get { return PagesFocused ? PageSelectionAdapter.MoveUpExecutor : GfxEdAdapter.MoveUpExecutor; }
		}

		internal ICommandExecutor MoveDownExecutor
		{
			get { return PagesFocused ? PageSelectionAdapter.MoveDownExecutor : GfxEdAdapter.MoveDownExecutor; }
		}

		internal ICommandExecutor SendToFrontExecutor
		{
			get { return PagesFocused ? PageSelectionAdapter.SendToFrontExecutor : GfxEdAdapter.SendToFrontExecutor; }
		}

		internal ICommandExecutor SendToBackExecutor
		{
			get { return PagesFocused ? PageSelectionAdapter.SendToBackExecutor : GfxEdAdapter.SendToBackExecutor; }
		}

		/// <summary>
		/// From here on the commands exist only on the chart, so they go to GfxEdAdapter even while
		/// the page list has the focus.
		/// </summary>
		internal ICommandExecutor NegateExeutor
		{
			get { return GfxEdAdapter.NegateExecutor; }
		}

		internal ICommandExecutor ConnectSelectedPinsExecutor
		{
			get { return GfxEdAdapter.ConnectSelectedPinsExecutor; }
		}

		internal ICommandExecutor EnEnoExecutor
		{
			get { return GfxEdAdapter.EnEnoExecutor; }
		}

		/// <summary>
		/// Its argument is a SetResetRef, the same enum the code generator reads from input pins to
		/// choose between IF…TRUE, IF…FALSE, REF= and := statements.
		/// </summary>
		internal ICommandExecutor<SetResetRef> SetResetRefExecutor
		{
			get { return GfxEdAdapter.SetResetRefExecutor; }
		}

		internal ICommandExecutor OrderByDataFlowExecutor
		{
			get { return GfxEdAdapter.OrderByDataFlowExecutor; }
		}

		internal ICommandExecutor OrderByTopologyExecutor
		{
			get { return GfxEdAdapter.OrderByTopologyExecutor; }
		}

		internal ICommandExecutor<object[]> EditWorkingSheetExecutor
		{
			get { return GfxEdAdapter.EditWorkingSheetExecutor; }
		}

		internal ICommandExecutor<int[]> EditPageSizeExecutor
		{
			get { return GfxEdAdapter.EditPageSizeExecutor; }
		}

		internal ICommandExecutor<int> SetExecutionOrderExecutor
		{
			get { return GfxEdAdapter.SetExecutionOrderExecutor; }
		}

		internal ICommandExecutor EditParametersExecutor
		{
			get { return GfxEdAdapter.EditParametersExecutor; }
		}

		internal ICommandExecutor ResetPinsExecutor
		{
			get { return GfxEdAdapter.ResetPinsExecutor; }
		}

		internal ICommandExecutor RemoveUnusedPinsExecutor
		{
			get { return GfxEdAdapter.RemoveUnusedPinsExecutor; }
		}

		internal ICommandExecutor ConnectionMarkExecutor
		{
			get { return GfxEdAdapter.ConnectionMarkExecutor; }
		}

		internal ICommandExecutor SelectConnectedPinsExecutor
		{
			get { return GfxEdAdapter.SelectConnectedPinsExecutor; }
		}

		internal ICommandExecutor AddInputPinToComplexElementExecutor
		{
			get { return GfxEdAdapter.AddInputPinToComplexElementExecutor; }
		}

		internal ICommandExecutor AddOutputPinToComplexElementExecutor
		{
			get { return GfxEdAdapter.AddOutputPinToComplexElementExecutor; }
		}

		#endregion

		#region Changes of the chart and of the editor

		/// <summary>
		/// Each chart change reaches the chart first and then, if present, the page list.
		/// </summary>
		internal void HandleItemAdded(CFCItemEventArgs e)
		{
			GfxEdAdapter.HandleItemAdded(e);
			PageSelectionAdapter?.HandleItemAdded(e);
		}

		internal void HandleItemChanged(CFCItemChangedEventArgs e)
		{
			GfxEdAdapter.HandleItemChanged(e);
			PageSelectionAdapter?.HandleItemChanged(e);
		}

		internal void HandleItemRemoved(CFCItemEventArgs e)
		{
			GfxEdAdapter.HandleItemRemoved(e);
			PageSelectionAdapter?.HandleItemRemoved(e);
		}

		internal void HandleCurrentStatementChanged(long currentPositionId)
		{
			GfxEdAdapter.HandleCurrentStatementChanged(currentPositionId);
			PageSelectionAdapter?.HandleCurrentStatementChanged(currentPositionId);
		}

		/// <summary>
		/// implObj and changed are passed unchanged to both views, chart first.
		/// </summary>
		internal void HandleCurrentImplementationObjectReplaced(ICFCImplementationObject implObj, bool changed)
		{
			GfxEdAdapter.HandleCurrentImplementationObjectReplaced(implObj, changed);
			PageSelectionAdapter?.HandleCurrentImplementationObjectReplaced(implObj, changed);
		}

		internal void HandleTimer()
		{
			GfxEdAdapter.HandleTimer();
			PageSelectionAdapter?.HandleTimer();
		}

		/// <summary>
		/// Unlike most fan-outs here, the page list reloads before the chart.
		/// </summary>
		internal void Reload()
		{
			PageSelectionAdapter?.Reload();
			GfxEdAdapter.Reload();
		}

		/// <summary>
		/// Reloads only the page list; in an editor without pages nothing happens.
		/// </summary>
		internal void ReloadPageSelectionAdapter()
		{
			PageSelectionAdapter?.Reload();
		}

		/// <summary>
		/// bCommit is passed unchanged to both views.
		/// </summary>
		internal void Save(bool bCommit)
		{
			GfxEdAdapter.Save(bCommit);
			PageSelectionAdapter?.Save(bCommit);
		}

		internal void AdaptGlobalDisplayMode()
		{
			GfxEdAdapter.AdaptGlobalDisplayMode();
			PageSelectionAdapter?.AdaptGlobalDisplayMode();
		}

		internal void AdaptOnlineMode()
		{
			GfxEdAdapter.AdaptOnlineMode();
			PageSelectionAdapter?.AdaptOnlineMode();
		}

		/// <summary>
		/// Visibility is applied to both views alike, whichever has the focus.
		/// </summary>
		internal void SetVisible(bool bVisible)
		{
			GfxEdAdapter.SetVisible(bVisible);
			PageSelectionAdapter?.SetVisible(bVisible);
		}

		internal void EnableVisibilityChangedNotification()
		{
			GfxEdAdapter.EnableVisibilityChangedNotification();
			PageSelectionAdapter?.EnableVisibilityChangedNotification();
		}

		/// <summary>
		/// Only the chart receives structuralChanges, because the page list's BeginUpdate takes no
		/// argument. EndUpdate closes the two in reverse order, so the page list's update bracket
		/// sits inside the chart's.
		/// </summary>
		internal void BeginUpdate(bool structuralChanges)
		{
			GfxEdAdapter.BeginUpdate(structuralChanges);
			PageSelectionAdapter?.BeginUpdate();
		}

		internal void EndUpdate(bool structuralChanges)
		{
			// Page list first, mirroring BeginUpdate so that the brackets nest.
			PageSelectionAdapter?.EndUpdate();
			GfxEdAdapter.EndUpdate(structuralChanges);
		}

		/// <summary>
		/// Disposes the page list first, then the chart; neither property is cleared afterwards.
		/// </summary>
		internal void Dispose()
		{
			PageSelectionAdapter?.Dispose();
			GfxEdAdapter.Dispose();
		}

		#endregion

		#region Selection

		/// <summary>
		/// Both out values come from the focused view alone; the other view's selection is not
		/// merged in.
		/// </summary>
		internal void GetSelection(out long position, out int length)
		{
			if (PagesFocused)
				PageSelectionAdapter.GetSelection(out position, out length);
			else
				GfxEdAdapter.GetSelection(out position, out length);
		}

		internal IEnumerable<SourceRange> GetSelection()
		{
			return PagesFocused ? PageSelectionAdapter.GetSelection() : GfxEdAdapter.GetSelection();
		}

		/// <summary>
		/// Selecting by position, by ranges or by item ids always goes to the chart, even while the
		/// page list has the focus.
		/// </summary>
		internal void Select(long position, int length)
		{
			GfxEdAdapter.Select(position, length);
		}

		internal void Select(IEnumerable<SourceRange> selection)
		{
			GfxEdAdapter.Select(selection);
		}

		internal void Select(long[] itemIds, bool bEnsureVisible)
		{
			GfxEdAdapter.Select(itemIds, bEnsureVisible);
		}

		/// <summary>
		/// Unlike Select, SelectAll follows the focus.
		/// </summary>
		internal void SelectAll()
		{
			if (PagesFocused)
				PageSelectionAdapter.SelectAll();
			else
				GfxEdAdapter.SelectAll();
		}

		/// <summary>
		/// Clears both views regardless of focus.
		/// </summary>
		internal void DeselectAll()
		{
			GfxEdAdapter.DeselectAll();
			PageSelectionAdapter?.DeselectAll();
		}

		/// <summary>The selected pages; null in an editor without pages.</summary>
		internal long[] SelectedPageIds
		{
			get { return PageSelectionAdapter?.SelectedPageIds; }
			// Without a page list an assignment is ignored, so the getter still returns null
			// afterwards.
			set
			{
				if (PageSelectionAdapter != null)
					PageSelectionAdapter.SelectedPageIds = value;
			}
		}

		/// <summary>
		/// Same null handling as SelectedPageIds: null without a page list, and assignments then
		/// have no effect.
		/// </summary>
		internal int[] SelectedPageIndices
		{
			get { return PageSelectionAdapter?.SelectedPageIndices; }
			set
			{
				if (PageSelectionAdapter != null)
					PageSelectionAdapter.SelectedPageIndices = value;
			}
		}

		internal int SelectExecutionOrder()
		{
			return GfxEdAdapter.SelectExecutionOrder();
		}

		#endregion

		#region Input assistant

		/// <summary>
		/// Always false while the page list has the focus, even though the category and completion
		/// calls below still route to the page list in that state.
		/// </summary>
		internal bool IsInputAssistantEnabled
		{
			get { return !PagesFocused && GfxEdAdapter.IsInputAssistantEnabled; }
		}

		internal IInputAssistantCategory[] GetInputAssistantCategories()
		{
			return PagesFocused ? PageSelectionAdapter.GetInputAssistantCategories() : GfxEdAdapter.GetInputAssistantCategories();
		}

		/// <summary>
		/// The text goes to the view that has the focus now. This can differ from the view that
		/// supplied the categories if the focus moved in between.
		/// </summary>
		internal void InputAssistantCompleted(string stText)
		{
			if (PagesFocused)
				PageSelectionAdapter.InputAssistantCompleted(stText);
			else
				GfxEdAdapter.InputAssistantCompleted(stText);
		}

		#endregion

		#region Page and working sheet

		/// <summary>
		/// Page size and working-sheet settings come from the chart only.
		/// </summary>
		internal void GetCurrentPageSize(out Size pageSize, out int marginWidth)
		{
			GfxEdAdapter.GetCurrentPageSize(out pageSize, out marginWidth);
		}

		internal void GetCurrentWorkingSheetSettings(out bool bAutoUpdate, out Size size, out Rectangle boundingRectangle)
		{
			GfxEdAdapter.GetCurrentWorkingSheetSettings(out bAutoUpdate, out size, out boundingRectangle);
		}

		#endregion
	}
}
