// Stand-in for the IDE platform: the compare engine. It compares two lists of items with a
// comparer (0: the same item) along their longest common run; in the gaps an item stands opposite
// the next item of its class on the other side as changed, the others are on one side only.
using System.Collections;
using System.Collections.Generic;
using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.ProjectCompare.Contents.Impl
{
    [TypeGuid("{7C7CB79F-1A93-490b-A445-0323F024BFD1}")]
    public class DiffEngine : IDiffEngine3
    {
        private class DiffItem : IDiffItem
        {
            public DiffItem(object left, object right, DiffState state)
            {
                LeftItem = left;
                RightItem = right;
                DiffState = state;
            }

            public object LeftItem { get; }

            public object RightItem { get; }

            public DiffState DiffState { get; }
        }

        public IDiffItem[] Compare(IList left, IList right, IDiffComparer comparer, bool bIgnoreWhitespace, bool bIgnoreComments, bool bDeep, bool bOpposeChanges)
        {
            int[,] lcs = new int[left.Count + 1, right.Count + 1];
            for (int i = left.Count - 1; i >= 0; i--)
                for (int j = right.Count - 1; j >= 0; j--)
                    lcs[i, j] = comparer.Compare(left[i], right[j]) == 0 ? lcs[i + 1, j + 1] + 1 : System.Math.Max(lcs[i + 1, j], lcs[i, j + 1]);
            List<IDiffItem> items = new List<IDiffItem>();
            List<object> gapLeft = new List<object>(), gapRight = new List<object>();
            int x = 0, y = 0;
            while (x < left.Count || y < right.Count)
            {
                if (x < left.Count && y < right.Count && comparer.Compare(left[x], right[y]) == 0)
                {
                    AddGap(items, gapLeft, gapRight);
                    items.Add(new DiffItem(left[x++], right[y++], DiffState.Equal));
                }
                else if (y >= right.Count || (x < left.Count && lcs[x + 1, y] >= lcs[x, y + 1]))
                    gapLeft.Add(left[x++]);
                else
                    gapRight.Add(right[y++]);
            }
            AddGap(items, gapLeft, gapRight);
            return items.ToArray();
        }

        private static void AddGap(List<IDiffItem> items, List<object> gapLeft, List<object> gapRight)
        {
            foreach (object left in gapLeft)
            {
                object right = gapRight.Find(r => r.GetType() == left.GetType());
                if (right != null)
                    gapRight.Remove(right);
                items.Add(new DiffItem(left, right, right != null ? DiffState.Modified : DiffState.LeftOnly));
            }
            foreach (object right in gapRight)
                items.Add(new DiffItem(null, right, DiffState.RightOnly));
            gapLeft.Clear();
            gapRight.Clear();
        }

        public IDiffItem CompareObject(object left, object right, IDiffComparer comparer, bool bIgnoreWhitespace, bool bIgnoreComments, bool bDeep, bool bOpposeChanges)
        {
            return new DiffItem(left, right, comparer.Compare(left, right) == 0 ? DiffState.Equal : DiffState.Modified);
        }

        public object CreateDiffItem(object left, object right, DiffState diffState) => new DiffItem(left, right, diffState);
    }
}
