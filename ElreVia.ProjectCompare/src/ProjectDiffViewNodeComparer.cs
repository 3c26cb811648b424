/*
 * Orders ProjectDiffViewNode objects for non-generic sorting APIs by casting both arguments and
 * deferring to the node's own CompareTo.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace PELTELOR.ElreVia.ProjectCompare {
    class ProjectDiffViewNodeComparer : IComparer {
        /// <summary>
        /// One shared instance.
        /// </summary>
        internal static readonly ProjectDiffViewNodeComparer Singleton = new ProjectDiffViewNodeComparer();
        public int Compare(Object x, Object y) {
            // Any argument that isn't a ProjectDiffViewNode makes these casts throw; a null left
            // node fails at CompareTo.
            ProjectDiffViewNode left = (ProjectDiffViewNode)x;
            ProjectDiffViewNode right = (ProjectDiffViewNode)y;
            return left.CompareTo(right);
        }
    }
}
