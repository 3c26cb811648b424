// Stand-in for the IDE platform: keeps the objects of the open projects and tells about changes.
using System;

namespace PELTELOR.ElreVia.Core.Objects
{
    public interface IObjectManager
    {
        /// <summary>The converters of projects and libraries of other formats.</summary>
        IProjectConverterFactoryManager ProjectConverterFactoryManager { get; }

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

        /// <summary>Raised before an object is removed, while it can still be read; a handler may refuse the removal.</summary>
        event ObjectCancelEventHandler ObjectRemoving;

        event ObjectRemovedEventHandler ObjectRemoved;

        event ObjectRenamedEventHandler ObjectRenamed;

        void FinishLoadProject(int nProjectHandle);

        /// <summary>Whether all objects of the project are loaded (nHandle: the project still loading, else -1).</summary>
        bool IsLoadProjectFinished(int nProjectHandle, out int nHandle);

        bool ExistsProject(int nProjectHandle);

        /// <summary>The object's path from the top of its project, with '.' between the names.</summary>
        string GetFullName(int nProjectHandle, Guid objectGuid);

        IUndoManager GetUndoManager(int nProjectHandle);

        IProjectStructure GetProjectStructure(int nProjectHandle);

        /// <summary>Whether the project (a compiled library) holds the auxiliary of that name.</summary>
        bool ExistsAuxiliaryFileEntry(int nProjectHandle, string stName);

        /// <summary>Copies the auxiliary's content to the stream.</summary>
        void GetAuxiliaryFileEntry(int nProjectHandle, string stName, System.IO.Stream stream);

        /// <summary>The names of the project's auxiliaries.</summary>
        string[] GetAuxiliaryFileEntries(int nProjectHandle);

        /// <summary>Keeps the stream's content as the auxiliary of that name; a null stream removes it.</summary>
        void PutAuxiliaryFileEntry(int nProjectHandle, string stName, System.IO.Stream stream);

        /// <summary>The shared tables of the project's archives; null (the stand-in's archives share none).</summary>
        ISharedDataStorage GetSharedDataStorage(int nProjectHandle);

        IObjectFactoryManager ObjectFactoryManager { get; }

        /// <summary>The structured view (the navigator's tree) of the project's objects.</summary>
        IStructuredView GetStructuredView(int nProjectHandle, Guid viewFactoryGuid);

        /// <summary>When the project's objects last changed.</summary>
        DateTime GetLastChange(int nProjectHandle);

        event ProjectSavedEventHandler ProjectSaved;
    }
}
