using System;
using PELTELOR.ElreVia.Controls.Controls;
using PELTELOR.ElreVia.TextDocument;

namespace PELTELOR.ElreVia.IECTextEditor
{
    /// <summary>The base of the editors of one IEC text of an object: its text control and the object it shows.</summary>
    public abstract class AbstractIECTextEditorBase
    {
        protected AbstractIECTextEditorBase(SynEdControl control, int nProjectHandle, Guid objectGuid)
        {
            SynEdControl = control;
            ProjectHandle = nProjectHandle;
            ObjectGuid = objectGuid;
        }

        public SynEdControl SynEdControl { get; }

        public int ProjectHandle { get; }

        public Guid ObjectGuid { get; }

        /// <summary>The text that the editor shows; bForModification: it is to be changed.</summary>
        public ITextDocument GetTextDocument(bool bForModification) => SynEdControl.Buffer;
    }
}
