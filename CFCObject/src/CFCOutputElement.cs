using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.CFCObject
{
    /// <summary>An output: a variable that its input pin is assigned to.</summary>
    [TypeGuid("{8D9E2B78-3EFE-4fe4-8160-F3A7381DDD8F}")]
    public class CFCOutputElement : CFCElement
    {
        public CFCOutputElement()
        {
            Inputs.Add(new CFCInputPinWithSetReset());
            AddText("???", true);
        }
        public override bool HasExecutionOrder
        {
            get { return true; }
        }
    }
}
