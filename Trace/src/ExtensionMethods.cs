using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading.Tasks;
using System.Xml;
using PELTELOR.ElreVia.Controls.Controls;
using PELTELOR.ElreVia.Core.Online;
using PELTELOR.ElreVia.TraceObject;
using PELTELOR.ElreVia.Utilities;
using PELTELOR.ElreVia.Trace.SignalPane;

namespace PELTELOR.ElreVia.Trace
{
    internal static class ExtensionMethods
    {
        public static async Task<bool> ReadPacketAsync(this IDeviceTraceManager6 traceMgr, TraceObject.ITraceRecord6 record, ulong ulPacketTimeStamp)
        {
            // The continuation does not resume on the captured context, so a caller on the UI
            // thread is not back on it after this await.
            return await traceMgr.LoadPacketRawAsync(record, ulPacketTimeStamp).ConfigureAwait(false);
        }

        /// <summary>
        /// Writes the "stringified" values into the XmlWriter using the separator.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="w">The XmlWriter to write into</param>
        /// <param name="values">The values to write</param>
        /// <param name="seperator">The separator between the items.</param>
        public static void WriteValues<T>(this XmlWriter w, IEnumerable<T> values, string seperator)
        {
            // The sequence is enumerated up to three times, so it must yield the same items each
            // time. Empty input writes nothing. Values 1, 2, 3 with "," give "1,2,3" with no
            // trailing separator.
            if (values.Any())
            {
                w.WriteString(values.First().ToString());
                //Write the other values directly with preceeding separator string
                foreach (T value in values.Skip(1))
                {
                    w.WriteString(seperator + value.ToString());
                }
            }
        }

        /// <summary>
        /// Returns all signal value nodes of the table, including the ones that are children of diagram nodes.
        /// </summary>
        public static IEnumerable<SignalValueNode> GetAllSignalValueNodes(this DefaultTreeTableModel tableModel)
        {
            // Only top-level nodes and the direct children of diagram nodes are visited. The count
            // is read once, before the loop.
            int iN = tableModel.Sentinel.ChildCount;
            for (int i = 0; i != iN; i++)
            {
                ITreeTableNode node = tableModel.Sentinel.GetChild(i);
                SignalValueNode svn = node as SignalValueNode;
                DiagramNode dnd = node as DiagramNode;//Has the diagram variable as childs

                if (svn != null)
                    yield return svn;
                else if (dnd != null)
                {
                    int iChildCount = dnd.ChildCount;
                    for (int j = 0; j < iChildCount; ++j)
                    {
                        svn = dnd.GetChild(j) as SignalValueNode;
                        if (svn != null)
                        {
                            yield return svn;
                        }
                    }
                }
            }
            yield break;
        }

        /// <summary>
        /// Returns true if this diagram is visible or false otherwise.
        /// </summary>
        public static bool IsDiagramVisible(this DiagramNode diagramNode)
        {
            // A missing node or diagram counts as visible.
            bool bVisible = true;
            if (diagramNode?.Diag != null)
                bVisible = diagramNode.Diag.Visible;
            return bVisible;
        }
        /// <summary>
        /// Returns true if this diagram has no variables. Returns false if it has any or the diagram node does not contain a diagram.
        /// </summary>
        public static bool IsDiagramEmpty(this DiagramNode diagramNode)
        {
            // A missing node or diagram counts as not empty.
            bool bEmpty = false;
            if (diagramNode?.Diag != null)
                bEmpty = !diagramNode.Diag.Diagram.Variables.Any();
            return bEmpty;
        }
    }
}
