/*
 * Exposes one project object to scripts by project handle and Guid, reading every other property
 * fresh from the object manager's stub on each access. The parent is the containing object, or the
 * project when the stub has no parent Guid. Moving and XML import or export are not offered and
 * throw NotSupportedException. Equality uses handle and Guid, so separate wrappers of the same
 * object compare equal.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.PLCopenXML;
using PELTELOR.ElreVia.ScriptEngine;
using PELTELOR.ElreVia.ScriptEngine.BasicFunctionality;

namespace PELTELOR.ElreVia.ScriptDriverProjects
{
    /// <summary>
    /// An object of a project as the scripts see it; two script objects of the same object are equal.
    /// </summary>
    class ScriptObject : IScriptObject, IExtendedObject<IScriptObject>
    {
        private readonly int _nProjectHandle;
        private readonly Guid _guid;

        internal ScriptObject(int nProjectHandle, Guid objectGuid)
        {
            _nProjectHandle = nProjectHandle;
            _guid = objectGuid;
        }

        /// <summary>
        /// Looked up again on every use, so values follow later renames or moves.
        /// </summary>
        private IMetaObjectStub Stub => SystemInstances.ObjectMgr.GetMetaObjectStub(_nProjectHandle, _guid);

        public IScriptObject BaseObject => this;

        /// <summary>
        /// A type without a type Guid attribute reports Guid.Empty; embedded types map the same
        /// way.
        /// </summary>
        public Guid type => TypeGuidAttribute.FromType(Stub.ObjectType)?.Guid ?? Guid.Empty;

        public Guid guid => _guid;

        public IList<Guid> embedded_object_types => Stub.EmbeddedObjectTypes.Select(t => TypeGuidAttribute.FromType(t)?.Guid ?? Guid.Empty).ToList();

        public string get_name(bool resolve_localized_display_name) => Stub.Name;

        public void rename(string stNewName) => SystemInstances.ObjectMgr.RenameObject(_nProjectHandle, _guid, stNewName);

        public int index => Stub.Index;

        // The object manager of the platform holds no folders.
        public bool is_folder => false;

        public object parent
        {
            get
            {
                Guid parent = Stub.ParentObjectGuid;
                if (parent != Guid.Empty)
                    return new ScriptObject(_nProjectHandle, parent);
                // Objects whose parent Guid is Guid.Empty sit directly in the project, so the
                // project wrapper is returned.
                return new ScriptProject(SystemInstances.Engine.Projects.GetProjectByHandle(_nProjectHandle));
            }
        }

        public void remove() => SystemInstances.ObjectMgr.RemoveObject(_nProjectHandle, _guid);

        public void move(IExtendedObject<IScriptObject> new_parent, int new_index = -1) => throw new NotSupportedException(Strings.NoMove);

        public void move(IExtendedObject<IScriptProject> new_parent, int new_index = -1) => throw new NotSupportedException(Strings.NoMove);

        public string export_xml(IExportReporter reporter, string path, bool recursive) => throw new NotSupportedException(Strings.NoPLCopenXML);

        public void import_xml(IImportReporter reporter, string dataOrPath) => throw new NotSupportedException(Strings.NoPLCopenXML);

        public override bool Equals(object obj) => obj is ScriptObject other && other._nProjectHandle == _nProjectHandle && other._guid == _guid;

        /// <summary>
        /// Hashing only the Guid stays consistent with Equals, which also requires the Guid to
        /// match.
        /// </summary>
        public override int GetHashCode() => _guid.GetHashCode();
    }
}
