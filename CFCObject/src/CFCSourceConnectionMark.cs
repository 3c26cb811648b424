using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.CFCObject
{
    /// <summary>The source end of a connection mark: its input goes to the sink marks of the same name.</summary>
    [TypeGuid("{CFA51168-A508-4D4F-A62D-D65BD44A895B}")]
    public class CFCSourceConnectionMark : CFCElement
    {
        public CFCSourceConnectionMark()
        {
            Inputs.Add(new CFCInputPin());
            AddText("???", true);
        }
    }
}
