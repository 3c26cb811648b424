/*
 * The operations that cells use to change the chart, addressed by item ids rather than by objects.
 * It also looks up the cell that draws an item and lists the input assistant's categories.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using PELTELOR.ElreVia.CFCObject;
using PELTELOR.ElreVia.Controls.Controls;
using PELTELOR.ElreVia.InputAssistant;
using PELTELOR.ElreVia.Utilities;

namespace PELTELOR.ElreVia.CFCEditor
{
    /// <summary>What the editor's cells ask of the editor: edits of the chart by item id, as undoable actions.</summary>
    public interface ICFCViewModel
    {
        long? Create(ItemType type, Point pointCanvas, out ICFCText primaryText);

        void Insert(ICFCItem item, int index, bool alwaysAssignNewIds);

        void TopologicalInsert(ICFCItem item, bool alwaysAssignNewIds);

        void Remove(long[] itemIds, bool autoRemoveConnectedItems);

        void Move(long[] itemIds, Point offset);

        void Negate(long[] itemIds);

        void EnEno(long[] itemIds);

        void SetResetRef(long itemId, SetResetRef setResetRef);

        void ChangeText(long itemId, string newText, bool newModifiable);

        /// <summary>
        /// The ChangeText overloads find a text by its item id, by a box's pin index and side, or
        /// by a box and the flag named instance.
        /// </summary>
        void ChangeText(long boxId, int index, bool input, string newText, bool newModifiable);

        void ChangeText(long boxId, bool instance, string newText, bool newModifiable);

        void ChangeParameter(long parameterId, string newValue);

        /// <summary>
        /// Adding a pin takes a PinDirection, while removing a pin takes a bool input flag for the
        /// side.
        /// </summary>
        void AddPinToComplexElement(long elementId, int index, PinDirection direction);

        void RemovePinFromComplexElement(long elementId, int index, bool input);

        void UnlockConnections(long[] connectionIds);

        IGfxCell GetCellForItem(long itemId);

        IEnumerable<IInputAssistantCategory> InputAssistantCategories { get; }
    }
}
