/*
 * Implements the editor's commands as executor objects. Each one answers Can (whether the command
 * applies now), Is (whether it shows as checked), OfflineOnly and Do. Do never edits the chart
 * directly: it builds undoable actions and hands each one to the callback, so one command can pass
 * several actions or none at all. Copy, for example, only writes the clipboard, and ordering by
 * data flow passes one remove action and then one add action per item. The selection is read fresh
 * from the adapter on every call, and the clipboard format name is the state that copy and paste
 * share.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using PELTELOR.ElreVia.CFCObject;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.Utilities;

namespace PELTELOR.ElreVia.CFCEditor
{
    /// <summary>
    /// The editor's commands on the selected items (clipboard, delete, negate, EN/ENO, set/reset,
    /// connecting pins and the execution order), each one as undoable actions.
    /// </summary>
    internal partial class GfxEdAdapter
    {
        /// <summary>
        /// Paste is enabled only when the clipboard holds data under this format name, which is the
        /// name Copy writes.
        /// </summary>
        private const string CLIPBOARD_FORMAT = "CFC_GfxEdAdapter";

        private IEnumerable<ICFCItem> SelectedCFCItems
        {
            // Lazy: the ids are looked up again on every enumeration. Ids whose items can no
            // longer be found in the implementation object are skipped.
            get { return SelectedItems.Select(id => Host.ImplementationObject.Find(id)).Where(item => item != null); }
        }

        private ICFCConnectionPathTable RoutingPathsOrNull
        {
            // Null when the host has no routing object; the actions are then given null as their
            // path table.
            get { return Host.RoutingImplementationObject != null ? Host.RoutingImplementationObject.RoutingPaths : null; }
        }

        /// <summary>
        /// Common base of the commands: a null adapter is rejected, Is is false, and commands are
        /// offline-only unless a subclass overrides them.
        /// </summary>
        private abstract class AbstractExecutorImpl : ICommandExecutor
        {
            protected readonly GfxEdAdapter _adapter;

            protected AbstractExecutorImpl(GfxEdAdapter adapter)
            {
                if (adapter == null)
                    throw new ArgumentNullException("adapter");
                _adapter = adapter;
            }

            public abstract bool Can();

            public virtual bool Is()
            {
                return false;
            }

            public virtual bool OfflineOnly
            {
                get { return true; }
            }

            public abstract void Do(Action<IUndoableAction> action);
        }

        private class CopyExecutorImpl : AbstractExecutorImpl
        {
            internal CopyExecutorImpl(GfxEdAdapter adapter) : base(adapter)
            {
            }

            public override bool Can()
            {
                // Tests the raw id list, so ids that no longer resolve to items still enable
                // copying.
                return _adapter.SelectedItems.Length > 0;
            }

            /// <summary>
            /// Copying only writes the clipboard, so it is not limited to offline use.
            /// </summary>
            public override bool OfflineOnly
            {
                get { return false; }
            }

            public override void Do(Action<IUndoableAction> action)
            {
                // The collector visits the implementation object and gathers the items to copy.
                // SetDataObject with true leaves the data on the clipboard after the application
                // exits.
                CellsClipboardContentCollector collector = new CellsClipboardContentCollector(_adapter);
                _adapter.Host.ImplementationObject.Accept(collector);
                Clipboard.SetDataObject(_adapter.Host.CreateDataObject(collector.ItemsToCopy, CLIPBOARD_FORMAT), true);
            }
        }

        private class DeleteExecutorImpl : AbstractExecutorImpl
        {
            internal DeleteExecutorImpl(GfxEdAdapter adapter) : base(adapter)
            {
            }

            public override bool Can()
            {
                return _adapter.SelectedItems.Length > 0;
            }

            public override void Do(Action<IUndoableAction> action)
            {
                // The whole selection goes into a single remove action.
                action(new RemoveAction(_adapter.Host, _adapter.SelectedItems, true, _adapter.RoutingPathsOrNull));
            }
        }

        private class CutExecutorImpl : AbstractExecutorImpl
        {
            internal CutExecutorImpl(GfxEdAdapter adapter) : base(adapter)
            {
            }

            public override bool Can()
            {
                // Cut is enabled only when both copy and delete are, and both of them need a
                // non-empty selection.
                return _adapter.CopyExecutor.Can() && _adapter.DeleteExecutor.Can();
            }

            public override void Do(Action<IUndoableAction> action)
            {
                // Copy goes first because it collects the selected items from the chart, and the
                // delete action may remove those items as soon as it is handed over. Copy passes
                // no action of its own.
                _adapter.CopyExecutor.Do(action);
                _adapter.DeleteExecutor.Do(action);
            }
        }

        /// <summary>Pastes the copied elements (with new ids, so their connections are not pasted).</summary>
        private class PasteExecutorImpl : AbstractExecutorImpl
        {
            internal PasteExecutorImpl(GfxEdAdapter adapter) : base(adapter)
            {
            }

            public override bool Can()
            {
                IDataObject data = Clipboard.GetDataObject();
                // Checks only that data under the format exists, not that it can be read back. Do
                // returns quietly when extraction gives null.
                return data != null && data.GetDataPresent(CLIPBOARD_FORMAT);
            }

            public override void Do(Action<IUndoableAction> action)
            {
                ICFCItem[] items = _adapter.Host.ExtractFromDataObject(Clipboard.GetDataObject(), CLIPBOARD_FORMAT);
                if (items == null)
                    return;
                // Connections are skipped. Every other item gets its own add action.
                foreach (ICFCItem item in items.Where(i => !(i is ICFCConnection)))
                    action(new AddAction(_adapter.Host, item, -1, true, true, _adapter.RoutingPathsOrNull));
            }
        }

        private class NegateExecutorImpl : AbstractExecutorImpl
        {
            internal NegateExecutorImpl(GfxEdAdapter adapter) : base(adapter)
            {
            }

            public override bool Can()
            {
                // Enabled when at least one selected item is a pin. Other selected items are
                // ignored, and Do also ignores them.
                return _adapter.SelectedCFCItems.Any(item => item is ICFCPin);
            }

            public override bool Is()
            {
                List<ICFCPin> pins = _adapter.SelectedCFCItems.OfType<ICFCPin>().ToList();
                // Checked only when every selected pin is negated. A mix of pins, or no pins at
                // all, shows as unchecked.
                return pins.Count > 0 && pins.All(pin => pin.Negated);
            }

            public override void Do(Action<IUndoableAction> action)
            {
                // The ids of all selected pins go into one action, whatever each pin's present
                // state is.
                action(new NegateAction(_adapter.Host, _adapter.SelectedCFCItems.OfType<ICFCPin>().Select(pin => pin.Id).ToArray()));
            }
        }

        private class EnEnoExecutorImpl : AbstractExecutorImpl
        {
            internal EnEnoExecutorImpl(GfxEdAdapter adapter) : base(adapter)
            {
            }

            private IEnumerable<ICFCElement> Elements
            {
                // Only elements that can have EN/ENO take part. Can, Is and Do ignore every other
                // selected item in the same way.
                get { return _adapter.SelectedCFCItems.OfType<ICFCElement>().Where(element => element.HasEnEno); }
            }

            public override bool Can()
            {
                return Elements.Any();
            }

            public override bool Is()
            {
                // Any() guards the empty case, because All over no elements would be true.
                return Elements.Any() && Elements.All(element => element.EnEno);
            }

            public override void Do(Action<IUndoableAction> action)
            {
                action(new EnEnoAction(_adapter.Host, Elements.Select(element => element.Id).ToArray()));
            }
        }

        /// <summary>Sets the mark (none, S, R or REF) of the selected input pin that can have one.</summary>
        private class SetResetRefExecutorImpl : ICommandExecutor<SetResetRef>
        {
            private readonly GfxEdAdapter _adapter;

            internal SetResetRefExecutorImpl(GfxEdAdapter adapter)
            {
                if (adapter == null)
                    throw new ArgumentNullException("adapter");
                _adapter = adapter;
            }

            private ICFCPin Pin
            {
                get
                {
                    ICFCItem[] items = _adapter.SelectedCFCItems.ToArray();
                    // A pin is returned only when exactly one item is selected, that item is a
                    // pin, and the pin supports set/reset. Otherwise the result is null, which
                    // disables every mark.
                    ICFCPin pin = items.Length == 1 ? items[0] as ICFCPin : null;
                    return pin != null && pin.HasSetReset ? pin : null;
                }
            }

            public bool Can(SetResetRef data)
            {
                ICFCPin pin = Pin;
                // Ref needs the ICFCPin2 interface. Every other mark works on any pin that passed
                // the Pin check.
                return pin != null && (data != SetResetRef.Ref || pin is ICFCPin2);
            }

            public bool Is(SetResetRef data)
            {
                ICFCPin pin = Pin;
                // ICFCPin2 reports the mark directly. For any other pin, its SetReset value is
                // cast to SetResetRef by its number.
                return pin != null && (pin is ICFCPin2 ? ((ICFCPin2)pin).SetResetRef : (SetResetRef)pin.SetReset) == data;
            }

            public bool OfflineOnly
            {
                get { return true; }
            }

            public void Do(SetResetRef data, Action<IUndoableAction> action)
            {
                ICFCPin pin = Pin;
                // Do reads the selection again, and does nothing when the selection no longer
                // names one eligible pin.
                if (pin != null)
                    action(new SetResetRefAction(_adapter.Host, pin.Id, data));
            }
        }

        /// <summary>Connects the one selected output pin with each selected input pin that is not connected yet.</summary>
        private class ConnectSelectedPinsExecutorImpl : AbstractExecutorImpl
        {
            internal ConnectSelectedPinsExecutorImpl(GfxEdAdapter adapter) : base(adapter)
            {
            }

            /// <summary>
            /// Can and Do both call this, so they always agree. Exactly one output pin must be
            /// selected, and two selected outputs disable the command. Every non-output pin counts
            /// as an input, but only if Common.IsConnected says it has no connection yet.
            /// </summary>
            private bool GetPins(out ICFCPin output, out ICFCPin[] inputs)
            {
                ICFCPin[] pins = _adapter.SelectedCFCItems.OfType<ICFCPin>().ToArray();
                ICFCPin[] outputs = pins.Where(pin => pin.Direction == PinDirection.Output).ToArray();
                output = outputs.Length == 1 ? outputs[0] : null;
                inputs = pins.Where(pin => pin.Direction != PinDirection.Output && !Common.IsConnected(_adapter.Host.ImplementationObject, pin)).ToArray();
                return output != null && inputs.Length > 0;
            }

            public override bool Can()
            {
                ICFCPin output;
                ICFCPin[] inputs;
                return GetPins(out output, out inputs);
            }

            public override void Do(Action<IUndoableAction> action)
            {
                ICFCPin output;
                ICFCPin[] inputs;
                if (!GetPins(out output, out inputs))
                    return;
                foreach (ICFCPin input in inputs)
                {
                    // A new connection component is made for each input. All of them start at the
                    // same output pin, and each one goes into its own add action.
                    ICFCConnection connection = (ICFCConnection)ComponentManager.Singleton.CreateInstance(Common.GUID_CFCCONNECTION);
                    connection.SourcePinId = output.Id;
                    connection.DestinationPinId = input.Id;
                    action(new AddAction(_adapter.Host, connection, -1, true, false, _adapter.RoutingPathsOrNull));
                }
            }
        }

        /// <summary>The base of the commands that change the execution order.</summary>
        private abstract class AbstractOrderExecutorImpl : AbstractExecutorImpl
        {
            protected AbstractOrderExecutorImpl(GfxEdAdapter adapter) : base(adapter)
            {
            }

            public override bool Can()
            {
                // The reordering commands need at least one selected item that has an execution
                // order.
                return Can(true);
            }

            /// <summary>Whether there are items with an execution order: among the selected ones, or in the chart.</summary>
            protected bool Can(bool bSelectedOnly)
            {
                IEnumerable<ICFCItem> items = bSelectedOnly ? _adapter.SelectedCFCItems : _adapter.Host.ImplementationObject.Items.Cast<ICFCItem>();
                // Items whose execution order is negative are not in the order, so they do not
                // count.
                return items.Any(item => _adapter.Host.ImplementationObject.GetExecutionOrder(item) >= 0);
            }

            protected long SelectedPageId
            {
                // -1 is passed when no page is selected.
                get { return Common.GetSelectedPageId(_adapter.Host) ?? -1; }
            }
        }

        private class MoveUpExecutorImpl : AbstractOrderExecutorImpl
        {
            internal MoveUpExecutorImpl(GfxEdAdapter adapter) : base(adapter)
            {
            }

            public override void Do(Action<IUndoableAction> action)
            {
                // SelectedItems is the raw id list, so it includes items that have no execution
                // order.
                action(new MoveUpAction(_adapter.Host, _adapter.SelectedItems, SelectedPageId));
            }
        }

        private class MoveDownExecutorImpl : AbstractOrderExecutorImpl
        {
            internal MoveDownExecutorImpl(GfxEdAdapter adapter) : base(adapter)
            {
            }

            public override void Do(Action<IUndoableAction> action)
            {
                action(new MoveDownAction(_adapter.Host, _adapter.SelectedItems, SelectedPageId));
            }
        }

        private class SendToFrontExecutorImpl : AbstractOrderExecutorImpl
        {
            internal SendToFrontExecutorImpl(GfxEdAdapter adapter) : base(adapter)
            {
            }

            public override void Do(Action<IUndoableAction> action)
            {
                action(new SendToFrontAction(_adapter.Host, _adapter.SelectedItems, SelectedPageId));
            }
        }

        private class SendToBackExecutorImpl : AbstractOrderExecutorImpl
        {
            internal SendToBackExecutorImpl(GfxEdAdapter adapter) : base(adapter)
            {
            }

            public override void Do(Action<IUndoableAction> action)
            {
                action(new SendToBackAction(_adapter.Host, _adapter.SelectedItems, SelectedPageId));
            }
        }

        /// <summary>
        /// Orders the whole chart by its data flow: an element comes after the elements that feed
        /// its inputs, feedback inputs left out; elements that are free to go keep their order.
        /// </summary>
        private partial class OrderByDataFlowExecutorImpl
        {
            internal OrderByDataFlowExecutorImpl(GfxEdAdapter adapter) : base(adapter)
            {
            }

            public override bool Can()
            {
                // Enabled when any item in the whole chart has an execution order, whatever the
                // selection is.
                return Can(false);
            }

            /// <summary>The element whose output feeds the input at the index, or null.</summary>
            private static ICFCElement GetElementConnectedAtInput(
                ICFCElement element, int nInput,
                LDictionary<long, long> inputPinIdsToOutputPinIds,
                ICFCImplementationObject implObj)
            {
                // An input entry that is not a pin, or an input with no incoming connection, gives
                // null.
                ICFCPin inputPin = element.Inputs[nInput] as ICFCPin;
                long outputPinId;
                if (inputPin == null || !inputPinIdsToOutputPinIds.TryGetValue(inputPin.Id, out outputPinId))
                    return null;
                ICFCPin outputPin = implObj.Find(outputPinId) as ICFCPin;
                // The source is the owner of the list that holds the output pin. A pin with no
                // list, or a list whose owner is not an element, gives null.
                return outputPin != null && outputPin.OwningList != null ? outputPin.OwningList.Owner as ICFCElement : null;
            }

            public override void Do(Action<IUndoableAction> action)
            {
                ICFCImplementationObject implObj = _adapter.Host.ImplementationObject;
                LDictionary<long, long> inputPinIdsToOutputPinIds = new LDictionary<long, long>();
                // Maps each destination pin to its source pin. If two connections end at the same
                // input, the last one read wins.
                foreach (ICFCConnection connection in implObj.Items.OfType<ICFCConnection>())
                    inputPinIdsToOutputPinIds[connection.DestinationPinId] = connection.SourcePinId;

                // Only items with an execution order take part. Their present order decides every
                // tie in the loop below.
                List<ICFCItem> ordered = implObj.Items.Cast<ICFCItem>().Where(item => implObj.GetExecutionOrder(item) >= 0).ToList();
                LDictionary<long, bool[]> itemIdsToFeedbacks = new LDictionary<long, bool[]>();
                // Fills, for each element, a flag array indexed like its inputs. IsFree skips the
                // inputs whose flag is true.
                foreach (ICFCItem item in ordered)
                    FindFeedbacks(item, itemIdsToFeedbacks, inputPinIdsToOutputPinIds, implObj);

                LHashSet<long> orderedIds = new LHashSet<long>(ordered.Select(item => item.Id));
                // placed holds the ids already moved to result. orderedIds lets IsFree ignore
                // sources that are outside the ordering.
                LHashSet<long> placed = new LHashSet<long>();
                List<ICFCItem> result = new List<ICFCItem>();
                // Each pass places exactly one item, so the loop ends after ordered.Count passes,
                // and each pass scans the whole list. Example: with the order A, B, C where C
                // feeds A, the first pass skips A (C is not placed yet) and places B. The second
                // pass still skips A and places C. The third pass places A, so the result is B, C,
                // A.
                while (result.Count < ordered.Count)
                {
                    // The first element in the present order whose fed inputs are all placed goes next;
                    // when none is free (a loop), the first one left goes.
                    ICFCItem next = ordered.FirstOrDefault(item => !placed.Contains(item.Id) && IsFree(item, placed, orderedIds, itemIdsToFeedbacks, inputPinIdsToOutputPinIds, implObj))
                        ?? ordered.First(item => !placed.Contains(item.Id));
                    placed.Add(next.Id);
                    result.Add(next);
                }
                // An unchanged order passes no actions at all.
                if (result.SequenceEqual(ordered))
                    return;
                // Reordering is done by removing all ordered items and then adding each one back,
                // in result order.
                action(new RemoveAction(_adapter.Host, result.Select(item => item.Id).ToArray(), false, _adapter.RoutingPathsOrNull));
                foreach (ICFCItem item in result)
                    action(new AddAction(_adapter.Host, item, -1, false, false, _adapter.RoutingPathsOrNull));
            }

            private static bool IsFree(ICFCItem item, LHashSet<long> placed, LHashSet<long> orderedIds,
                LDictionary<long, bool[]> itemIdsToFeedbacks, LDictionary<long, long> inputPinIdsToOutputPinIds, ICFCImplementationObject implObj)
            {
                ICFCElement element = item as ICFCElement;
                // An item that is not an element has no inputs and is always free.
                if (element == null)
                    return true;
                bool[] feedbacks;
                // An element with no entry leaves feedbacks null, so every one of its inputs is
                // checked.
                itemIdsToFeedbacks.TryGetValue(element.Id, out feedbacks);
                for (int i = 0; i < element.Inputs.Count; i++)
                {
                    if (feedbacks != null && feedbacks[i])
                        continue;
                    ICFCElement source = GetElementConnectedAtInput(element, i, inputPinIdsToOutputPinIds, implObj);
                    // Only a source that is itself in the ordering and not yet placed blocks the
                    // element. An element that feeds its own input blocks itself unless that input
                    // is flagged, and the fallback in Do then places it.
                    if (source != null && orderedIds.Contains(source.Id) && !placed.Contains(source.Id))
                        return false;
                }
                return true;
            }
        }
    }
}
