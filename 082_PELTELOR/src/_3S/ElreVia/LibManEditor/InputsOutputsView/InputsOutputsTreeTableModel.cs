using System.Collections;

using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Xml.Schema;

using _3S.ElreVia;
using _3S.ElreVia.Core;
using _3S.ElreVia.Core.Application;
using _3S.ElreVia.Core.Controls;
using _3S.ElreVia.Core.Document;
using _3S.ElreVia.Core.LanguageModel;
using _3S.ElreVia.Core.Object;
using _3S.ElreVia.CoreWin;
using _3S.ElreVia.Controls.Controls;
using _3S.ElreVia.DeviceObject;
using _3S.ElreVia.DeviceObject.Commands;
using _3S.ElreVia.DeviceObject.Controls;
using _3S.ElreVia.Help;
using _3S.ElreVia.LanguageModelUtilities;
using _3S.ElreVia.LibManEditor.Settings;
using _3S.ElreVia.LibManEditor.VersionCompatibility;
using _3S.ElreVia.LibManEditor.CodegenInformation;
using _3S.ElreVia.LibManEditor.LanguageModelMgt;
using _3S.ElreVia.LibManEditor.LibraryManagement;
using _3S.ElreVia.LibManEditor.LibraryRepository;
using _3S.ElreVia.LibManEditor.Templates;
using _3S.ElreVia.LibManEditor.Visualization;
using _3S.ElreVia.LibManObject;
using _3S.ElreVia.Utilities;
using _3S.ElreVia.WinControl;
using _3S.ElreVia.Documentation;
using _3S.ElreVia.POUImage;
using _3S.ElreVia.Printing;
using _3S.ElreVia.CodeEditor;
using _3S.ElreVia.WebBrowserIntegration;
using _3S.ElreVia.Compiler;
using _3S.ElreVia.Objects;
using _3S.ElreVia.Printing.Settings;
using _3S.ElreVia.OptionStorage;
using _3S.ElreVia.ObjectUtilities;
using _3S.ElreVia.ObjectManagerUtilities;
using _3S.Object.PlcLogicTextDocument;
using _3S.ElreVia.FindInFiles;
using _3S.ElreVia.ObjectsWin.Visualization;
using _3S.ElreVia.ObjectsWin;
using _3S.ElreVia.DeviceIdentification;
using _3S.ElreVia.ProjectInfoObject;
using _3S.ElreVia.ExternalFileObject;
using _3S.ElreVia.EngineWin;
using _3S.ElreVia.ApplicationComposer;

namespace _3S.ElreVia.LibManEditor.InputsOutputsView
{
    /// <summary>
    /// Table model for a block's variables: six fixed columns and one root node per visible
    /// variable.
    /// </summary>
    public class InputsOutputsTreeTableModel : AbstractTreeTableModel
    {
        private const GUIHidingFlags HIDING_FLAGS = unchecked((GUIHidingFlags)(-281474976251903L));
        private const VarFlag VARFLAG_INPUT = (VarFlag)2L;
        private const VarFlag VARFLAG_OUTPUT = (VarFlag)4L;
        private const VarFlag VARFLAG_INOUT = (VarFlag)8L;
        private const VarFlag VARFLAG_EXTERNAL = (VarFlag)8192L;
        private const VarFlag VARFLAG_EXTENDED = (VarFlag)134217728L;
        private const Operator POUTYPE_WITH_ALL_VARIABLES = (Operator)103;
        private const SignatureFlag SIGNATUREFLAG_ENUM = (SignatureFlag)2L;

