/*
 * Extends the compare-view contract with switchable display modes and accept states for the
 * differences, which a host can query and set.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace PELTELOR.ElreVia.ProjectCompare
{
    /// <summary>A compare view with accept states and display modes.</summary>
    public interface IEmbeddedDiffViewer2 : IEmbeddedDiffViewer
    {
        DiffDisplayMode SupportedDisplayModes { get; }

        DiffDisplayMode CurrentDisplayMode { get; }

        void SetDisplayMode(DiffDisplayMode mode);

        /// <summary>
        /// Nullable, so a viewer can report that no accept state is current.
        /// </summary>
        AcceptState? CurrentAcceptState { get; }

        DiffState? CurrentDiffState { get; }

        void SetAllAcceptStates(AcceptState acceptState);

        void SetSingleAcceptState(AcceptState state);

        void SetBlockAcceptState(AcceptState state);

        bool IsEverythingAccepted();

        /// <summary>
        /// Nullable, so a viewer may report no count for a state.
        /// </summary>
        int? GetAcceptionCount(DiffState state);
    }
}
