using PELTELOR.ElreVia.CAMObject;
using System.Collections;
using System.Collections.Generic;

namespace Lorvolin.GMCProgrammer.GM.GMCAMObject
{
    /// <summary>
    /// Extends the ELREVIA cam data content with editor state, including per-segment profile data
    /// keyed by string.
    /// </summary>
    public interface IGMCAMDataContent : ICAMDataContent
    {
        string Name { get; set; }
        ICAMArea Dimension { get; set; }
        bool Periodic { get; set; }
        double Period { get; set; }
        ArrayList Points { get; set; }
        ArrayList Segments { get; set; }
        uint ContinuityRequirements { get; set; }
        ArrayList TappetTracks { get; set; }
        /// <summary>
        /// Keyed by the same string passed to GetProfilesdata and ModifyGMSegmentModelRotaryknife.
        /// </summary>
        Dictionary<string, List<double>> Profiledatas { get; set; }
    }
}
