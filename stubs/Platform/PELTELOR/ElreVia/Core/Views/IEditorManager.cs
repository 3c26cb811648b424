// Stand-in for the IDE platform: the editors that are open.
using System;
using PELTELOR.ElreVia.Core.Objects;

namespace PELTELOR.ElreVia.Core.Views
{
    public interface IEditorManager
    {
        /// <summary>The open editors of the object.</summary>
        IEditor[] GetEditors(int nProjectHandle, Guid objectGuid);

        /// <summary>All open editors.</summary>
        IEditor[] GetEditors();

        /// <summary>Stores what the editor shows into its object.</summary>
        void SaveEditor(IEditor editor, bool bCommit);

        /// <summary>Stores what every open editor shows into its object.</summary>
        void SaveAllEditors(bool bCommit);
    }
}
