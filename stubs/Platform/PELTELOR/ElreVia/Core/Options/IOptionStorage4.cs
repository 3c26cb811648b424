// Stand-in for the IDE platform: the option storage with events around a merge.
using System;

namespace PELTELOR.ElreVia.Core.Options
{
    public interface IOptionStorage4 : IOptionStorage3
    {
        event EventHandler OptionStorageMerging;

        event EventHandler OptionStorageMerged;
    }
}
