using System;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.ScriptEngine;

namespace PELTELOR.ElreVia.ScriptDriverProjects
{
    /// <summary>
    /// The open projects and their objects as the scripts see them.
    /// </summary>
    public class ScriptProjects
    {
        /// <summary>
        /// The primary project of the engine, or null when no project is open.
        /// </summary>
        public IExtendedObject<IScriptProject> PrimaryScriptProject
        {
            get
            {
                IProject project = SystemInstances.Engine.Projects.PrimaryProject;
                return project == null ? null : new ScriptProject(project);
            }
        }

        /// <summary>
        /// The script object of the object with this guid in the project.
        /// </summary>
        public IExtendedObject<ScriptEngine.BasicFunctionality.IScriptObject> CreateScriptObject(IExtendedObject<IScriptProject> project, Guid objectGuid)
        {
            if (project == null)
                throw new InvalidOperationException(Strings.NoProject);
            int nHandle = ((ScriptProject)project.BaseObject).Project.Handle;
            if (!SystemInstances.ObjectMgr.ExistsObject(nHandle, objectGuid))
                throw new ArgumentException(string.Format(Strings.NoObjectX0, objectGuid));
            return new ScriptObject(nHandle, objectGuid);
        }
    }
}
