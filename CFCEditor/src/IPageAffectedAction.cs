using System;

using PELTELOR.ElreVia.Core.Objects;

namespace PELTELOR.ElreVia.CFCEditor {
    /// <summary>Provides the ids of the largest pages containing the targets of a <see cref="IUndoableAction"/>.</summary>
    /// <remarks>Beginning with ElreVia V3.5 SP6 Patch 1 <para>Implemented by offline <see cref="AddOrRemovePageAfter" /> and <see cref="AddOrRemovePageBefore" />
    /// (helpers to support adding or removing pages) and by online <see cref="OnlineToggleBreakpoints" />, <see cref="OnlineToggleCommentOutChangeAction" />
    /// and <see cref="OnlineWriteValues" />.</para><para>Used by <see cref="CFCControl.PerformActions(ICommandExecutor, Boolean, Boolean)" /> 
    /// only when in online mode.</para><para>Beginning with ElreVia V3.5 SP6 Patch 3 the ids of the targets of <see cref="AddOrRemovePageAfter" /> 
    /// and <see cref="AddOrRemovePageBefore" /> are stored as attributes of those undoable actions.</para></remarks>
    internal interface IPageAffectedAction{
        /// <summary>Gets the ids of the largest pages containing the targets of the <see cref="IUndoableAction"/>.</summary>
        long[] AffectedPageIds { get; }
        
    }
}
