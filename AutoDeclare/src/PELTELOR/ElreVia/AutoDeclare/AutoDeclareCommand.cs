using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using PELTELOR.ElreVia.Controls.Controls;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Commands;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.Core.Pou;
using PELTELOR.ElreVia.Core.Views;
using PELTELOR.ElreVia.Utilities;
using PELTELOR.ElreVia.VarDeclObject;

namespace PELTELOR.ElreVia.AutoDeclare
{
    /// <summary>
    /// "Edit > Auto Declare...": declares an identifier that the text of an object uses and nothing
    /// declares. Batch: "edit autodeclare OBJECT NAME" asks in the dialog; "edit autodeclare OBJECT
    /// NAME SCOPE [TYPE [LIST [INIT [COMMENT]]]]" declares at once (SCOPE such as VAR or "VAR_GLOBAL
    /// CONSTANT"; LIST a global variable list of the application, '*' a new one, for VAR_GLOBAL).
    /// </summary>
    [TypeGuid("{6D1E8B37-2C4A-4F90-A5E3-8B7C0D1F2A46}")]
    public class AutoDeclareCommand : IStandardCommand
    {
        public static readonly Guid TypeGuid = new Guid("{6D1E8B37-2C4A-4F90-A5E3-8B7C0D1F2A46}");

        /// <summary>Told after variables were declared, so the editor can qualify their uses.</summary>
        public static event Action<IAutoDeclare[]> Declared;

        public Guid Category => TypeGuidAttribute.FromType(typeof(EditCommandCategory)).Guid;

        public string[] BatchCommand => new[] { "edit", "autodeclare" };

        public string Name => Strings.AutoDeclareCommandName;

        public string Description => Strings.AutoDeclareCommandDescription;

        public string ToolTipText => Description;

        public Icon SmallIcon => null;

        public Icon LargeIcon => null;

        /// <summary>On when the caret of the open editor is at an unknown identifier or just behind one.</summary>
        public bool Enabled => (CreateBatchArguments() ?? ConsiderAfterWordBatchArguments()) != null;

        public bool IsVisible(bool bContextMenu) => true;

        public void AddedToUI()
        {
        }

        public void RemovedFromUI()
        {
        }

        /// <summary>The object of the open editor and the unknown identifier at the caret; null when there is none.</summary>
        public string[] CreateBatchArguments() => Arguments(0);

        /// <summary>As CreateBatchArguments, for the word just before the caret.</summary>
        public string[] ConsiderAfterWordBatchArguments() => Arguments(-1);

        private static string[] Arguments(int nDelta)
        {
            IEditor editor = EditorViews.ActiveView?.Editor;
            SynEdControl control = SynEdControl.Active;
            if (editor == null || control == null || control.IsDisposed || !IsInside(control, EditorViews.ActiveView.Control))
                return null;
            var chunk = control.GetToken(control.CaretOffset + nDelta);
            if (chunk == null || chunk.Id != AutoDeclareSmartTagProvider.IDENTIFIER)
                return null;
            string stName = control.Buffer.Text.Substring(chunk.Offset, chunk.Length);
            if (Unknown(editor.ProjectHandle, editor.ObjectGuid, stName) == null)
                return null;
            return new[] { editor.ObjectGuid.ToString(), stName };
        }

        private static bool IsInside(Control control, Control parent)
        {
            for (Control c = control; c != null; c = c.Parent)
                if (c == parent)
                    return true;
            return false;
        }

        /// <summary>What the text (by default the object's texts) tells of the identifier when nothing declares it; null when it is declared (or no identifier).</summary>
        internal static IDeclarationInfo Unknown(int nProject, Guid objectGuid, string stName, string stContent = null)
        {
            IMetaObject mo = APEnvironment.ObjectMgr.GetObjectToRead(nProject, objectGuid);
            ILanguageModelProvider provider = mo.Object as ILanguageModelProvider;
            if (provider == null)
                return null;
            stContent = stContent ?? string.Join("\n", provider.GetSourceDocuments().Skip(1).Select(d => d.Text));
            IAutoDeclareInformationProvider info;
            IPreCompileContext pcc;
            string stPou, stAction;
            IDeclarationInfo[] infos = Common.GetDeclarationInfos(nProject, objectGuid, stContent, out info, out pcc, out stPou, out stAction);
            return infos?.FirstOrDefault(d => Helpers.StrEqCI(d.Name, stName));
        }

