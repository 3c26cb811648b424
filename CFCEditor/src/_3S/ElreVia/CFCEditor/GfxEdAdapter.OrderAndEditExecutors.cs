/*
 * Holds the command executors that the CFC graphics adapter uses for ordering, execution order,
 * parameters, working sheet, page size, pins and connection marks. There are also static helpers
 * that walk an input-pin-to-output-pin map to find the elements downstream of an output and the
 * inputs that close a feedback loop. Most executors keep the adapter they were built with, read
 * its selection and the host's implementation object, and answer availability through Can. Some Do
 * methods pass undoable actions to the supplied callback, while others call the adapter or host
 * directly.
 */
using PELTELOR.ElreVia.ApplicationObject;
using PELTELOR.ElreVia.AutoDeclare;
using PELTELOR.ElreVia.ActionEditor;
using PELTELOR.ElreVia.Bookmarks;
using PELTELOR.ElreVia.CFCObject;
using KindOfCall = PELTELOR.ElreVia.CFCObject.KindOfCall;
using PELTELOR.ElreVia.PropertyEditor;
using PELTELOR.ElreVia.Controls;
using PELTELOR.ElreVia.Controls.Controls;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Commands;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.IECTextEditor;
using PELTELOR.ElreVia.ImplementationObject;
using PELTELOR.ElreVia.MethodEditor;
using PELTELOR.ElreVia.MethodObject;
using PELTELOR.ElreVia.OnlineUI;
using PELTELOR.ElreVia.POUEditor;
using PELTELOR.ElreVia.POUObject;
using PELTELOR.ElreVia.PropertyObject;
using PELTELOR.ElreVia.TransitionEditor;
using PELTELOR.ElreVia.TransitionObject;
using PELTELOR.ElreVia.Utilities;
using PELTELOR.ElreVia.VarDeclObject;

using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Linq;

namespace PELTELOR.ElreVia.CFCEditor {
	/// <summary>
	/// This class translates between the Graphics Editor and the CFC Editor.
	/// It is the implementation of the Controller in the MVC pattern, i.e.
	/// this class reacts to the user's input: It forwards changes to the Graphics
	/// Editor and will then propagate the changes to the CFC Editor.
	/// </summary>
	internal partial class GfxEdAdapter : ICFCViewModel, IDisposable {

		#region Order executors

		private partial class OrderByDataFlowExecutorImpl : AbstractOrderExecutorImpl {

			/// <summary>
			/// The map is keyed by input pin id, and each value is the output pin id that input is
			/// wired to, so finding the consumers of an output needs a linear scan over every key.
			/// An element appears once per matching input, so two inputs of one block fed by the
			/// same output add that block twice. The result is empty when the output is not an
			/// ICFCPin or nothing is wired to it.
			/// </summary>
			private static IEnumerable<ICFCElement> GetElementsConnectedAtOutput(
				ICFCElement element, int nOutput,
				LDictionary<long, long> inputPinIdsToOutputPinIds,
				ICFCImplementationObject implObj) {

				Debug.Assert(element != null);
				Debug.Assert(nOutput >= 0);
				Debug.Assert(nOutput < element.Outputs.Count);
				Debug.Assert(inputPinIdsToOutputPinIds != null);
				Debug.Assert(implObj != null);

				LList<ICFCElement> result = new LList<ICFCElement>();

				ICFCPin outputPinToMatch = element.Outputs[nOutput] as ICFCPin;
				if (outputPinToMatch != null) {
					foreach (long inputPinId in inputPinIdsToOutputPinIds.Keys) {
						long outputPinId = inputPinIdsToOutputPinIds[inputPinId];
						if (outputPinId == outputPinToMatch.Id) {
							ICFCPin inputPin = implObj.Find(inputPinId) as ICFCPin;
							if (inputPin != null && inputPin.OwningList != null && inputPin.OwningList.Owner is ICFCElement) {
								result.Add(inputPin.OwningList.Owner as ICFCElement);
							}
						}
					}
				}
				return result;
			}

