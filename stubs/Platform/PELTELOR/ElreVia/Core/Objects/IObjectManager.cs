// Stand-in for the IDE platform: keeps the objects of the open projects and tells about changes.
using System;

namespace PELTELOR.ElreVia.Core.Objects
{
    public interface IObjectManager
    {
        /// <summary>Adds an object below the parent (Guid.Empty: at the top); nIndex -1 appends.</summary>
        Guid AddObject(int nProjectHandle, Guid parentGuid, Guid objectGuid, IObject obj, string stName, int nIndex);

        void RemoveObject(int nProjectHandle, Guid objectGuid);

        /// <summary>Gives the object a new name; tells it as a modification.</summary>
        void RenameObject(int nProjectHandle, Guid objectGuid, string stNewName);

        bool ExistsObject(int nProjectHandle, Guid objectGuid);

        /// <summary>The guids of all objects of the project, parents before their children.</summary>
        Guid[] GetAllObjects(int nProjectHandle);

        /// <summary>The guids of the objects of the project that have this name, ignoring case.</summary>
        Guid[] GetAllObjects(int nProjectHandle, string stObjectName);

        IMetaObjectStub GetMetaObjectStub(int nProjectHandle, Guid objectGuid);

        IMetaObject GetObjectToRead(int nProjectHandle, Guid objectGuid);

        IMetaObject GetObjectToModify(int nProjectHandle, Guid objectGuid);

        /// <summary>The object of the meta object (as read before), to modify.</summary>
        IMetaObject GetObjectToModify(IMetaObject metaObject);

        /// <summary>Stores a changed object; bCommit false keeps the change silent.</summary>
        void SetObject(IMetaObject metaObject, bool bCommit, object hint = null);

        event ObjectAddingEventHandler ObjectAdding;

        event ObjectEventHandler ObjectAdded;

        /// <summary>Raised for each object of a project that is opened.</summary>
        event ObjectEventHandler ObjectLoaded;

        event ObjectModifiedEventHandler ObjectModified;

        event ObjectRemovedEventHandler ObjectRemoved;

        void FinishLoadProject(int nProjectHandle);

        /// <summary>The undo history of the project's changes.</summary>
        IUndoManager GetUndoManager(int nProjectHandle);

        IObjectFactoryManager ObjectFactoryManager { get; }
    }
}
