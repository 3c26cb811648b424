/*
 * Checks two parts of the project-compare support: the longest common subsequence of two line
 * lists, and how NVL metadata nodes present themselves to the generic diff tree. The LCS tests
 * turn texts into object arrays with Lines and compare them with an ordinal comparer. The node
 * test builds two nearly identical settings nodes and compares them node by node.
 */
using System;
using System.Collections;
using System.Linq;
using PELTELOR.ElreVia.DiffUtilities;
using PELTELOR.ElreVia.NVLEditor;
using PELTELOR.ElreVia.ProjectCompare;
using Xunit;

namespace ElreVia.Tests.Compare
{
    public class DiffAndNvlNodeTests
    {
        private static object[] Lines(string stText)
        {
            // An empty text gives no lines at all. Split would return one empty line, which would
            // then count as a common element of two empty texts.
            return stText.Length == 0 ? new object[0] : stText.Split('\n').Cast<object>().ToArray();
        }

        [Fact]
        public void LcsPairsTheCommonLinesOfTwoTextsInOrder()
        {
            IntPair[] pairs = DiffHelper.CalculateLcs(Lines("a\nb\nc\nd\ne"), Lines("x\nb\nc\ne\ny"), StringComparer.Ordinal);
            // Pairs are zero-based indices into the two lists. b is at 1 in both, c at 2 in both,
            // and e at 4 in the first and 3 in the second; a, d, x and y have no partner.
            Assert.Equal(new[] { "1-1", "2-2", "4-3" }, pairs.Select(p => p.first + "-" + p.second));
        }

        [Fact]
        public void LcsOfAnEmptyTextIsEmpty()
        {
            Assert.Empty(DiffHelper.CalculateLcs(Lines(""), Lines("a\nb"), StringComparer.Ordinal));
            Assert.Empty(DiffHelper.CalculateLcs(Lines("a"), Lines("b"), StringComparer.Ordinal));
        }

        [Fact]
        public void NvlNodesShowKeyAndValueAndHideGuidEntries()
        {
            NVLMetaDataNode left = new NVLMetaDataNode("Settings");
            left.Add("Port", 1202);
            left.Add("Task", Guid.Parse("11111111-2222-3333-4444-555555555555"));
            NVLMetaDataNode right = new NVLMetaDataNode("Settings");
            right.Add("Port", 1203);
            right.Add("Task", Guid.Parse("11111111-2222-3333-4444-555555555555"));

            IDiffGenericNode l = left, r = right;
            Assert.Equal("Settings", l.GetString());
            Assert.Equal("Port: 1202", l.ChildNodes[0].GetString());
            Assert.False(l.ChildNodes[0].EqualsFlat(r.ChildNodes[0]));
            Assert.IsNotType<HiddenNVLMetaDataNode>(l.ChildNodes[0]);
            // The Guid entry becomes a node that is shown only when it differs, and here it is
            // equal on both sides.
            Assert.IsAssignableFrom<IDiffGenericNodeShowOnlyIfDifferent>(l.ChildNodes[1]);
            Assert.True(l.ChildNodes[1].EqualsFlat(r.ChildNodes[1]));
            // EqualsFlat on the parents is true although Port differs, so it compares only the
            // node itself and not its children.
            Assert.True(l.EqualsFlat(r));
            Assert.Throws<NotImplementedException>(() => left.AssignValue(null, 1));
        }
    }
}