			/// <summary>
			/// Same scan as GetElementsConnectedAtOutput, but it stops at the first input pin that
			/// is found and owned by an ICFCElement, so it answers "is anything fed from this
			/// output" without building a list.
			/// </summary>
			private static bool IsElementConnectedAtOutput(
				ICFCElement element, int output,
				LDictionary<long, long> inputPinIdsToOutputPinIds,
				ICFCImplementationObject implObj) {

				Debug.Assert(element != null);
				Debug.Assert(output >= 0);
				Debug.Assert(output < element.Outputs.Count);
				Debug.Assert(inputPinIdsToOutputPinIds != null);
				Debug.Assert(implObj != null);

				ICFCPin outputPinToCheck = element.Outputs[output] as ICFCPin;
				if (outputPinToCheck != null) {
					foreach (long inputPinId in inputPinIdsToOutputPinIds.Keys) {
						if (inputPinIdsToOutputPinIds[inputPinId] == outputPinToCheck.Id) {
							ICFCPin inputPin = implObj.Find(inputPinId) as ICFCPin;
							if (inputPin != null && inputPin.OwningList != null && inputPin.OwningList.Owner is ICFCElement) {
								return true;
							}
						}
					}
				}
				return false;
			}

			/// <summary>
			/// Fills itemIdsToFeedbacks[element.Id] with one flag per input, set when following
			/// that input upstream leads back to the element itself. Example: if A's output feeds
			/// B's input 0 and B's output feeds A's input 0, then for A, input 0 reaches B,
			/// HasFeedback(B, A) follows B's input 0 to A, and A's flag 0 becomes true. Items that
			/// are not elements get no entry.
			/// </summary>
			private static void FindFeedbacks(
				ICFCItem item,
				LDictionary<long, bool[]> itemIdsToFeedbacks,
				LDictionary<long, long> inputPinIdsToOutputPinIds,
				ICFCImplementationObject implObj) {

				Debug.Assert(item != null);
				Debug.Assert(itemIdsToFeedbacks != null);

				ICFCElement element = item as ICFCElement;
				if (element != null) {
					bool[] feedbacks = new bool[element.Inputs.Count];
					// The array is stored before it is filled, so HasFeedback calls made for this
					// element already find an entry, and flags set for earlier inputs count for
					// later ones.
					itemIdsToFeedbacks[element.Id] = feedbacks;

					for (int i = 0; i < element.Inputs.Count; i++) {
						// A fresh visited set per input keeps the search from one input from
						// blocking the search from another.
						LHashSet<long> visitedElements = new LHashSet<long>();
						ICFCElement connectedElement = GetElementConnectedAtInput(
							element,
							i,
							inputPinIdsToOutputPinIds,
							implObj);
						if (connectedElement != null && HasFeedback(
								connectedElement,
								element,
								visitedElements,
								itemIdsToFeedbacks,
								inputPinIdsToOutputPinIds,
								implObj)) {

							feedbacks[i] = true;
						}
					}
				}
			}

			/// <summary>
			/// Depth-first search upstream through inputs, from elementThis, looking for
			/// elementThat. The visited check comes before the target check, so a cycle that does
			/// not pass through the target ends instead of recursing forever. The start element is
			/// marked visited before it is compared with the target.
			/// </summary>
			private static bool HasFeedback(
				ICFCElement elementThis,
				ICFCElement elementThat,
				LHashSet<long> itemIdsAlreadyInUse,
				LDictionary<long, bool[]> itemIdsToFeedbacks,
				LDictionary<long, long> inputPinIdsToOutputPinIds,
				ICFCImplementationObject implObj) {

				Debug.Assert(elementThis != null);
				Debug.Assert(elementThat != null);
				Debug.Assert(itemIdsAlreadyInUse != null);
				Debug.Assert(itemIdsToFeedbacks != null);

				if (itemIdsAlreadyInUse.Contains(elementThis.Id)) {
					return false;
				}
				itemIdsAlreadyInUse.Add(elementThis.Id);

				if (elementThis.Id == elementThat.Id) {
					return true;
				}

				for (int i = 0; i < elementThis.Inputs.Count; i++) {
					bool[] feedbacks;
					// Elements with no entry yet leave feedbacks null, so all their inputs are
					// followed. An input already flagged as closing a loop is not followed again.
					itemIdsToFeedbacks.TryGetValue(elementThis.Id, out feedbacks);
					if (feedbacks == null || !feedbacks[i]) {
						ICFCElement connectedElement = GetElementConnectedAtInput(
							elementThis,
							i,
							inputPinIdsToOutputPinIds,
							implObj);
						if (connectedElement != null && HasFeedback(
							connectedElement,
							elementThat,
							itemIdsAlreadyInUse,
							itemIdsToFeedbacks,
							inputPinIdsToOutputPinIds,
							implObj)) {
							return true;
						}
					}
				}
				return false;
			}

