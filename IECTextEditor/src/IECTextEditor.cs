using System;
using System.Collections.Generic;
using System.Linq;
using PELTELOR.ElreVia.AutoDeclare;
using PELTELOR.ElreVia.Controls.Controls;
using PELTELOR.ElreVia.Core.Commands;
using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.TextDocument;

namespace PELTELOR.ElreVia.IECTextEditor
{
    /// <summary>
    /// The editor of one IEC text of an object (its declaration or its implementation), on the text
    /// control: it marks the messages of the precompile check and the compiler in the margin, shows
    /// quick tips, offers the inputs of FB_init when an instance is declared with "(", offers the
    /// smart tags of the plug-ins, prints the text, and prefixes a variable that auto declare put
    /// into a qualified_only list with the list's name where the user declared it.
    /// </summary>
    public class IECTextEditor : AbstractIECTextEditorBase, ISmartTagContext
    {
        private readonly bool _bDeclaration;
        private readonly MessageIndicationController _messages;

        public IECTextEditor(SynEdControl control, int nProjectHandle, Guid objectGuid, bool bDeclaration)
            : base(control, nProjectHandle, objectGuid)
        {
            _bDeclaration = bDeclaration;
            _messages = new MessageIndicationController(this);
            _messages.Initialize();
            control.SmartTagContext = this;
            control.MarginProvider = Mark;
            control.QuickTipProvider = QuickTip;
            control.IntelliSenseProvider = IntelliSense;
            control.PrintPainterProvider = () => new TextPrintPainter(GetTextDocument(false), -1, 0);
            AutoDeclareCommand.Declared += OnDeclared;
            control.Disposed += (s, e) =>
            {
                _messages.Uninitialize();
                AutoDeclareCommand.Declared -= OnDeclared;
            };
        }

        /// <summary>The messages of the precompile check are marked as the user types.</summary>
        public bool ShowPrecompileErrors => true;

        /// <summary>The values shown in the text while online; this IDE shows none.</summary>
        public object InlineMonitoring => null;

        public bool IsDeclarationEditor() => _bDeclaration;

        /// <summary>The text of the first message marked at the line (errors first); null when none.</summary>
        private string Mark(int nLine)
        {
            return _messages.GetMessageIndications(nLine, p => true).OrderBy(p => p.Severity).Select(p => p.Text).FirstOrDefault();
        }

        /// <summary>The tokens of the line and the index of the identifier at the offset; -1 when none.</summary>
        private List<LexToken> TokensAt(int nOffset, out int nIndex)
        {
            ITextDocument document = GetTextDocument(false);
            int nLine = document.FindLineByOffset(Math.Min(nOffset, document.Length));
            int nColumn = nOffset - document.GetLineStartOffset(nLine);
            List<LexToken> tokens = new Scanner(document.GetLineText(nLine)).Scan(false);
            nIndex = tokens.FindIndex(t => t.Kind == LexTokenKind.Identifier && t.Column <= nColumn && nColumn < t.Column + t.Text.Length);
            return tokens;
        }

        /// <summary>
        /// The quick tip of the identifier at the offset, with what stands before it joined by dots
        /// (a.b.c); in a declaration, the FB_init of the type that an instance is initialised with.
        /// </summary>
        private string QuickTip(int nOffset)
        {
            int k;
            List<LexToken> tokens = TokensAt(nOffset, out k);
            if (k < 0)
                return null;
            int nFirst = k;
            while (nFirst >= 2 && tokens[nFirst - 1].Is(".") && tokens[nFirst - 2].Kind == LexTokenKind.Identifier)
                nFirst -= 2;
            string stPath = string.Join(string.Empty, tokens.Skip(nFirst).Take(k - nFirst + 1).Select(t => t.Text));
            QuickTipData data = _bDeclaration && k + 1 < tokens.Count && tokens[k + 1].Is("(")
                ? QuickTipBuilder.Instance.GetQuickTipDataFBInit(ObjectGuid, stPath)
                : null;
            return (data ?? QuickTipBuilder.Instance.GetQuickTipData(ObjectGuid, stPath))?.ToString();
        }

        /// <summary>In a declaration, after "name : FB(": the inputs of the block's FB_init; else none.</summary>
        private IntelliSenseItem[] IntelliSense(int nCaret)
        {
            ITextDocument document = GetTextDocument(false);
            if (!_bDeclaration || nCaret <= 0 || nCaret > document.Length)
                return null;
            int nLine = document.FindLineByOffset(nCaret);
            string stSnippet = document.GetText(document.GetLineStartOffset(nLine), nCaret - document.GetLineStartOffset(nLine));
            List<LexToken> tokens = new Scanner(stSnippet).Scan(false);
            int nOpen = tokens.FindLastIndex(t => t.Is("("));
            if (nOpen < 1 || tokens[nOpen - 1].Kind != LexTokenKind.Identifier)
                return null;
            string stAccessPath = tokens[nOpen - 1].Text;
            if (!FB_InitInputsIntelliSenseBuilder.Instance.IsFunctionBlockWithFB_InitMethod(this, ObjectGuid, ref stAccessPath, stSnippet))
                return null;
            return FB_InitInputsIntelliSenseBuilder.Instance.GetIntelliSenseItems(ObjectGuid, stAccessPath);
        }

        /// <summary>After auto declare: the line of this text where the user declared the variables gets their list's name where it is qualified_only.</summary>
        private void OnDeclared(IAutoDeclare[] declarations)
        {
            ISourcePosition position = declarations.OfType<IAutoDeclare6>().Select(d => d.Position).FirstOrDefault(p => p != null);
            if (position == null || position.ProjectHandle != ProjectHandle || position.ObjectGuid != ObjectGuid || SynEdControl.IsDisposed)
                return;
            int nLine = GetTextDocument(false).FindLineById(position.Position);
            if (nLine < 0)
                return;
            string stBefore = GetTextDocument(false).Text;
            new AutoDeclareGvlQualifierHelper().Qualify(declarations, SynEdControl, nLine);
            if (GetTextDocument(false).Text == stBefore)
                return;
            SynEdControl.ReloadFromBuffer();
            IMetaObject mo = APEnvironment.ObjectMgr.GetObjectToModify(ProjectHandle, ObjectGuid);
            APEnvironment.ObjectMgr.SetObject(mo, true, null);
        }
    }
}
