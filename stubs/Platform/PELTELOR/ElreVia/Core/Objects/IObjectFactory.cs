// Stand-in for the IDE platform: creates objects of one kind; listed under "Add object" and used by
// the "object add" batch command.
using System;

namespace PELTELOR.ElreVia.Core.Objects
{
    public interface IObjectFactory
    {
        string Name { get; }

        string Description { get; }

        /// <summary>The name that a new object gets.</summary>
        string ObjectBaseName { get; }

        Type ObjectType { get; }

        /// <summary>Whether an object of this kind may be placed below the given one (null: at the top).</summary>
        bool AcceptsParentObject(IObject parentObject);

        /// <summary>Creates an object as the user asks in the window.</summary>
        IObject Create();

        /// <summary>Creates an object from the arguments of a batch command.</summary>
        IObject Create(string[] stBatchArguments);

        /// <summary>Told once the object is in its project.</summary>
        void ObjectCreated(int nProjectHandle, Guid guidObject);
    }
}
