/*
 * Records which row sits at the top of a TreeTableView as a pair of node kind and signal index, so
 * the same row can be scrolled back to the top after the model has been rebuilt. IdentifyTopNode
 * captures the pair from the current view, and SetTopNode is then called with the view and the new
 * model to find that row again.
 */
using PELTELOR.ElreVia.Controls.Controls;

namespace PELTELOR.ElreVia.Trace.SignalPane
{
    internal class SignalNodeDescription
    {
        private bool _bValueNode;
        private int _iSignalIndex;

        private SignalNodeDescription(bool bValueNode, int iSignalIndex)
        {
            _bValueNode = bValueNode;
            _iSignalIndex = iSignalIndex;
        }

        internal static SignalNodeDescription IdentifyTopNode(TreeTableView ttv)
        {
            bool bValueNode = false;
            int iSignalIndex = -1;
            TreeTableViewNode node = ttv.TopNode;
            ITreeTableNode topModelNode = ttv.GetModelNode(node);
            SignalNode sn = topModelNode as SignalNode;
            // Any other top node, such as a diagram node, keeps the defaults: not a value node,
            // index -1.
            if (sn == null)
            {
                SignalValueNode svn = topModelNode as SignalValueNode;
                if (svn != null)
                {
                    bValueNode = true;
                    iSignalIndex = svn.SignalIndex;
                }
            }
            else
                iSignalIndex = sn.SignalIndex;
            return new SignalNodeDescription(bValueNode, iSignalIndex);
        }

        internal void SetTopNode(TreeTableView ttv, DefaultTreeTableModel model)
        {
            int nChildCount = model.Sentinel.ChildCount;
            bool nodeFound = false;
            int nodeIndex = 0;
            ITreeTableNode item = null;
            // Scans only the sentinel's direct children, in order, and stops at the first node of
            // the recorded kind with an equal SignalIndex; nested nodes are not searched.
            while (!nodeFound && nodeIndex < nChildCount)
            {
                item = model.Sentinel.GetChild(nodeIndex);
                if (_bValueNode)
                {
                    SignalValueNode svn = item as SignalValueNode;
                    if (svn != null)
                        nodeFound = this._iSignalIndex == svn.SignalIndex;
                }
                else
                {
                    SignalNode sn = item as SignalNode;
                    if (sn != null)
                        nodeFound = this._iSignalIndex == sn.SignalIndex;
                }
                if (!nodeFound)
                    nodeIndex++;
            }
            // If no match is found, the view's top node is left unchanged.
            if (nodeFound)
            {
                TreeTableViewNode tn = ttv.GetViewNode(item);
                ttv.TopNode = tn;
            }
        }
    }
}
