using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.CFCObject
{
    /// <summary>The sink end of a connection mark: its output carries the input of the source mark of the same name.</summary>
    [TypeGuid("{9E94943E-4951-4DA7-A4E2-1F1BB71A6228}")]
    public class CFCSinkConnectionMark : CFCElement
    {
        public CFCSinkConnectionMark()
        {
            Outputs.Add(new CFCOutputPin());
            AddText("???", true);
        }
    }
}
