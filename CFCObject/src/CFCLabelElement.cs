/*
 * A jump target element that starts with one text, which can be modified, and takes part in the
 * chart's execution order.
 */
using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.CFCObject
{
    /// <summary>A label that jumps go to.</summary>
    [TypeGuid("{0ED44292-0B2C-49ee-B8BF-907DDCA2ABD0}")]
    public class CFCLabelElement : CFCElement
    {
        public CFCLabelElement()
        {
            AddText("???", true);
        }
        public override bool HasExecutionOrder
        {
            get { return true; }
        }
    }
}
