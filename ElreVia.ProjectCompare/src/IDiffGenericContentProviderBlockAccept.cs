using System.Collections.Generic;

namespace PELTELOR.ElreVia.ProjectCompare
{
    /// <summary>
    /// Takes a difference over as a block; the result names each pair taken over, true where the
    /// pair was taken as a whole block.
    /// </summary>
    public interface IDiffGenericContentProviderBlockAccept
    {
        bool CanAcceptBlock(IDiffGenericNodePair selection);
        IEnumerable<KeyValuePair<IDiffGenericNodePair, bool>> AcceptBlock(IDiffGenericNodePair selection);
    }
}
