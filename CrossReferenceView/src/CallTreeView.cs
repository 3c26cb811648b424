/*
 * ShowCallTree clears the tree and fetches the precompile context of the signature's object. It
 * hands that context to Add, which asks the cross references for each signature's callees and
 * recurses while carrying the path of names so far. The finished tree is fully expanded; labels
 * use OrgName, while repeats are detected by Name.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.LanguageModel;

namespace PELTELOR.ElreVia.CrossReferenceView
{
    /// <summary>The call tree: a POU, the POUs it calls, those they call; a POU already on the path is shown once more and not followed.</summary>
    [TypeGuid("{6C2F9B47-E1A8-4D3C-85F0-A9B3D7E2C516}")]
    public class CallTreeView : UserControl
    {
        private readonly TreeView _tree = new TreeView { Dock = DockStyle.Fill };

        public CallTreeView()
        {
            Text = "Call tree";
            Controls.Add(_tree);
        }

        /// <summary>
        /// Null until a call tree has been shown, or after a signature whose context was not found.
        /// </summary>
        public TreeNode Root => _tree.Nodes.Count > 0 ? _tree.Nodes[0] : null;

        public void ShowCallTree(ISignature signature)
        {
            _tree.Nodes.Clear();
            IPreCompileContext pcc;
            SystemInstances.LanguageModelMgr.FindSignature(signature.ObjectGuid, out pcc);
            // Without a context the tree stays empty.
            if (pcc == null)
                return;
            TreeNode root = new TreeNode(signature.OrgName);
            // The path starts with the root's own name, so a POU that calls itself shows once more
            // below itself and stops there.
            Add(root, pcc, signature, new List<string> { signature.Name });
            _tree.Nodes.Add(root);
            root.ExpandAll();
        }

        private static void Add(TreeNode node, IPreCompileContext pcc, ISignature signature, List<string> path)
        {
            foreach (ISignature called in Common.CrossReferences.FindCalledSignatures(pcc, signature))
            {
                // Hidden callees and everything below them are left out.
                if (VisibilityUtil.IsHiddenSignature(called, GUIHidingFlags.CrossReferenceView))
                    continue;
                TreeNode child = new TreeNode(called.OrgName);
                node.Nodes.Add(child);
                // Each branch gets its own copy of the path, so a POU reached from two siblings is
                // expanded under both; only a repeat on the same chain stops. For example, A calls
                // B and B calls A gives A, B, A, where the last A is a leaf.
                if (!path.Contains(called.Name))
                    Add(child, pcc, called, path.Concat(new[] { called.Name }).ToList());
            }
        }
    }
}
