using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.CFCObject
{
    /// <summary>A group of elements that move together; its items are the grouped elements.</summary>
    [TypeGuid("{40F31271-CE51-4E9F-AE8F-76EC963FC82E}")]
    public class CFCElementGroup : CFCElement
    {

    }
}
