/*
 * Provides the services and helpers that the refactoring commands share. LMM, Service, Helper and
 * CrossReferences are looked up again on every read. Factories and Configuration are built once
 * and shared by all callers. TryToOpenNodeEditor takes a cross-reference position to an open text
 * editor and puts the caret there. ResolveAtCaret scans the focused document, finds the identifier
 * under the caret and resolves it through the precompile context of the editor's object.
 */
using System;
using System.Collections.Generic;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.Core.Views;
using PELTELOR.ElreVia.TextDocument;
using PELTELOR.ElreVia.Utilities;

namespace PELTELOR.ElreVia.Refactoring
{
    /// <summary>The services and helpers that the refactoring commands share.</summary>
    static class Common
    {
        public static ILanguageModelManager LMM => SystemInstances.LanguageModelMgr;

        /// <summary>
        /// The instance factory is asked by the interface's full name on each read, and Helper
        /// reads through it, so both follow whichever system instance is registered.
        /// </summary>
        public static IRefactoringService Service => (IRefactoringService)ComponentManager.Singleton.InstanceFactory.GetSystemInstance(typeof(IRefactoringService).FullName);

        public static IRefactoringHelper Helper => Service.Helper;

        /// <summary>
        /// Created once, on first use of the class, and shared, for example by RefactoringService,
        /// which returns these same objects.
        /// </summary>
        public static RefactoringOperationFactories Factories { get; } = new RefactoringOperationFactories();

        public static RefactoringConfiguration Configuration { get; } = new RefactoringConfiguration();

        public static ICrossReferenceService CrossReferences => (ICrossReferenceService)ComponentManager.Singleton.InstanceFactory.CreateInstance(new Guid("46B78F02-D871-41DF-A993-382AFF8FC20C"));

        /// <summary>
        /// Whether a device of the primary project is logged in; the stand-in platform has no online
        /// connection, so none is.
        /// </summary>
        public static bool IsAnyDeviceInPrimaryProjectOnline() => false;

        /// <summary>Opens the editor of the object that holds the cross reference and puts the caret there.</summary>
        public static void TryToOpenNodeEditor(ICrossReferenceNode node)
        {
            if (node == null)
                return;
            // An ArgumentException in any of these steps just ends the attempt quietly.
            try
            {
                ISourcePosition pos = node.AccessInfo.Position;
                // An object whose editor is not a text editor is not navigated to.
                TextEditorBase.TextEditor editor = EditorViews.Open(pos.ProjectHandle, pos.ObjectGuid) as TextEditorBase.TextEditor;
                if (editor == null)
                    return;
                EditorViews.ActiveView = editor;
                long nLineId;
                short nOffset;
                // The position packs a line id and an offset within that line; a control whose
                // buffer holds that line id gets the caret at its line start plus the offset, e.g.
                // start 120 plus offset 7 gives 127.
                PositionHelper.SplitPosition(pos.Position, out nLineId, out nOffset);
                foreach (Controls.Controls.SynEdControl control in editor.SynEdControls)
                {
                    int nLine = control.Buffer.FindLineById(nLineId);
                    if (nLine >= 0)
                        editor.SetCaret(control, control.Buffer.GetLineStartOffset(nLine) + nOffset);
                }
            }
            catch (ArgumentException)
            {
            }
        }

        /// <summary>The signature and variable (null: the signature) that the identifier at the caret of the editor names.</summary>
        public static bool ResolveAtCaret(TextEditorBase.TextEditor editor, out Signature sig, out Variable var)
        {
            sig = null;
            var = null;
            ITextDocument document = editor.FocusedDocument;
            if (document == null || editor.ObjectGuid == Guid.Empty)
                return false;
            IPreCompileContext pcc;
            // Only the precompile context is used here; one that is not a PreCompileContext gives
            // false.
            LMM.FindSignature(editor.ObjectGuid, out pcc);
            PreCompileContext context = pcc as PreCompileContext;
            if (context == null)
                return false;
            int nCaret = editor.FocusedControl.CaretOffset;
            int nLine = document.FindLineByOffset(nCaret);
            // For example, caret 57 on a line starting at offset 50 gives column 7.
            int nColumn = nCaret - document.GetLineStartOffset(nLine);
            List<LexToken> tokens = new Scanner(document).Scan(false);
            // The test includes the column just past the token, so a caret at the end of a name
            // still hits it: column 4 with length 3 matches columns 4 to 7. The first match in
            // scan order wins.
            int k = tokens.FindIndex(t => t.Kind == LexTokenKind.Identifier && t.Line == nLine && t.Column <= nColumn && nColumn <= t.Column + t.Text.Length);
            bool bDeclaration;
            // If no identifier is under the caret, the result is false and sig and var stay null;
            // whether the hit is a declaration is not used.
            return k >= 0 && CrossReferenceService.Resolve(context, editor.ObjectGuid, tokens, k, out sig, out var, out bDeclaration);
        }
    }
}
