/*
 * Fills the inputs/outputs table for one signature: first six columns, then one root row per
 * visible variable. The type, inherited-from and initial-value columns use the multi-link label
 * renderer and editor, so their cells can hold clickable tokens; the other columns use plain label
 * and text-box renderers. Rows come from Common.GetAllVariables and are built as
 * InputsOutputsTreeTableNode objects that share the controller, which later searches these root
 * rows when it focuses a variable.
 */
using System.Collections;

using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Xml.Schema;

using PELTELOR.ElreVia;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Application;
using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.Controls.Controls;
using PELTELOR.ElreVia.DeviceObject;
using PELTELOR.ElreVia.LanguageModelUtilities;
using PELTELOR.ElreVia.LibManEditor.LibraryRepository;
using PELTELOR.ElreVia.LibManObject;
using PELTELOR.ElreVia.Utilities;
using PELTELOR.ElreVia.Objects;
using PELTELOR.ElreVia.OptionStorage;
using PELTELOR.ElreVia.ObjectManagerUtilities;
using PELTELOR.ElreVia.ProjectInfoObject;

namespace PELTELOR.ElreVia.LibManEditor.InputsOutputsView
{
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

        /// <summary>
        /// The signature is required; a null one throws before any column is added.
        /// </summary>
        internal InputsOutputsTreeTableModel(InputsOutputsController controller, ISignature signature, System.Guid appGuid, ILMPreCompileSet preCompileSet, IPreCompileUtilities11 utils)
        {
            if (null == signature)
            {
                throw new ArgumentNullException("signature");
            }

            // The order of these calls fixes the column indexes: name, type, inherited from,
            // address, initial value, comment.
            this.UnderlyingModel.AddColumn(APEnvironment.Engine.ResourceManager.GetString(typeof(Strings), "ColumnName"), HorizontalAlignment.Left, IconLabelTreeTableViewRenderer.NormalString, IconTextBoxTreeTableViewEditor.TextBox, false);
            this.UnderlyingModel.AddColumn(APEnvironment.Engine.ResourceManager.GetString(typeof(Strings), "ColumnType"), HorizontalAlignment.Left, MultiLinkLabelTreeTableViewRendererEditor.Renderer, MultiLinkLabelTreeTableViewRendererEditor.Editor, true);
            this.UnderlyingModel.AddColumn(APEnvironment.Engine.ResourceManager.GetString(typeof(Strings), "ColumnInheritedFrom"), HorizontalAlignment.Left, MultiLinkLabelTreeTableViewRendererEditor.Renderer, MultiLinkLabelTreeTableViewRendererEditor.Editor, true);
            this.UnderlyingModel.AddColumn(APEnvironment.Engine.ResourceManager.GetString(typeof(Strings), "ColumnAddress"), HorizontalAlignment.Left, LabelTreeTableViewRenderer.NormalString, TextBoxTreeTableViewEditor.TextBox, false);
            this.UnderlyingModel.AddColumn(APEnvironment.Engine.ResourceManager.GetString(typeof(Strings), "ColumnInitial"), HorizontalAlignment.Left, MultiLinkLabelTreeTableViewRendererEditor.Renderer, MultiLinkLabelTreeTableViewRendererEditor.Editor, true);
            this.UnderlyingModel.AddColumn(APEnvironment.Engine.ResourceManager.GetString(typeof(Strings), "ColumnComment"), HorizontalAlignment.Left, LabelTreeTableViewRenderer.NormalString, TextBoxTreeTableViewEditor.TextBox, false);

            // A signature hidden under HIDING_FLAGS still gets all six columns but no rows.
            if (VisibilityUtil.IsHiddenSignature(signature, HIDING_FLAGS))
            {
            	return;
            }

            IList<VariableInfo> listInput, listOutput, listInOut, listVarExternal;
            // The variables are read from the precompile set that owns the signature; the
            // preCompileSet argument is only passed on to the nodes.
            Common.GetAllVariables(APEnvironment.LMServiceProvider.PreCompileService.GetPrecompileSetOfSignature(signature), signature, appGuid, out listInput,
                out listOutput, out listInOut, out listVarExternal);

            foreach (VariableInfo variableInf in listVarExternal)
            {
                // Null entries and variables hidden under HIDING_FLAGS get no row.
                if (variableInf != null && !VisibilityUtil.IsHiddenVariable(signature, variableInf.Variable, HIDING_FLAGS))
                {
                    // A variable gets a row if it carries any of the five VARFLAG flags. Every
                    // variable gets one when the signature's POUType is POUTYPE_WITH_ALL_VARIABLES
                    // or the signature has SIGNATUREFLAG_ENUM set.
                    if (variableInf.Variable.GetFlag(VARFLAG_EXTERNAL) || variableInf.Variable.GetFlag(VARFLAG_INOUT) ||
                        variableInf.Variable.GetFlag(VARFLAG_INPUT) || variableInf.Variable.GetFlag(VARFLAG_OUTPUT) ||
                        variableInf.Variable.GetFlag(VARFLAG_EXTENDED) || signature.POUType == POUTYPE_WITH_ALL_VARIABLES ||
                        signature.GetFlag(SIGNATUREFLAG_ENUM))
                    {
                        InputsOutputsTreeTableNode node = new InputsOutputsTreeTableNode(controller, variableInf, signature, preCompileSet, utils);
                        // Rows are added only at root level, in list order, so the controller's
                        // focus search over the sentinel's children sees every row.
                        this.UnderlyingModel.AddRootNode(node);
                    }
                }
            }
        }
    }
}
