/*
 * Checks the private comparer the compare view's tree uses, fetched through its static Singleton
 * field by reflection. It orders ProjectDiffViewNode texts ignoring case and throws
 * InvalidCastException for any other node type.
 */
using System.Collections;
using System.Reflection;
using System.Windows.Forms;
using PELTELOR.ElreVia.ProjectCompare;
using Xunit;

namespace ElreVia.Tests.ProjectCompare
{
    /// <summary>The compare view's tree sorted by the part's node comparer.</summary>
    public class ProjectDiffViewNodeComparerTests
    {
        private static IComparer Comparer()
        {
            return (IComparer)typeof(ProjectDiffViewNode).Assembly
                .GetType("PELTELOR.ElreVia.ProjectCompare.ProjectDiffViewNodeComparer")
                .GetField("Singleton", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
        }

        [Fact]
        public void TreeSortsNodesByTextIgnoringCase()
        {
            using (var tree = new TreeView())
            {
                tree.Nodes.Add(new ProjectDiffViewNode("PLC_PRG"));
                tree.Nodes.Add(new ProjectDiffViewNode("alarm"));
                tree.Nodes.Add(new ProjectDiffViewNode("Blink"));
                tree.TreeViewNodeSorter = Comparer();
                // The expected order, alarm, Blink, PLC_PRG, holds only when case is ignored; an
                // ordinal compare would put the upper-case names first.
                tree.Sort();
                Assert.Equal(new[] { "alarm", "Blink", "PLC_PRG" }, new[] { tree.Nodes[0].Text, tree.Nodes[1].Text, tree.Nodes[2].Text });
            }
        }

        [Fact]
        public void OtherNodesThanDiffViewNodesAreRefused()
        {
            Assert.Throws<System.InvalidCastException>(() => Comparer().Compare(new TreeNode("a"), new ProjectDiffViewNode("b")));
        }
    }
}
