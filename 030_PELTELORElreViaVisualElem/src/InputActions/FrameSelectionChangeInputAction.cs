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
    public class FrameSelectionChangeInputAction : GenericObject2, IInputAction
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
    }
}
