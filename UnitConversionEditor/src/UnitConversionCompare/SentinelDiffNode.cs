/*
 * Applies a list merge to a unit-conversion object, with every entry keyed by a virtual index. The
 * object's current conversions are mapped to the virtual indices of this node's child conversion
 * nodes, deletions are dropped and insertions added to that map. The object's list is then emptied
 * and refilled in ascending index order. A re-added conversion whose id collides gets a new unused
 * id.
 */
using System;
using System.Collections.Generic;
using PELTELOR.ElreVia.ProjectCompare;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.UnitConversionObject;

namespace PELTELOR.ElreVia.UnitConversionEditor.UnitConversionCompare
{
    internal sealed class SentinelDiffNode : UnitConversionDiffNodeBase, IDiffGenericListNode
    {
        #region constructor

        internal SentinelDiffNode(IDiffGenericContentProviderBase provider)
            : base(provider)
        {
        }
        #endregion

        #region implementation of IDiffGenericListNode
        #region implementation of IDiffGenericNode
        /// <summary>
        /// The sentinel never matches another node, so it is never merged away as unchanged.
        /// </summary>
        public override bool EqualsFlat(IDiffGenericNode other)
        {
            return false;
        }
        /// <summary>
        /// The sentinel only carries the list's children and has no display text.
        /// </summary>
        public override string GetString()
        {
            throw new InvalidOperationException("SentinelDiffNode must not be used for displaying to the user");
        }
        #endregion
        
        public void InsertAndDeleteFromList(IObject obj, IEnumerable<IDiffGenericListMemberNode> insertions, 
            IEnumerable<IDiffGenericListMemberNode> deletions)
        {
            IUnitConversionObject convObj = obj as IUnitConversionObject;
            if (convObj == null)
            {
                throw new ArgumentException("Wrong object type for UnitConversionObject");
            }
            // The sorted keys fix the refill order, and Add throws on a duplicate key, so an
            // insertion whose virtual index is still occupied fails.
            SortedList<int, IUnitConversionBase> virtIndex2Conversion = new SortedList<int, IUnitConversionBase>();
            InsertConversionsAtVirtualIndex(convObj, virtIndex2Conversion);
            foreach (IDiffGenericListMemberNode delNode in deletions)
            {
                // Removing a key that is not present leaves the map unchanged.
                virtIndex2Conversion.Remove(delNode.VirtualIndex);
            }
            ConversionDiffNode cdNode;
            foreach (IDiffGenericListMemberNode insNode in insertions)
            {
                cdNode = insNode as ConversionDiffNode;
                virtIndex2Conversion.Add(insNode.VirtualIndex, cdNode.Conversion);
            }
            // Clearing first lets the refill below set each conversion's position purely by its
            // virtual index.
            while (convObj.ConversionList.Count > 0) //Move element (position will be evaluated by index afterwards anyway)
            {
                string conversionName = convObj.ConversionList[0].ConversionName;
                convObj.RemoveConversion(conversionName);
            }
            foreach (IUnitConversionBase c in virtIndex2Conversion.Values)
            {
                IUnitConversionBase added = convObj.AddConversion(c);
                // A conversion of the other object may bring an id that a conversion here already has.
                if (convObj.GetConversion(added.ConversionId) == added) continue;
                int id;
                // Ids are drawn until one is unused; if GetNextId gives 5 and 5 is taken, it draws
                // again.
                do id = ((IUnitConversionObject2)convObj).GetNextId(); while (convObj.GetConversion(id) != null);
                convObj.SetConversionId(added, id);
            }
        }

        private void InsertConversionsAtVirtualIndex(IUnitConversionObject convObj,
            SortedList<int, IUnitConversionBase> virtIndex2Conversion)
        {
            int virtualIndex;
            foreach (IUnitConversionBase c in convObj.ConversionList)
            {
                virtualIndex = DeriveVirtualIndex(c);
                virtIndex2Conversion.Add(virtualIndex, c);
            }
        }

        /// <summary>
        /// Matches by ConversionId, so every conversion in the object needs a child node with the
        /// same id, or this throws.
        /// </summary>
        private int DeriveVirtualIndex(IUnitConversionBase conv)
        {
            for (int i = 0; i < ChildNodes.Count; i++)
            {
                ConversionDiffNode cn = ChildNodes[i] as ConversionDiffNode;
                if (cn.Conversion.ConversionId == conv.ConversionId) return cn.VirtualIndex;
            }
            throw new InvalidOperationException("Unexpected Conversion for deriving virtual index");
        }

        #endregion
    }
}
