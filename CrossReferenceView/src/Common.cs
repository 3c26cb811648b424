using System;
using System.Collections.Generic;
using System.Linq;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.Core.Views;
using PELTELOR.ElreVia.TextDocument;

namespace PELTELOR.ElreVia.CrossReferenceView
{
    /// <summary>The selection that the browse commands work on, and the views they open.</summary>
    internal static class Common
    {
        public static readonly Guid GUID_BROWSINGCOMMANDCATEGORY = new Guid("{8E3A5F12-C4D7-4B96-A0E1-5D2F7B9C3E48}");
        public static readonly Guid GUID_CROSSREFERENCEVIEW = new Guid("{B1D6E8A3-47F2-4C05-9B3D-E2A7C1F8D064}");
        public static readonly Guid GUID_CALLTREEVIEW = new Guid("{6C2F9B47-E1A8-4D3C-85F0-A9B3D7E2C516}");

        /// <summary>The kinds of what a selection names.</summary>
        public static readonly Guid GUID_CATEGORY_VARIABLE = new Guid("{0F4E7A29-9D3B-4C81-B6E2-7A1C5D8F3B90}");
        public static readonly Guid GUID_CATEGORY_SIGNATURE = new Guid("{D7A3C5E1-2B84-4F69-A0D7-3E9B6C1F4A28}");

        public static ICrossReferenceService CrossReferences => (ICrossReferenceService)ComponentManager.Singleton.InstanceFactory.CreateInstance(new Guid("46B78F02-D871-41DF-A993-382AFF8FC20C"));

        /// <summary>
        /// The identifier at the caret of the open text editor: the expression and the declaration
        /// (the path as written; at a declaration the signature and variable, "PLC_PRG.x"), the kind
        /// of what it names, and what it names. All empty when the caret is at no known identifier.
        /// </summary>
        public static void GetSelection(out IExpression6 expression, out string declaration, out Guid category, out IIdentifierInfo[] identifierInfos)
        {
            expression = null;
            declaration = null;
            category = Guid.Empty;
            identifierInfos = null;
            TextEditorBase.TextEditor editor = EditorViews.ActiveView as TextEditorBase.TextEditor;
            ITextDocument document = editor?.FocusedDocument;
            if (document == null)
                return;
            IPreCompileContext pcc;
            SystemInstances.LanguageModelMgr.FindSignature(editor.ObjectGuid, out pcc);
            PreCompileContext context = pcc as PreCompileContext;
            if (context == null)
                return;
            int nCaret = editor.FocusedControl.CaretOffset;
            int nLine = document.FindLineByOffset(nCaret);
            int nColumn = nCaret - document.GetLineStartOffset(nLine);
            List<LexToken> tokens = new Scanner(document).Scan(false);
            int k = tokens.FindIndex(t => t.Kind == LexTokenKind.Identifier && t.Line == nLine && t.Column <= nColumn && nColumn <= t.Column + t.Text.Length);
            Signature sig;
            Variable var;
            bool bDeclaration;
            if (k < 0 || !CrossReferenceService.Resolve(context, editor.ObjectGuid, tokens, k, out sig, out var, out bDeclaration))
                return;
            int nFirst = k;
            while (nFirst >= 2 && tokens[nFirst - 1].Is(".") && tokens[nFirst - 2].Kind == LexTokenKind.Identifier)
                nFirst -= 2;
            string stPath = string.Join("", tokens.Skip(nFirst).Take(k - nFirst + 1).Select(t => t.Text));
            Selection selection = new Selection(stPath, sig, var);
            expression = selection;
            declaration = bDeclaration && var != null ? sig.OrgName + "." + var.OrgName : stPath;
            category = var != null ? GUID_CATEGORY_VARIABLE : GUID_CATEGORY_SIGNATURE;
            identifierInfos = new IIdentifierInfo[] { selection };
        }

        /// <summary>Opens the view (cross references or call tree) and shows it for the current selection.</summary>
        public static void UpdateContextInformationForCurrentSelection(Guid viewGuid, bool bActivateOnly)
        {
            IExpression6 expression;
            string declaration;
            Guid category;
            IIdentifierInfo[] infos;
            GetSelection(out expression, out declaration, out category, out infos);
            object view = APEnvironment.Engine.Frame.OpenView(viewGuid, null);
            if (bActivateOnly || infos == null)
                return;
            IIdentifierInfo info = infos.First();
            if (view is CrossReferenceView)
                ((CrossReferenceView)view).ShowCrossReferences(new[] { new SearchEntry((ISignature6)info.Signature, info.Variable as IVariable4) });
            else if (view is CallTreeView)
                ((CallTreeView)view).ShowCallTree(info.Variable == null ? info.Signature : FunctionBlockOf(info));
        }

        /// <summary>The function block that an instance variable is of; else the signature that declares the variable.</summary>
        private static ISignature FunctionBlockOf(IIdentifierInfo info)
        {
            IPreCompileContext pcc;
            SystemInstances.LanguageModelMgr.FindSignature(info.Signature.ObjectGuid, out pcc);
            return pcc?.FindSignature(Convert.ToString(info.Variable.Type)).FirstOrDefault(s => s.POUType == Operator.FUNCTION_BLOCK) ?? info.Signature;
        }
    }
}
