/*
 * Fills a details list with one row per reference of each searched entry. For each entry it
 * fetches the precompile context of the entry signature's object and asks the cross references for
 * the places where it is used. Row turns each place into five texts: the object name comes from
 * the object manager, and the line and column come from splitting the packed source position and
 * finding its line id in the object's source documents. Every row is collected in Rows before any
 * is put into the list, so Rows always mirrors what the list shows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.Utilities;

namespace PELTELOR.ElreVia.CrossReferenceView
{
    /// <summary>
    /// The cross-reference view: for each searched entry, each place of the project where it is
    /// declared or used: the object, the line and column, the access, and the line's text.
    /// </summary>
    [TypeGuid("{B1D6E8A3-47F2-4C05-9B3D-E2A7C1F8D064}")]
    public class CrossReferenceView : UserControl
    {
        private readonly ListView _list = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true };

        public CrossReferenceView()
        {
            Text = "Cross references";
            foreach (string stColumn in new[] { "Symbol", "Object", "Position", "Access", "Text" })
                _list.Columns.Add(stColumn, 140);
            Controls.Add(_list);
        }

        /// <summary>The rows shown: symbol, object, "line:column", access, text of the line.</summary>
        public List<string[]> Rows { get; } = new List<string[]>();

        public void ShowCrossReferences(SearchEntry[] entries)
        {
            Rows.Clear();
            _list.Items.Clear();
            foreach (SearchEntry entry in entries)
            {
                // Hiding applies only to entries that search a signature itself; an entry with a
                // variable is shown even when its signature is hidden.
                if (entry.Variable == null && VisibilityUtil.IsHiddenSignature(entry.Signature, GUIHidingFlags.CrossReferenceView))
                    continue;
                IPreCompileContext pcc;
                SystemInstances.LanguageModelMgr.FindSignature(entry.Signature.ObjectGuid, out pcc);
                // Entries whose object has no context give no rows.
                if (pcc == null)
                    continue;
                foreach (ICrossReferenceNode node in Common.CrossReferences.FindReferences(pcc, entry.Signature, entry.Variable))
                    Rows.Add(Row(entry, node));
            }
            foreach (string[] row in Rows)
                _list.Items.Add(new ListViewItem(row));
        }

        private static string[] Row(SearchEntry entry, ICrossReferenceNode node)
        {
            ISourcePosition pos = node.AccessInfo.Position;
            string stObject = SystemInstances.ObjectMgr.GetMetaObjectStub(pos.ProjectHandle, pos.ObjectGuid).Name;
            string stPlace = string.Empty, stText = string.Empty;
            ILanguageModelProvider provider = SystemInstances.ObjectMgr.GetObjectToRead(pos.ProjectHandle, pos.ObjectGuid).Object as ILanguageModelProvider;
            long nLineId;
            short nOffset;
            // The packed position holds a line id and a column offset.
            PositionHelper.SplitPosition(pos.Position, out nLineId, out nOffset);
            // If the object is not a language model provider, there are no documents, and place
            // and text stay empty strings.
            foreach (TextDocument.ITextDocument document in provider?.GetSourceDocuments() ?? new TextDocument.ITextDocument[0])
            {
                int nLine = document.FindLineById(nLineId);
                // A document that lacks the line id is skipped; if several documents hold it, the
                // last one wins.
                if (nLine < 0)
                    continue;
                // Both are shown counting from one: line index 9 with offset 4 gives "10:5".
                stPlace = (nLine + 1) + ":" + (nOffset + 1);
                stText = document.GetLineText(nLine).Trim();
            }
            return new[] { entry.ToString(), stObject, stPlace, node.AccessInfo.Access.ToString(), stText };
        }
    }
}
