using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.CFCObject
{
    /// <summary>A CFC body whose chart is split into pages with side columns for inputs and outputs.</summary>
    [TypeGuid("{30124A67-851D-45EB-873A-0374FA1CFA68}")]
    public class PageOrientedCFCImplementationObject : CFCImplementationObject, ICFCSupportsPages
    {
    }
}
