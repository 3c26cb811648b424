using System;
using System.Linq;
using PELTELOR.ElreVia.Core;

namespace PELTELOR.ElreVia.VisualElem
{
    /// <summary>Helpers of the input configuration.</summary>
    public static class InputUtilities
    {
        /// <summary>Whether the visualisation of the given Guid holds a frame element (a local frame selection needs one).</summary>
        public static bool IsVisuContainingAFrame(int nProjectHandle, Guid gdVisu)
        {
            // The visualisation object (104, which builds on this part) holds its elements in its VisualElemList.
            object visu = SystemInstances.ObjectMgr.GetObjectToRead(nProjectHandle, gdVisu).Object;
            IVisualElemList list = visu.GetType().GetProperty("VisualElemList")?.GetValue(visu) as IVisualElemList;
            return list != null && list.OfType<IVisualElem>().Any(e => e.FrameInformation != null);
        }
    }
}