        public void ExecuteBatch(string[] arguments)
        {
            if (arguments.Length < 2)
                throw new BatchTooFewArgumentsException(BatchCommand, arguments.Length, 2);
            if (arguments.Length > 7)
                throw new BatchTooManyArgumentsException(BatchCommand, arguments.Length, 7);
            int nProject = APEnvironment.Engine.Projects.PrimaryProject.Handle;
            Guid objectGuid;
            if (!Guid.TryParse(arguments[0], out objectGuid))
                objectGuid = ObjectPaths.Find(arguments[0]);
            IMetaObjectStub stub = APEnvironment.ObjectMgr.GetMetaObjectStub(nProject, objectGuid);
            IDeclarationInfo unknown = Unknown(nProject, objectGuid, arguments[1]);
            if (unknown == null)
                throw new AutoDeclareException(string.Format(Strings.AlreadyDeclared, arguments[1], stub.Name));
            AutoDeclare declaration = new AutoDeclare(stub, unknown.Name, Convert.ToString(unknown.DerivedType), Position(stub, unknown.Name));
            if (arguments.Length == 2 && APEnvironment.Engine.Frame == null)
                throw new BatchInteractiveException(BatchCommand);
            if (arguments.Length > 2)
                Take(declaration, arguments);
            Declare(declaration, arguments.Length == 2);
        }

        /// <summary>Asks in the dialog first when bAsk, then declares the variable and tells so; false when the dialog was cancelled.</summary>
        internal static bool Declare(AutoDeclare declaration, bool bAsk)
        {
            if (bAsk)
                using (AutoDeclareDialog dialog = new AutoDeclareDialog(declaration))
                    if (dialog.ShowDialog(APEnvironment.Engine.Frame?.Form) != DialogResult.OK)
                        return false;
            Guid target = declaration.Declare();
            APEnvironment.Engine.MessageService.Information(string.Format(Strings.Declared, declaration.Name, declaration.Type, APEnvironment.ObjectMgr.GetMetaObjectStub(declaration.InvokedBy.ProjectHandle, target).Name));
            Declared?.Invoke(new IAutoDeclare[] { declaration });
            return true;
        }

        /// <summary>Where the identifier first stands in the object's implementation; null when not found.</summary>
        private static ISourcePosition Position(IMetaObjectStub stub, string stName)
        {
            TextDocument.ITextDocument[] documents = (APEnvironment.ObjectMgr.GetObjectToRead(stub.ProjectHandle, stub.ObjectGuid).Object as ILanguageModelProvider).GetSourceDocuments();
            foreach (TextDocument.ITextDocument document in documents.Skip(1))
            {
                LexToken token = new Scanner(document).Scan(false).FirstOrDefault(t => t.Kind == LexTokenKind.Identifier && Helpers.StrEqCI(t.Text, stName));
                if (token != null)
                    return new MySourcePosition(stub.ProjectHandle, stub.ObjectGuid, PositionHelper.CombinePosition(token.LineId, (short)token.Column), (short)token.Text.Length);
            }
            return null;
        }

        /// <summary>The scope, type, list, initial value and comment of the batch arguments.</summary>
        private static void Take(AutoDeclare declaration, string[] arguments)
        {
            string[] words = arguments[2].ToUpperInvariant().Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            VarDeclarationScope scope = AutoDeclareDialog.Scopes.FirstOrDefault(s => TextVarDeclObject.SectionKeyword(s) == words.FirstOrDefault());
            VarDeclarationFlags flags = VarDeclarationFlags.None;
            foreach (string stFlag in words.Skip(1))
            {
                VarDeclarationFlags flag;
                if (!Enum.TryParse(stFlag, true, out flag) || flag == VarDeclarationFlags.None)
                    throw new AutoDeclareException(string.Format(Strings.UnknownScope, arguments[2]));
                flags |= flag;
            }
            if (words.Length == 0 || TextVarDeclObject.SectionKeyword(scope) != words[0])
                throw new AutoDeclareException(string.Format(Strings.UnknownScope, arguments[2]));
            declaration.Scope = scope;
            declaration.Flags = flags;
            if (arguments.Length > 3)
                declaration.Type = arguments[3];
            IAutoDeclareObject[] objects = declaration.GetObjects();
            declaration.SelectedObject = objects[0];
            if (arguments.Length > 4 && scope == VarDeclarationScope.Global)
            {
                declaration.SelectedObject = arguments[4] == "*" ? CreateAutoDeclareObject.Singleton
                    : objects.FirstOrDefault(o => o is ExistingAutoDeclareObject && Helpers.StrEqCI(o.Name, arguments[4]));
                if (declaration.SelectedObject == null)
                    throw new AutoDeclareException(string.Format(Strings.UnknownObject, arguments[4]));
            }
            if (arguments.Length > 5)
                declaration.InitValue = arguments[5];
            if (arguments.Length > 6)
                declaration.Comment = arguments[6];
        }
    }
}
