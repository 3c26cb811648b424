using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.CFCObject
{
    /// <summary>A return from the POU when its input is TRUE.</summary>
    [TypeGuid("{B3224749-F9D1-4135-A0DB-010F406D1105}")]
    public class CFCReturnElement : CFCElement
    {
        public CFCReturnElement()
        {
            Inputs.Add(new CFCInputPin());
            Texts.Add(new CFCReturnText());
        }
        public override bool HasExecutionOrder
        {
            get { return true; }
        }
    }
}
