using System;
using PELTELOR.ElreVia.Core.Objects;

namespace PELTELOR.ElreVia.Refactoring
{
    /// <summary>A plug-in that performs refactorings in objects of other plug-ins (tasks, traces, ...).</summary>
    public interface ISupportExternalRefactoring
    {
        bool Supports(Type operation, Type objectType, Type[] embeddedObjectTypes);

        /// <summary>Changes the object at the cross references; false when it could not.</summary>
        bool Perform(RefactoringExecutionPerformerEventArgs refactoringEvent, IMetaObject mo, ICrossRefCollection crossReferences);
    }
}
