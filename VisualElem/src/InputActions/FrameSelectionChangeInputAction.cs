using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Objects;

namespace PELTELOR.ElreVia.VisualElem
{
    /// <summary>
    /// The "change shown frame" input action: shows another visualisation of a frame of this
    /// visualisation (locally, by index or step by step) or of the frames bound to a variable (globally).
    /// </summary>
    [TypeGuid("{6E0B1C43-6F5D-4B2A-9E61-0D7B3A2F5C18}")]
    [StorageVersion("3.3.0.0")]
    public class FrameSelectionChangeInputAction : GenericObject2, IInputActionHasDeclaration3
    {
        [DefaultSerialization("Type")]
        [StorageVersion("3.3.0.0")]
        private FrameSelectionConfigurationType _type;

        [DefaultSerialization("Local")]
        [DefaultDuplication(DuplicationMethod.Deep)]
        [StorageVersion("3.3.0.0")]
        private SelectedFrameInfo _local = new SelectedFrameInfo();

        [DefaultSerialization("StepLocal")]
        [DefaultDuplication(DuplicationMethod.Deep)]
        [StorageVersion("3.3.0.0")]
        private SelectedStepFrameInfo _stepLocal;

        [DefaultSerialization("Global")]
        [DefaultDuplication(DuplicationMethod.Deep)]
        [StorageVersion("3.3.0.0")]
        private GlobalFrameSelection _global = new GlobalFrameSelection();

        public FrameSelectionChangeInputAction()
        {
        }

        /// <summary>A configuration left null keeps its default (the step-local one stays missing).</summary>
        public FrameSelectionChangeInputAction(FrameSelectionType type, ILocalFrameSelectionChange local, IGlobalFrameSelectionChange global, IStepLocalFrameSelectionChange stepLocal)
        {
            _type = (FrameSelectionConfigurationType)type;
            if (local != null)
                _local = new SelectedFrameInfo { FrameElement = local.FrameElement, SelectedIndex = local.SelectedIndex };
            if (stepLocal != null)
                _stepLocal = new SelectedStepFrameInfo { FrameElement = stepLocal.FrameElement, SelectedAction = stepLocal.SelectedAction };
            if (global != null)
                _global = new GlobalFrameSelection { Type = global.Type, AssignDirectly = global.AssignDirectly, AssignExpression = global.AssignExpression, IndexExpression = global.IndexExpression };
        }

        public FrameSelectionConfigurationType Type
        {
            get { return _type; }
            set { _type = value; }
        }

        public SelectedFrameInfo SelectedFrameInfo => _local;

        public SelectedStepFrameInfo SelectedStepFrameInfo => _stepLocal;

        public GlobalFrameSelection GlobalFrameSelection => _global;

        /// <summary>
        /// Locally: the frame of this visualisation shows the visualisation of the selected index
        /// for the client whose input it is (through a pointer to the visualisation's block, whose
        /// element the frame is). Globally: the variable that frames are bound to gets the index.
        /// Step-locally: nothing (its one action is Nothing).
        /// </summary>
        public string GenerateSTCode(IInputActionCodeGenerationData data)
        {
            if (_type == FrameSelectionConfigurationType.Globally)
            {
                string stTarget = _global.Type == GlobalAssignType.Directly ? _global.AssignDirectly : _global.AssignExpression;
                return string.Format("{0} := {1};\r\n", stTarget, _global.IndexExpression);
            }
            IVisualElem frame = _type == FrameSelectionConfigurationType.Locally ? data.FindElement(_local.FrameElement) : null;
            if (frame == null)
                return string.Empty;
            string stVisu = data.MethodVariables[0].VariableNames[0];
            IInputSpecialVariables vars = data.SpecialVariables;
            return string.Format("{0} := {1};\r\n{0}^.{2}.SetVisuIndex({3}, {4});\r\n", stVisu, vars.ParentVisuVariable, frame.InstanceName, vars.ClientDataVariable, _local.SelectedIndex);
        }

        public IVariableToDeclare[] GetVariablesToDeclare(IVisualElem elem)
        {
            return new IVariableToDeclare[0];
        }

        /// <summary>A local selection reaches its frame through a pointer to the visualisation's block (NAME__vis).</summary>
        public IVariableToDeclare[] GetVariablesToDeclare(int nProjectHandle, System.Guid gdOwningObject, IVisualElem elem)
        {
            if (_type != FrameSelectionConfigurationType.Locally)
                return new IVariableToDeclare[0];
            string stVisu = SystemInstances.ObjectMgr.GetObjectToRead(nProjectHandle, gdOwningObject).Name;
            return new IVariableToDeclare[] { new VariableToDeclare("POINTER TO " + stVisu + "__vis", 1, null) };
        }
    }
}
