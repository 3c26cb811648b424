/*
 * Orders SDO nodes by object index, ascending; equal indexes or a null on either side compare as
 * equal, so subindexes are not ordered.
 */
using System.Collections;

namespace PELTELOR.ElreVia.Ethercat
{
    class SDOSourceComparer : IComparer
    {
        public int Compare(object x, object y)
        {
            SDOSelectNode node1 = (SDOSelectNode)x;
            SDOSelectNode node2 = (SDOSelectNode)y;
            if (node1 == null || node2 == null)
                return 0;
            if (node1.ItemData.uiIndex == node2.ItemData.uiIndex)
                return 0;
            if (node1.ItemData.uiIndex < node2.ItemData.uiIndex)
                return -1;
            else
                return 1;

        }
    }
}
