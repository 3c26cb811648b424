using System;
using System.Drawing;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.ProjectCompare;
using PELTELOR.ElreVia.VisualElem.Trace.Compare.AssignmentDescription;

namespace PELTELOR.ElreVia.VisualElem.Trace.Compare.Nodes
{
    /// <summary>
    /// Stellt ein Element vom Typ ITraceMgrVariable (z.B. Variable, UpperBoundVariable, LowerBoundVariable) in der Baumansicht im Compare View dar.
    /// </summary>
    internal sealed class TraceMgrVariableDiffNode : TitledDiffNode, IDiffGenericNodeWithSimpleValue, IDiffGenericListMemberNode
    {
        /// <summary>
        /// Variablenname.
        /// </summary>
        private string _stVariableName;
        
        /// <summary>
        /// ITraceMgrVariable.
        /// </summary>
        private ITraceMgrVariable _variable;

        /// <summary>
        /// Index der ITraceMgrVariable in der Trace-Packet VariablenListe.
        /// </summary>
        private int _iIndex;

        /// <summary>
        /// Assignment Description.
        /// </summary>
        private readonly IAssignmentDescription _assignmentDescription;

        /// <summary>
        /// VisuElementId des VisuElems dem das Trace-Objekt zugeordnet ist.
        /// </summary>
        private int _iElemId;

        /// <summary>
        /// Konstruktor.
        /// </summary>
        /// <param name="iElemId">VisuElementId des VisuElems dem das Trace-Objekt zugeordnet ist.</param>
        /// <param name="provider">Contentprovider.</param>
        /// <param name="variable">ITraceMgrVariable.</param>
        /// <param name="assignmentDescription">Assignment Description.</param>
        /// <param name="iIndex">Index der Variable in der Trace-Packet-Liste</param>
        internal TraceMgrVariableDiffNode(int iElemId, IDiffGenericContentProviderBase provider, ITraceMgrVariable variable, IAssignmentDescription assignmentDescription, int iIndex)
            : base(provider, variable.VariableName, GetIcon("VarSmall"))
        {
            _iElemId = iElemId;
            // The name is captured here; Value keeps this name even if the variable is renamed
            // later.
            _stVariableName = variable.VariableName;
            _variable = variable;
            _assignmentDescription = assignmentDescription;
            _iIndex = iIndex;


            // The attribute marks this node as the root of one variable's subtree.
            AddAttribute(EditableDiffNode.ATTRIBUTE_VARIABLE_ROOT_NODE);
        }

        /// <summary>
        /// See <see cref="IDiffGenericNodeWithSimpleValue.AssignValue"/>.
        /// </summary>
        public void AssignValue(IObject modifiableObject, object value)
        {
            ITraceMgrPacket packet = GetPacketToModify(modifiableObject, _iElemId);
            ITraceMgrVariable iTraceMgrVariable = null;

            ITraceMgrVariableAssignmentDescription assignmentDescription = _assignmentDescription as ITraceMgrVariableAssignmentDescription;

            // Renaming needs a variable assignment description; its Index, not _iIndex, selects
            // the packet variable.
            if (assignmentDescription!=null && packet!=null)
            {
                // An Index outside the packet's variable list throws here.
                iTraceMgrVariable = packet.Variables[assignmentDescription.Index];
            }

            if (iTraceMgrVariable!=null)
            {
                // The value is cast to string, so a value of another type throws.
                iTraceMgrVariable.VariableName = (string) value;
            }
        }

        /// <summary>
        /// See <see cref="IDiffGenericNodeWithSimpleValue.Value"/>.
        /// </summary>
        public object Value
        {
            get { return _stVariableName; }
        }

        /// <summary>
        /// Gibt Icon zurueck.
        /// </summary>
        /// <param name="stIconName">Icon-Name.</param>
        /// <returns>Icon.</returns>
        private static Icon GetIcon(string stIconName)
        {
            IEngine engine = (IEngine)APEnvironment.Engine;
            // The icon is loaded from an embedded resource named after stIconName with an .ico
            // suffix.
            return engine.ResourceManager.GetIcon(typeof(TraceMgrVariableDiffNode), String.Format("PELTELOR.ElreVia.VisualElem.Resources.{0}.ico", stIconName));
        }

        /// <summary>
        /// ITraceMgrVariable.
        /// </summary>
        internal ITraceMgrVariable Variable
        {
            get { return _variable; }
        }

        /// <summary>
        /// See <see cref="IDiffGenericListMemberNode.VirtualIndex"/>.
        /// </summary>
        public override int VirtualIndex
        {
            get
            {
                // The list node sorts, inserts and removes by this index when differences are
                // merged.
                return _iIndex;
            }
            set
            {
                _iIndex = value;
            }
        }
    }
}
