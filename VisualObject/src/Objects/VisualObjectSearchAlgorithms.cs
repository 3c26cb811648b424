/*
 * Finds visualisation objects and describes them for other components. It lists the visualisations
 * of a project, optionally only those below one application, looks one up by name, builds a
 * display path and reads interface variables from the declaration text. Object stubs are read
 * first, and an object is loaded only once it is kept.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Objects;

namespace PELTELOR.ElreVia.VisualObject
{
    [TypeGuid("{A27D413D-C3A5-4A98-8CD6-CAD2D059DA44}")]
    public class VisualObjectSearchAlgorithms : IVisualObjectSearchAlgorithms2
    {
        private class InterfaceVariable : IVisualInterfaceVariable2
        {
            public string Name { get; set; }

            public string Type { get; set; }
        }

        /// <summary>A visualisation of the application's own project is named alone, one of another project (a library) as PROJECT.NAME.</summary>
        public string GetVisualizationPathWithContext(int nProjectHandle, Guid visuGuid, int nProjectHandleApp, Guid gdApp)
        {
            string stName = SystemInstances.ObjectMgr.GetMetaObjectStub(nProjectHandle, visuGuid).Name;
            if (nProjectHandle == nProjectHandleApp)
                return stName;
            // The prefix is the project's file name without extension, so visualisation V of a
            // project opened from "Lib.library" becomes "Lib.V"; a handle that matches no open
            // project gives the bare name.
            IProject project = SystemInstances.Engine.Projects.Projects.FirstOrDefault(p => p.Handle == nProjectHandle);
            return project == null ? stName : System.IO.Path.GetFileNameWithoutExtension(project.Path) + "." + stName;
        }

        /// <summary>
        /// Passes the same handle as both project and application project, so the result is always
        /// the bare name.
        /// </summary>
        public string GetVisualizationPath(int nProjectHandle, Guid visuGuid) => GetVisualizationPathWithContext(nProjectHandle, visuGuid, nProjectHandle, Guid.Empty);

        public IList<Tuple<string, IVisualObject>> GetVisualizations(int nProj, Guid gdApp)
        {
            IObjectManager om = SystemInstances.ObjectMgr;
            List<Tuple<string, IVisualObject>> result = new List<Tuple<string, IVisualObject>>();
            foreach (Guid gd in om.GetAllObjects(nProj))
            {
                IMetaObjectStub stub = om.GetMetaObjectStub(nProj, gd);
                if (!typeof(IVisualObject).IsAssignableFrom(stub.ObjectType))
                    continue;
                // With Guid.Empty every visualisation counts; otherwise the loop climbs from the
                // object's parent until it meets the application or the root, so only ancestors
                // are compared.
                bool bBelow = gdApp == Guid.Empty;
                for (Guid parent = stub.ParentObjectGuid; parent != Guid.Empty && !bBelow; parent = om.GetMetaObjectStub(nProj, parent).ParentObjectGuid)
                    bBelow = parent == gdApp;
                if (bBelow)
                    result.Add(Tuple.Create(stub.Name, (IVisualObject)om.GetObjectToRead(nProj, gd).Object));
            }
            return result;
        }

        /// <summary>Each "NAME : TYPE;" of the interface's declaration.</summary>
        /// <summary>
        /// The visualisation of the path (LIBRARY.NAME or NAME; the name decides) below the application (anywhere
        /// in the project for Guid.Empty): the project and the object; false when there is none.
        /// </summary>
        public bool FindVisualization(string stPath, int nProj, Guid gdApp, out int nVisuProj, out Guid gdVisu)
        {
            // "Lib.V" gives "V"; with no dot LastIndexOf gives -1, so the whole path is the name.
            string stName = stPath.Substring(stPath.LastIndexOf('.') + 1);
            IObjectManager om = SystemInstances.ObjectMgr;
            foreach (Tuple<string, IVisualObject> visu in GetVisualizations(nProj, gdApp))
            {
                // Names compare ignoring case, the first match wins, and the project handle handed
                // back is always the one searched.
                if (string.Equals(visu.Item1, stName, StringComparison.OrdinalIgnoreCase))
                {
                    nVisuProj = nProj;
                    gdVisu = visu.Item2.MetaObject.ObjectGuid;
                    return true;
                }
            }
            nVisuProj = -1;
            gdVisu = Guid.Empty;
            return false;
        }

        public bool FindVisualization(string stPath, out int nVisuProj, out Guid gdVisu)
        {
            // Each open project is searched whole, in the engine's order, and the search stops at
            // the first project that holds the name.
            foreach (IProject project in SystemInstances.Engine.Projects.Projects)
                if (FindVisualization(stPath, project.Handle, Guid.Empty, out nVisuProj, out gdVisu))
                    return true;
            nVisuProj = -1;
            gdVisu = Guid.Empty;
            return false;
        }

        public IList<IVisualInterfaceVariable2> GetInterfaceVariables(IVisualObject visu)
        {
            List<IVisualInterfaceVariable2> result = new List<IVisualInterfaceVariable2>();
            // Takes the single word right before each colon as the name and everything up to the
            // next semicolon, trimmed, as the type, over the whole text and without regard to
            // section keywords.
            foreach (Match m in Regex.Matches(visu.Interface?.Text ?? string.Empty, @"(\w+)\s*:\s*([^;]+);"))
                result.Add(new InterfaceVariable { Name = m.Groups[1].Value, Type = m.Groups[2].Value.Trim() });
            return result;
        }
    }
}
