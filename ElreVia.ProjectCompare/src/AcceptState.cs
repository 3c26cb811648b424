using System;
using System.Collections;
using System.Windows.Forms;

namespace PELTELOR.ElreVia.ProjectCompare
{
    /// <summary>Whether a difference was taken over (accepted) or refused.</summary>
    public enum AcceptState
    {
        None,
        Accepted,
        NotAccepted
    }
}
