// Stand-in for the IDE platform: the generic comparison service, which pairs the children of two
// compare nodes (longest common run of flat-equal nodes; in the gaps, nodes with a value or that
// oppose despite changes stand opposite a node of their class).
using System.Collections.Generic;
using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.ProjectCompare.Contents.Impl
{
    [TypeGuid("{6F22383A-E8FE-44B3-A74F-658FADF8824D}")]
    public class GenericComparisonService : IDiffGenericComparisonService
    {
        public IList<IDiffGenericNodePair> PairChildNodes(IDiffGenericNode left, IDiffGenericNode right)
        {
            IList<IDiffGenericNode> l = left != null ? left.ChildNodes : new IDiffGenericNode[0];
            IList<IDiffGenericNode> r = right != null ? right.ChildNodes : new IDiffGenericNode[0];
            int[,] lcs = new int[l.Count + 1, r.Count + 1];
            for (int i = l.Count - 1; i >= 0; i--)
                for (int j = r.Count - 1; j >= 0; j--)
                    lcs[i, j] = l[i].EqualsFlat(r[j]) ? lcs[i + 1, j + 1] + 1 : System.Math.Max(lcs[i + 1, j], lcs[i, j + 1]);
            List<IDiffGenericNodePair> rows = new List<IDiffGenericNodePair>();
            List<IDiffGenericNode> gapLeft = new List<IDiffGenericNode>(), gapRight = new List<IDiffGenericNode>();
            int x = 0, y = 0;
            while (x < l.Count || y < r.Count)
            {
                if (x < l.Count && y < r.Count && l[x].EqualsFlat(r[y]))
                {
                    AddGap(rows, gapLeft, gapRight);
                    rows.Add(new DiffGenericNodePair(l[x++], r[y++]));
                }
                else if (y >= r.Count || (x < l.Count && lcs[x + 1, y] >= lcs[x, y + 1]))
                    gapLeft.Add(l[x++]);
                else
                    gapRight.Add(r[y++]);
            }
            AddGap(rows, gapLeft, gapRight);
            for (int i = 0; i < rows.Count; i++)
            {
                if (rows[i].Left is IDiffGenericListMemberNode lm) lm.VirtualIndex = i;
                if (rows[i].Right is IDiffGenericListMemberNode rm) rm.VirtualIndex = i;
            }
            return rows;
        }

        private static void AddGap(List<IDiffGenericNodePair> rows, List<IDiffGenericNode> gapLeft, List<IDiffGenericNode> gapRight)
        {
            foreach (IDiffGenericNode node in gapLeft)
            {
                IDiffGenericNode opposite = gapRight.Find(n => n.GetType() == node.GetType()
                    && (node is IDiffGenericNodeWithSimpleValue || node is IDiffGenericNodeOpposeDespiteChanges));
                if (opposite != null)
                    gapRight.Remove(opposite);
                rows.Add(new DiffGenericNodePair(node, opposite));
            }
            foreach (IDiffGenericNode node in gapRight)
                rows.Add(new DiffGenericNodePair(null, node));
            gapLeft.Clear();
            gapRight.Clear();
        }
    }
}
