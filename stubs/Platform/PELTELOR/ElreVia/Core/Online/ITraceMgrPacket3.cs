// Stand-in for the IDE platform: a trace packet as the controller's trace manager runs it.
using System.Collections.Generic;

namespace PELTELOR.ElreVia.Core.Online
{
    public interface ITraceMgrPacket3
    {
        string stComment { get; }

        /// <summary>A sample every N cycles of the task.</summary>
        uint uiEveryNCycles { get; }

        /// <summary>The samples that the controller keeps (the oldest go first).</summary>
        uint uiBufferEntries { get; }

        uint uiPostTriggerSamples { get; }

        /// <summary>The expressions that the packet records.</summary>
        IList<string> Variables { get; }

        /// <summary>Takes a sample that the controller sent: its time stamp (µs) and one value per variable.</summary>
        void AddSample(ulong ulTimeStamp, double[] adValues);
    }
}
