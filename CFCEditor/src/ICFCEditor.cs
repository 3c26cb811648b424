using System;
using System.Collections.Generic;
using System.Drawing;
using PELTELOR.ElreVia.CFCObject;
using PELTELOR.ElreVia.Controls.Controls;
using PELTELOR.ElreVia.InputAssistant;
using PELTELOR.ElreVia.Utilities;

namespace PELTELOR.ElreVia.CFCEditor
{
    /// <summary>The graphical CFC editor, as other plug-ins find it: an editor of a CFC body.</summary>
    public interface ICFCEditor : PELTELOR.ElreVia.Core.Objects.IEditor, PELTELOR.ElreVia.Core.Views.IEditorView
    {
    }
}
