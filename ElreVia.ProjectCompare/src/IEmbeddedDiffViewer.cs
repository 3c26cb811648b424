using System;
using System.Collections;
using System.Windows.Forms;

namespace PELTELOR.ElreVia.ProjectCompare
{
    /// <summary>The compare view of two versions of an object, with stepping through and accepting differences.</summary>
    public interface IEmbeddedDiffViewer
    {
        Control EmbeddedControl { get; }

        Control[] Panes { get; }

        string LeftLabel { get; }

        string RightLabel { get; }

        void UpdateContents(bool bOpposeChanges);

        /// <summary>Ends the comparison; with commit, the accepted differences are written to the left object.</summary>
        void Finish(bool bCommit);

        bool IsDirty();

        bool CanNextDiff { get; }

        void NextDiff();

        bool CanPreviousDiff { get; }

        void PreviousDiff();

        bool CanAcceptBlock { get; }

        void AcceptBlock();

        bool CanAcceptSingle { get; }

        void AcceptSingle();

        bool CanAcceptProperties { get; }

        void AcceptProperties();

        bool CanOpposeChanges { get; }

        bool CanHandleIgnoreWhitespace { get; }

        bool CanHandleIgnoreComments { get; }

        bool CanHandleIgnoreProperties { get; }

        int AdditionsCount { get; }

        int DeletionsCount { get; }

        int ChangesCount { get; }
    }
}
