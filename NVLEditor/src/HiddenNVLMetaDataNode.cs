/*
 * Metadata node identical to its base except for the IDiffGenericNodeShowOnlyIfDifferent marker;
 * Add(string, Guid) creates these.
 */
using PELTELOR.ElreVia.ProjectCompare;

namespace PELTELOR.ElreVia.NVLEditor
{
    class HiddenNVLMetaDataNode : NVLMetaDataNode, IDiffGenericNodeShowOnlyIfDifferent
    {
        internal HiddenNVLMetaDataNode(string text, object value = null)
            : base(text, value)
        {
        }
    }
}