			/// <summary>
			/// Pairs a page with an index. Both values are set only through the constructor.
			/// </summary>
			private class PagePlusIndex {

				internal ICFCPage Page { get; private set; }
				internal int Index { get; private set; }

				internal PagePlusIndex(ICFCPage page, int index) {
					Page = page;
					Index = index;
				}
			}
		}

		/// <summary>
		/// Moves the selected items to the end of the item list by removing each one and then
		/// inserting it again through a topological insert action.
		/// </summary>
		private class OrderByTopologyExecutorImpl : AbstractOrderExecutorImpl {

			internal OrderByTopologyExecutorImpl(GfxEdAdapter adapter)
				: base(adapter) {
			}

			public override bool Can() {
				return Can(true);
			}

			public override void Do(Action<IUndoableAction> action) {

				LList<ICFCItem> itemsToReinsert = new LList<ICFCItem>();

				// general idea: push each selected item to the front (so they are all at the end afterwards)
				// while doing so, we also push all other items back
				for (int i = _adapter.Host.ImplementationObject.Items.Count - 1; i >= 0; i--) {
					ICFCItem item = _adapter.Host.ImplementationObject.Items[i];
					GfxCell cell = _adapter.GetCellForItem(item.Id);
					// The routing paths are passed to the removal only when the host has a routing
					// implementation object; otherwise null is passed.
					if (cell != null && cell.Selected) {
						// push selected item to the front
						action(new RemoveAction(
							_adapter.Host,
							new long[] { item.Id },
							false,
							_adapter.Host.RoutingImplementationObject != null ? _adapter.Host.RoutingImplementationObject.RoutingPaths : null));
						itemsToReinsert.Add(item);
					}
				}

				// reinsert each removed and selected item again
				foreach (ICFCItem item in itemsToReinsert) {
					action(new TopologicalInsertAction(_adapter.Host, item, false));
				}
			}
		}

		#endregion

		#region Execution order executor

		/// <summary>
		/// The int payload is the new execution order for the single selected item, which is
		/// applied through SetExecutionOrderAction.
		/// </summary>
		private class SetExecutionOrderExecutorImpl : ICommandExecutor<int> {

			private GfxEdAdapter _adapter;

			internal SetExecutionOrderExecutorImpl(GfxEdAdapter adapter) {
				if (adapter == null) {
					throw new ArgumentNullException("adapter");
				}
				_adapter = adapter;
			}

			#region ICommandExecutor<int> Members

			/// <summary>
			/// Enabled only with exactly one selected item, and only if the implementation object
			/// reports a non-negative execution order for it.
			/// </summary>
			public bool Can(int data) {
				if (_adapter.SelectedItems.Length != 1) {
					return false;
				}
				ICFCItem item = _adapter.Host.ImplementationObject.Find(_adapter.SelectedItems[0]);
				Debug.Assert(item != null);
				return _adapter.Host.ImplementationObject.GetExecutionOrder(item) >= 0;
			}

			public bool Is(int data) {
				return false;
			}

			public bool OfflineOnly {
				get {
					return true;
				}
			}

			/// <summary>
			/// Relies on Can having confirmed a single selection, so index 0 is the item to
			/// reorder.
			/// </summary>
			public void Do(int data, Action<IUndoableAction> action) {
				action(new SetExecutionOrderAction(_adapter.Host, _adapter.SelectedItems[0], data, SelectedPageId));
			}

