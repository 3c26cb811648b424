// Stand-in for the IDE platform: a top object of a project source.
using System;
namespace PELTELOR.ElreVia.Core.Objects
{
    public interface IProjectSourceNode
    {
        Type ObjectType { get; }

        IObject GetObject();
    }
}
