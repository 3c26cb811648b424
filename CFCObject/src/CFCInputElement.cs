using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.CFCObject
{
    /// <summary>An input: a variable, constant or expression that feeds its output pin.</summary>
    [TypeGuid("{D51129F5-DF27-4886-99D1-C564D2E2C1F6}")]
    public class CFCInputElement : CFCElement
    {
        public CFCInputElement()
        {
            Outputs.Add(new CFCOutputPin());
            AddText("???", true);
        }
    }
}