			#endregion

			/// <summary>
			/// Is -1 when no page ids are set or when more than one page is selected. For example,
			/// two selected pages give -1, and one selected page gives its id.
			/// </summary>
			private long SelectedPageId {
				get {
					if (_adapter.Host.SelectedPageIds == null || _adapter.Host.SelectedPageIds.Length != 1) {
						return -1;
					}
					return _adapter.Host.SelectedPageIds[0];
				}
			}
		}

		#endregion

		#region Edit parameters

		/// <summary>
		/// Opens the parameter dialog for a single selected element and applies the changed values
		/// as one compound action.
		/// </summary>
		private class EditParametersExecutorImpl : ICommandExecutor {

			private GfxEdAdapter _adapter;

			internal EditParametersExecutorImpl(GfxEdAdapter adapter) {
				if (adapter == null) {
					throw new ArgumentNullException("adapter");
				}
				_adapter = adapter;
			}

			#region ICommandExecutor Members

			/// <summary>
			/// Enabled only for exactly one selected item that is an element with a non-null,
			/// non-empty Parameters list.
			/// </summary>
			public bool Can() {
				if (_adapter.SelectedItems.Length == 1) {
					ICFCItem item = _adapter.Host.ImplementationObject.Find(_adapter.SelectedItems[0]);
					Debug.Assert(item != null);
					return item is ICFCElement && ((ICFCElement)item).Parameters != null && ((ICFCElement)item).Parameters.Count > 0;
				}
				return false;
			}

			public bool Is() {
				return false;
			}

			public bool OfflineOnly {
				get {
					return false;
				}
			}

			#endregion

			public void Do(Action<IUndoableAction> action) {
				// If the host refuses modification, the dialog is never shown.
				if (!_adapter.Host.AttemptToModify()) {
					return;
				}
				
				Debug.Assert(_adapter.SelectedItems.Length == 1);
				ICFCElement element = _adapter.Host.ImplementationObject.Find(_adapter.SelectedItems[0]) as ICFCElement;
				Debug.Assert(element != null);

				// The element's name text follows one text per input and output, so it sits at
				// Texts[Inputs.Count + Outputs.Count]. For example, with 3 inputs and 2 outputs it
				// is Texts[5]. Only the first signature found for that name is used, and the
				// signature is null when none is found.
				ISignature[] signatures = Common.FindSignaturesByName(
					_adapter.Host.ProjectHandle,
					_adapter.Host.ObjectGuid,
					(element.Texts[element.Inputs.Count + element.Outputs.Count] as ICFCText).Text,
					true);

				ISignature stdFunBlockSig = (signatures != null && signatures.Length > 0) ? signatures[0] : null;
	
				if (element != null) {
					// Called before the dialog, so the dialog is initialized from the element
					// after its instance text has been handled.
					_adapter.HandleInstanceTextChanged(element.Id);
	
					//Determine the type of the parameters ("???")
					for (int i = 0; i < element.Parameters.Count; ++i) {
						// A parameter whose type prints as "???" takes its type from the signature
						// variable whose OrgName matches its identifier, ignoring case. When
						// several variables match, the last one wins; when none match, the type
						// stays unchanged. Nothing happens without a signature.
						if (element.Parameters[i] is ICFCParameter
							&& ((ICFCParameter)element.Parameters[i]).Type.ToString().Equals("???") && stdFunBlockSig != null) {
							ICFCParameter paramCopy = _adapter.Host.ImplementationObject.Find(((ICFCParameter)element.Parameters[i]).Id) as ICFCParameter;
							foreach (IVariable fbInputVar in stdFunBlockSig.All) {
								if (fbInputVar.OrgName.Equals(paramCopy.Identifier, StringComparison.InvariantCultureIgnoreCase)) {
									paramCopy.Type = fbInputVar.Type;
								}
							}
						}
					}
				}
	
				EditParametersDialog dialog = new EditParametersDialog();
				dialog.Initialize(element);
				// The dialog is modal and owned by the adapter's control. Changes are applied only
				// when it closes with OK.
				if (dialog.ShowDialog(_adapter.Control) == DialogResult.OK) {
					try {
						LDictionary<long, string> changedParams = dialog.GetChangedParameters();
						Debug.Assert(changedParams != null);
						// Modification is requested again because the dialog may have been open
						// for some time. The compound action groups every parameter change into
						// one step, and the finally block closes it even if a change throws. Any
						// exception that reaches the outer empty catch ends the command without a
						// message.
						if (_adapter.Host.AttemptToModify()) {
							try {
								_adapter.Host.BeginCompoundAction();
								foreach (long paramId in changedParams.Keys) {
									ICFCParameter param = _adapter.Host.ImplementationObject.Find(paramId) as ICFCParameter;
									String value = changedParams[paramId];
									Debug.Assert(param != null);
									Debug.Assert(value != null);
									_adapter.Host.PerformAction(new ChangeParameterAction(_adapter.Host, param, value), true, false);
								}
							} finally {
								_adapter.Host.EndCompoundAction();
							}
						}
					} catch { }
				}
			}
		}

