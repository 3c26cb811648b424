/*
 * Wraps an open project for scripts; wrappers of the same project handle compare equal and hash by
 * that handle.
 */
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.ScriptEngine;

namespace PELTELOR.ElreVia.ScriptDriverProjects
{
    /// <summary>
    /// An open project as the scripts see it.
    /// </summary>
    class ScriptProject : IScriptProject, IExtendedObject<IScriptProject>
    {
        internal ScriptProject(IProject project)
        {
            Project = project;
        }

        internal IProject Project { get; }

        public IScriptProject BaseObject => this;

        /// <summary>
        /// ScriptObject.parent builds a new wrapper each time, and comparing by handle makes those
        /// wrappers equal.
        /// </summary>
        public override bool Equals(object obj) => obj is ScriptProject other && other.Project.Handle == Project.Handle;

        public override int GetHashCode() => Project.Handle;
    }
}
