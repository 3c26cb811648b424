// Stand-in for the IDE platform: the option storage with events for each merged value.
using System;

namespace PELTELOR.ElreVia.Core.Options
{
    public interface IOptionStorage5 : IOptionStorage4
    {
        event EventHandler<OptionMergingEventArgs> OptionMerging;

        event EventHandler<OptionEventArgs> OptionMerged;
    }
}