		#endregion

		#region Edit working sheet

		/// <summary>
		/// The payload is an object array of exactly three entries: the auto-update flag, the
		/// canvas size in grid units, and the offset by which all items are moved.
		/// </summary>
		private class EditWorkingSheetExecutorImpl : ICommandExecutor<object[]> {

			private GfxEdAdapter _adapter;

			internal EditWorkingSheetExecutorImpl(GfxEdAdapter adapter) {
				if (adapter == null) {
					throw new ArgumentNullException("adapter");
				}
				_adapter = adapter;
			}

			#region ICommandExecutor<Object[]> Members

			public bool Can(object[] data) {
				// Available only when the implementation object also implements
				// ICFCImplementationObject2.
				return _adapter.Host.ImplementationObject is ICFCImplementationObject2;
			}

			public bool Is(object[] data) {
				return false;
			}

			public bool OfflineOnly {
				get {
					return true;
				}
			}

			/// <summary>
			/// The unboxing casts throw if an entry has another type or if fewer than three entries
			/// are given.
			/// </summary>
			public void Do(object[] data, Action<IUndoableAction> action) {
				bool autoUpdate = (bool)data[0];
				Size size = (Size)data[1];
				Point offset = (Point)data[2];
				_adapter.Control.AutoUpdateCanvasSize = autoUpdate;
				if (!autoUpdate) {
					// The explicit size is converted from grid to pixels and applied only when
					// auto-update is off. With auto-update on, the given size is ignored.
					_adapter.Control.CanvasSize = _adapter.GridToPixel(size);
				}
				// Moving everything is done by selecting all, moving the selection, and
				// deselecting, so nothing is selected afterwards.
				if (offset != Point.Empty) {
					_adapter.SelectAll();
					action(new MoveAction(_adapter.Host, _adapter.SelectedItems, offset));
					_adapter.DeselectAll();
				}
			}

			#endregion
		}

		#endregion

		#region Edit page size

		/// <summary>
		/// The payload holds the page size width, the page size height and the page width, in that
		/// order. The same values are applied to every page, and elements in the right border area
		/// are shifted by the difference.
		/// </summary>
		private class EditPageSizeExecutorImpl : ICommandExecutor<int[]> {

			private GfxEdAdapter _adapter;

			internal EditPageSizeExecutorImpl(GfxEdAdapter adapter) {
				if (adapter == null) {
					throw new ArgumentNullException("adapter");
				}
				_adapter = adapter;
			}

			#region ICommandExecutor<int[]> Members

			public bool Can(int[] data) {
				// Any non-null page selection enables the command, even one with zero or several
				// pages.
				return _adapter.Host.SelectedPageIds != null;
			}

			public bool Is(int[] data) {
				return false;
			}

			public bool OfflineOnly {
				get {
					return true;
				}
			}

