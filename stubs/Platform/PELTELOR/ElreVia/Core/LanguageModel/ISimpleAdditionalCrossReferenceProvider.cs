// Stand-in for the IDE platform: a plug-in that adds cross references found outside the IEC texts.
using System.Collections.Generic;

namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public interface ISimpleAdditionalCrossReferenceProvider
    {
        IEnumerable<ICrossReferenceNode> ProvideAdditionalCrossReferences();
    }
}