        internal InputsOutputsTreeTableModel(InputsOutputsController controller, ISignature signature, System.Guid appGuid, ILMPreCompileSet preCompileSet, IPreCompileUtilities11 utils)
        {
            // Checked before any column is added, so a null signature never leaves a half-built
            // model.
            if (null == signature)
            {
                throw new ArgumentNullException("signature");
            }

            // Type, Inherited from and Initial use the multi-link renderer so their tokens can be
            // clicked to navigate; the other columns are plain text.
            this.UnderlyingModel.AddColumn(APEnvironment.Engine.ResourceManager.GetString(typeof(Strings), "ColumnName"), HorizontalAlignment.Left, IconLabelTreeTableViewRenderer.NormalString, IconTextBoxTreeTableViewEditor.TextBox, false);
            this.UnderlyingModel.AddColumn(APEnvironment.Engine.ResourceManager.GetString(typeof(Strings), "ColumnType"), HorizontalAlignment.Left, MultiLinkLabelTreeTableViewRendererEditor.Renderer, MultiLinkLabelTreeTableViewRendererEditor.Editor, true);
            this.UnderlyingModel.AddColumn(APEnvironment.Engine.ResourceManager.GetString(typeof(Strings), "ColumnInheritedFrom"), HorizontalAlignment.Left, MultiLinkLabelTreeTableViewRendererEditor.Renderer, MultiLinkLabelTreeTableViewRendererEditor.Editor, true);
            this.UnderlyingModel.AddColumn(APEnvironment.Engine.ResourceManager.GetString(typeof(Strings), "ColumnAddress"), HorizontalAlignment.Left, LabelTreeTableViewRenderer.NormalString, TextBoxTreeTableViewEditor.TextBox, false);
            this.UnderlyingModel.AddColumn(APEnvironment.Engine.ResourceManager.GetString(typeof(Strings), "ColumnInitial"), HorizontalAlignment.Left, MultiLinkLabelTreeTableViewRendererEditor.Renderer, MultiLinkLabelTreeTableViewRendererEditor.Editor, true);
            this.UnderlyingModel.AddColumn(APEnvironment.Engine.ResourceManager.GetString(typeof(Strings), "ColumnComment"), HorizontalAlignment.Left, LabelTreeTableViewRenderer.NormalString, TextBoxTreeTableViewEditor.TextBox, false);

            // Columns are added before this check, so a hidden signature still shows an empty
            // table with its headers.
            if (VisibilityUtil.IsHiddenSignature(signature, HIDING_FLAGS))
            {
            	return;
            }

            IList<VariableInfo> listInput, listOutput, listInOut, listVarExternal;
            // Rows are built from listVarExternal only.
            Common.GetAllVariables(APEnvironment.LMServiceProvider.PreCompileService.GetPrecompileSetOfSignature(signature), signature, appGuid, out listInput,
                out listOutput, out listInOut, out listVarExternal);

            foreach (VariableInfo variableInf in listVarExternal)
            {
                // Null entries and variables hidden by HIDING_FLAGS are skipped.
                if (variableInf != null && !VisibilityUtil.IsHiddenVariable(signature, variableInf.Variable, HIDING_FLAGS))
                {
                    // A variable becomes a row if it carries any of the listed variable flags. The
                    // flags are not checked when the signature's POU type is
                    // POUTYPE_WITH_ALL_VARIABLES or it has the enum flag; then every visible
                    // variable is shown.
                    if (variableInf.Variable.GetFlag(VARFLAG_EXTERNAL) || variableInf.Variable.GetFlag(VARFLAG_INOUT) ||
                        variableInf.Variable.GetFlag(VARFLAG_INPUT) || variableInf.Variable.GetFlag(VARFLAG_OUTPUT) ||
                        variableInf.Variable.GetFlag(VARFLAG_EXTENDED) || signature.POUType == POUTYPE_WITH_ALL_VARIABLES ||
                        signature.GetFlag(SIGNATUREFLAG_ENUM))
                    {
                        InputsOutputsTreeTableNode node = new InputsOutputsTreeTableNode(controller, variableInf, signature, preCompileSet, utils);
                        this.UnderlyingModel.AddRootNode(node);
                    }
                }
            }
        }
    }
}
