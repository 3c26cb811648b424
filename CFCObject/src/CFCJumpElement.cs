using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.CFCObject
{
    /// <summary>A jump to a label when its input is TRUE.</summary>
    [TypeGuid("{404FA8FC-32E0-49d9-B784-1152D85CE7B3}")]
    public class CFCJumpElement : CFCElement
    {
        public CFCJumpElement()
        {
            Inputs.Add(new CFCInputPin());
            AddText("???", true);
        }
        public override bool HasExecutionOrder
        {
            get { return true; }
        }
    }
}
