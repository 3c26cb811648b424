using System;
using System.Windows.Forms;

namespace PELTELOR.ElreVia.ProjectCompare {
    /// <summary>
    /// A node of the project compare view's tree: one object of the compared projects, shown by its
    /// name. The view sorts its nodes with <see cref="ProjectDiffViewNodeComparer"/>.
    /// </summary>
    public class ProjectDiffViewNode : TreeNode {
        public ProjectDiffViewNode(string stText) : base(stText) {
        }

        /// <summary>Orders nodes by their text, without regard to case.</summary>
        public int CompareTo(ProjectDiffViewNode other) {
            return string.Compare(Text, other.Text, StringComparison.CurrentCultureIgnoreCase);
        }
    }
}