			public void Do(int[] data, Action<IUndoableAction> action) {

				// remember current page size
				Size oldPageSize; int oldPageWidth;
				// The old size and width must be read before the page attribute actions change
				// them, because the shift for the border elements is computed from the difference.
				_adapter.GetCurrentPageSize(out oldPageSize, out oldPageWidth);

				// set new page size and width
				Size newPageSize = new Size(data[0], data[1]);
				int newPageWidth = data[2];
				// Every page gets the same attributes, not just the selected ones.
				foreach (ICFCPage page in Common.GetPages(_adapter.Host.ImplementationObject)) {
					action(new SetPageAttributesAction(_adapter.Host, page.Id, newPageSize, newPageWidth));
				}

				// calculate vector for moving the elements in the right border area
				Point delta = new Point(
					oldPageWidth - newPageWidth + newPageSize.Width - oldPageSize.Width, //x
					0); //y

				// find all items in the right border area
				CollectItemsVisitor visitor = new CollectItemsVisitor(item => {
						// Only ICFCElement2 items placed in the right border area are collected;
						// other items stay where they are.
						ICFCElement2 element = item as ICFCElement2;
						return element != null && element.PageArea == PageArea.RightBorder;
				});
				_adapter.Host.ImplementationObject.Accept(visitor);
				ICFCItem[] items = new LList<ICFCItem>(visitor.Result).ToArray();

				// move these items
				long[] ids = Array.ConvertAll(items, item => item.Id);
				// delta.X = oldPageWidth - newPageWidth + newPageSize.Width - oldPageSize.Width.
				// For example, with old size width 1000, old width 900, new size width 1200 and
				// new width 1000, the shift is 900 - 1000 + 1200 - 1000 = 100 to the right. If no
				// border elements exist, the move gets an empty id array.
				action(new MoveAction(_adapter.Host, ids, delta));

				// clear routing
				if (_adapter.Host.ImplementationObject is ICFCRoutingImplementationObject) {
					((ICFCRoutingImplementationObject)_adapter.Host.ImplementationObject).RoutingPaths.Clear();
				}

				// redraw and update all
				_adapter.InvalidateAll();
				// Routing paths are cleared directly on the object, not through the action
				// callback, before everything is redrawn and validated.
				_adapter.Validate();
			}

			#endregion
		}

		#endregion

		#region Reset and remove pins

		/// <summary>
		/// Rebuilds the pins of box, composer and selector elements by calling the adapter's
		/// type-changed handler for each one.
		/// </summary>
		private class ResetPinsExecutorImpl : ICommandExecutor {

			private GfxEdAdapter _adapter;

			internal ResetPinsExecutorImpl(GfxEdAdapter adapter) {
				if (adapter == null) {
					throw new ArgumentNullException("adapter");
				}
				_adapter = adapter;
			}

			#region ICommandExecutor Members

			/// <summary>
			/// With a selection, the command is enabled only if at least one selected item is a
			/// box, composer or selector. With no selection it is always enabled, because Do then
			/// offers to apply to every such item.
			/// </summary>
			public bool Can() {
				if (_adapter.SelectedItems.Length > 0) {
					foreach (long id in _adapter.SelectedItems) {
						ICFCItem item = _adapter.Host.ImplementationObject.Find(id);
						Debug.Assert(item != null);
						Guid typeID = TypeGuidAttribute.FromObject(item).Guid;
						if (typeID == Common.GUID_CFCBOXELEMENT
							|| typeID == Common.GUID_CFCCOMPOSERELEMENT
							|| typeID == Common.GUID_CFCSELECTORELEMENT) {
							return true;
						}
					}
					return false;
				}
				return true;
			}

			public bool Is() {
				return false;
			}

			public bool OfflineOnly {
				get {
					return true;
				}
			}

			#endregion

