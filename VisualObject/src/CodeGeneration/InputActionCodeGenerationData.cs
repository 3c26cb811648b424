/*
 * Holds the context an input action needs while writing its code: project, object, position base,
 * element and method variables, plus the shared special variables. FindElement reads the
 * visualisation object anew on each call and searches its flattened element list.
 */
using System;
using System.Linq;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.VisualElem;

namespace PELTELOR.ElreVia.VisualObject.CodeGeneration
{
    /// <summary>What the inputs generator tells an input action when the action writes its code.</summary>
    public class InputActionCodeGenerationData : IInputActionCodeGenerationData
    {
        public InputActionCodeGenerationData(int nProjectHandle, Guid objectGuid, long lPositionBase, IVisualElem elem, IVariableToDeclare[] methodVariables, IVariableToDeclare[] pouVariables, int iLanguageModelVersion)
        {
            ProjectHandle = nProjectHandle;
            ObjectGuid = objectGuid;
            PositionBase = lPositionBase;
            Element = elem;
            MethodVariables = methodVariables;
        }

        public int ProjectHandle { get; }

        public Guid ObjectGuid { get; }

        public long PositionBase { get; }

        public IVisualElem Element { get; }

        public IVariableToDeclare[] MethodVariables { get; }

        public IInputSpecialVariables SpecialVariables => InputsFbUtil.SpecialVariablesSingleton;

        public IVisualElem FindElement(Guid gdElement)
        {
            // The object is read on every call and must be a visualisation, otherwise the cast
            // throws InvalidCastException.
            IVisualObject visu = (IVisualObject)SystemInstances.ObjectMgr.GetObjectToRead(ProjectHandle, ObjectGuid).Object;
            // Flattening reaches nested elements as well. The result is null when no element has
            // the given Guid.
            return new FlatVisualElementList(visu.VisualElemList).FlatElements.FirstOrDefault(e => e.Identification == gdElement);
        }
    }
}
