// Stand-in for the IDE platform: a meta object that a compiled library stores with properties added by the plug-ins.
using System.Collections.Generic;
namespace PELTELOR.ElreVia.Core.Objects
{
    public interface ICompiledLibraryAmendableMetaObject
    {
        IMetaObject CloneWithAdditionalProperties(List<IObjectProperty> additionalProperties);
    }
}