			/// <summary>
			/// The original selection is saved, which may be empty, and is restored at the end.
			/// With an empty selection the user is asked first: No cancels, and Yes selects every
			/// box, composer and selector before the loop below runs over the selection.
			/// </summary>
			public void Do(Action<IUndoableAction> action) {
				long[] oldSelectedItems = _adapter.SelectedItems;
				if (_adapter.SelectedItems.Length == 0) {
					string message = Strings.ResetPinsForMultipleItems;
					if (SystemInstances.MessageService.Prompt(message, PromptChoice.YesNo,
						PromptResult.Yes, "CFCEditorPromptToResetPinsForMultipleItems", null) == PromptResult.Yes) {
						foreach (ICFCItem item in _adapter.Host.ImplementationObject.Items) {
							Guid typeID = TypeGuidAttribute.FromObject(item).Guid;
							if (typeID == Common.GUID_CFCBOXELEMENT
								|| typeID == Common.GUID_CFCCOMPOSERELEMENT
								|| typeID == Common.GUID_CFCSELECTORELEMENT) {
								_adapter.Select(item.Id, true);
							}
						}
					}
					else {
						return;
					}
				}
				// Selected items that no longer exist, or that are of other types, are skipped.
				// Each remaining type goes to its own handler.
				foreach (long id in _adapter.SelectedItems) {
					ICFCItem item = _adapter.Host.ImplementationObject.Find(id);
					if (item != null){
						Guid typeID = TypeGuidAttribute.FromObject(item).Guid;
						if (typeID == Common.GUID_CFCBOXELEMENT){
							_adapter.HandleBoxTypeChanged(item.Id);
						}
						else if (typeID == Common.GUID_CFCCOMPOSERELEMENT){
							_adapter.HandleComposerTypeChanged(item.Id);
						}
						else if (typeID == Common.GUID_CFCSELECTORELEMENT) {
							_adapter.HandleSelectorTypeChanged(item.Id);
						}
					}
				}
				_adapter.Select(oldSelectedItems, true);
			}
		}

		/// <summary>
		/// Removes unconnected pins from box, composer and selector elements without going below
		/// each element's minimum pin count.
		/// </summary>
		private class RemoveUnusedPinsExecutorImpl : ICommandExecutor {

			private GfxEdAdapter _adapter;

			internal RemoveUnusedPinsExecutorImpl(GfxEdAdapter adapter) {
				if (adapter == null) {
					throw new ArgumentNullException("adapter");
				}
				_adapter = adapter;
			}

			#region ICommandExecutor Members

			public bool Can() {
				if (_adapter.SelectedItems.Length > 0) {
					foreach (long id in _adapter.SelectedItems) {
						ICFCItem item = _adapter.Host.ImplementationObject.Find(id);
						Debug.Assert(item != null);
						Guid typeID = TypeGuidAttribute.FromObject(item).Guid;
						if (typeID == Common.GUID_CFCBOXELEMENT
							|| typeID == Common.GUID_CFCCOMPOSERELEMENT
							|| typeID == Common.GUID_CFCSELECTORELEMENT) {
							return true;
						}
					}
					return false;
				}
				return true;
			}

			public bool Is() {
				return false;
			}

			public bool OfflineOnly {
				get {
					return true;
				}
			}

			#endregion

			/// <summary>
			/// Uses the same empty-selection prompt, select-all-matching and selection-restore flow
			/// as ResetPinsExecutorImpl.Do.
			/// </summary>
			public void Do(Action<IUndoableAction> action) {
				long[] oldSelectedItems = _adapter.SelectedItems;
				if (_adapter.SelectedItems.Length == 0) {
					string message = Strings.RemoveUnusedPinsForMultipleItems;
					if (SystemInstances.MessageService.Prompt(message, PromptChoice.YesNo,
						PromptResult.Yes, "CFCEditorPrompToRemoveUnusedPinsForMultipleItems", null) == PromptResult.Yes) {
						foreach (ICFCItem item in _adapter.Host.ImplementationObject.Items) {
							Guid typeID = TypeGuidAttribute.FromObject(item).Guid;
							if (typeID == Common.GUID_CFCBOXELEMENT
								|| typeID == Common.GUID_CFCCOMPOSERELEMENT
								|| typeID == Common.GUID_CFCSELECTORELEMENT) {
								_adapter.Select(item.Id, true);
							}
						}
					}
					else {
						return;
					}
				}
				foreach (long id in _adapter.SelectedItems) {
					ICFCItem item = _adapter.Host.ImplementationObject.Find(id);
					if (item != null) {
						bool removeInputs = false;
						bool removeOutputs = false;
						Guid typeID = TypeGuidAttribute.FromObject(item).Guid;
						// For boxes, calls of function, function block, program, method and action
						// lose unused inputs and outputs, operator and property calls lose only
						// outputs, and other kinds lose none. Composers lose only inputs, and
						// selectors lose only outputs.
						if (typeID == Common.GUID_CFCBOXELEMENT) {
							switch (((ICFCElement)item).KindOfCall) {
								case KindOfCall.Function:
								case KindOfCall.FunctionBlock:
								case KindOfCall.Program:
								case KindOfCall.Method:
								case KindOfCall.Action:
									removeInputs = true;
									removeOutputs = true;
									break;
								case KindOfCall.Operator:
								case KindOfCall.Property:
									removeOutputs = true;
									break;
								default:
									break;
							}
						}
						else if (typeID == Common.GUID_CFCCOMPOSERELEMENT) {
							removeInputs = true;
						}
						else if (typeID == Common.GUID_CFCSELECTORELEMENT) {
							removeOutputs = true;
						}
						ICFCElement element = item as ICFCElement;
						if (element != null) {
							if (removeInputs) {
								// The loop runs from the last pin down, so removing pin i does not
								// shift lower pins still to be checked. Index 0 is kept when EnEno
								// is set. The count is read again after each removal, and the loop
								// stops once one more removal would drop below the minimum. For
								// example, with a minimum of 2, a count of 3 allows one removal,
								// and a count of 2 stops the loop.
								for (int i = element.Inputs.Count - 1; i >= (element.EnEno ? 1 : 0); i--) {
									if (!Common.IsConnected(_adapter.Host.ImplementationObject, (ICFCPin)element.Inputs[i])) {
										if (element.Inputs.Count - 1 < element.MinInputPinCount) {
											break;
										}
										_adapter.RemoveInputFromComplexElement(element.Id, i, true);
									}
								}
							}
							if (removeOutputs) {
								// Follows the same rules as the input loop, but uses the output
								// list and MinOutputPinCount.
								for (int i = element.Outputs.Count - 1; i >= (element.EnEno ? 1 : 0); i--) {
									if (!Common.IsConnected(_adapter.Host.ImplementationObject, (ICFCPin)element.Outputs[i])) {
										if (element.Outputs.Count - 1 < element.MinOutputPinCount) {
											break;
										}
										_adapter.RemoveOutputFromComplexElement(element.Id, i, true);
									}
								}
							}
						}
					}
				}
				_adapter.Select(oldSelectedItems, true);
			}
		}

		#endregion

		#region Connection marks executor

		private partial class ConnectionMarkExecutorImpl : ICommandExecutor {

			private GfxEdAdapter _adapter;

			internal ConnectionMarkExecutorImpl(GfxEdAdapter adapter) {
				if (adapter == null) {
					throw new ArgumentNullException("adapter");
				}
				_adapter = adapter;
			}

			/// <summary>
			/// Returns false whenever page ids are selected and when nothing is selected. Otherwise
			/// it is enabled when any selected item is a pin with at least one associated
			/// connection, or a source or sink connection mark element.
			/// </summary>
			public bool Can() {

				if (_adapter.Host.SelectedPageIds != null) {
					return false;
				}

				foreach (long id in _adapter.SelectedItems) {

					ICFCItem item = _adapter.Host.ImplementationObject.Find(id);
					Debug.Assert(item != null);
					
					if (item is ICFCPin) {
						IList<ICFCConnection> connections = Common.GetAssociatedConnections(_adapter.Host.ImplementationObject, (ICFCPin)item);
						if (connections != null && connections.Count > 0) {
							return true;
						}

					} else if (item is ICFCElement) {
						if (TypeGuidAttribute.FromObject(item).Guid == PELTELOR.ElreVia.CFCEditor.Common.GUID_CFCSOURCECONNECTIONMARK) {
							return true;
						}
						if (TypeGuidAttribute.FromObject(item).Guid == PELTELOR.ElreVia.CFCEditor.Common.GUID_CFCSINKCONNECTIONMARK) {
							return true;
						}
					}
				}
				return false;
			}
		}

	#endregion

	}
}
