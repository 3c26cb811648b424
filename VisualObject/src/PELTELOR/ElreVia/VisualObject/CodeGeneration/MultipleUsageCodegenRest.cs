/*
 * Reuses or registers shared value structures for type nodes, and builds dotted names for
 * visualization objects. AddInstanceIfNeeded maps each type node to an existing structure with
 * equal values under the same type name, or else to a new one. A new structure is registered only
 * when it carries at least one value. The name helpers climb the object's parent chain through the
 * object manager and prefix the name of each device or application ancestor. GetFullVisunameCached
 * also prefixes a namespace when the object lives outside the primary project.
 */
using System;
using System.Collections.Generic;

using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.ApplicationObject;
using PELTELOR.ElreVia.VisualElem;
using PELTELOR.ElreVia.VisualObject.CodeGeneration.Utils;
using PELTELOR.ElreVia.VisualObject.CodeGeneration;

namespace PELTELOR.ElreVia.VisualObject.CodeGeneration
{
    /// <summary>
    /// Passes null as the second base argument, and every structure it creates likewise gets a null
    /// types map.
    /// </summary>
    internal class MultipleUsageInstancesBefore3200 : MultipleUsageInstances
    {
        #region Constructor

        public MultipleUsageInstancesBefore3200(DynamicInstancesList list)
            : base (list, null)
        {
        }

        #endregion

        #region Public Methods

        public override void    AddInstanceIfNeeded(ITypeNode tn)
        {
            // These are the structures already registered under the node's type name. The first
            // one whose values match wins, so nodes with the same value set share one instance
            // name.
            MultipleUsageStructure[]   vecMUS = this[tn.Type.Name];

            foreach (MultipleUsageStructure mus in vecMUS)
            {
                if (mus.IsEqualTo(tn))
                {
                    _htTypeNodeInstanceMap[tn] = mus;
                    return;
                }
            }

            // assumes two compatible Symbols's state can not change within one visualization

            {
                // A node whose filtered tree holds no value gives an unused structure, which is
                // neither registered nor mapped, so the node gets no instance entry.
                MultipleUsageStructure  mus = new MultipleUsageStructure(tn, _namesProv.UniqueName, null);
                if (mus.Used)
                {
                    DoAddInstance(tn.Type.Name, mus);
                    _htTypeNodeInstanceMap[tn] = mus;
                }
            }
        }

        #endregion
    }

    internal static class VisuNameUtilsBefore33
    {
        /// <summary>
        /// Example: a visualization Main whose parent chain holds application App and then device
        /// Dev yields App.Main, then Dev.App.Main; objects of other kinds in the chain add nothing.
        /// When dictNamespaces is given, the namespace for each project handle is looked up there
        /// first. The result is stored there, even when it is null, so later calls for that project
        /// skip the searcher.
        /// </summary>
        public static  string    GetFullVisunameCached (IMetaObjectStub  mosVisu, Dictionary<int, string>    dictNamespaces)
        {
            if (mosVisu == null)
                throw new ArgumentNullException ("mosVisu");
            
            if (! typeof(IVisualObject).IsAssignableFrom(mosVisu.ObjectType))
                throw new ArgumentException("mosVisu");
           
            
            IMetaObjectStub   mosparent = mosVisu;
            string  stvisuname = mosVisu.Name;
            
            while (mosparent.ParentObjectGuid != Guid.Empty)
            {
                mosparent   = SystemInstances.ObjectMgr.GetMetaObjectStub (mosparent.ProjectHandle, mosparent.ParentObjectGuid);
                
                if ((typeof(DeviceObject.IDeviceObject).IsAssignableFrom(mosparent.ObjectType)) ||
                    (typeof(IApplicationObject).IsAssignableFrom(mosparent.ObjectType)))
                {
                      stvisuname = string.Format ("{0}.{1}", mosparent.Name, stvisuname);
                }
            }

            //jump to local namespace, if necessary
			if (mosVisu.ProjectHandle != SystemInstances.Engine.Projects.PrimaryProject.Handle)
            {
                string  nsname; 

                if (!(dictNamespaces != null && dictNamespaces.TryGetValue (mosVisu.ProjectHandle, out nsname)))
                {
                    
                    NamespacesSearcher     namesp;

                    // The searcher flag depends only on whether the compiler version in use is at
                    // least 3.2.0.4.
                    if (Common.CompilerVersionManager.CompilerVersionToUse() >= new Version ("3.2.0.4"))
                    {
                        namesp = new NamespacesSearcher(true);
                    }
                    else
                    {
                        namesp = new NamespacesSearcher(false);
                    }

                    nsname = namesp.GetNamespaceFromProject(mosVisu.ProjectHandle, Guid.Empty);
                }
                if (dictNamespaces != null)
                    dictNamespaces[mosVisu.ProjectHandle] = nsname;
                
				// A null or empty namespace leaves the name unprefixed; otherwise namespace Lib
				// and Dev.App.Main give Lib.Dev.App.Main.
				if (nsname != null && nsname.Length > 0)
					stvisuname = string.Format("{0}.{1}", nsname, stvisuname);					
            }

            return stvisuname; 
        }

        /// <summary>
        /// Gives the same result as the cached form, without any namespace cache.
        /// </summary>
        public static  string    GetFullVisuname (IMetaObjectStub  mosVisu)
        {
            return GetFullVisunameCached (mosVisu, null);
        }

        /// <summary>
        /// This function can be used to get the full visualization name.
        /// It prefixes the name with the device and application hierarchy, starting at the given application.
        /// </summary>
        /// <param name="mosVisu">The visualization object, for which the full name is queried.</param>
        /// <param name="mosApp">The application object of the visualization.</param>
        /// <returns>The full name of the visualization.</returns>
        public static  string    GetFullVisuname (IMetaObjectStub mosVisu, IMetaObjectStub  mosApp)
        {
            if (mosVisu == null)
                throw new ArgumentNullException ("mosVisu");
            
            if (! typeof(IVisualObject).IsAssignableFrom(mosVisu.ObjectType))
                throw new ArgumentException("mosVisu");
            
            if (mosApp == null)
                throw new ArgumentNullException ("mosApp");
            
            if (! typeof(IApplicationObject).IsAssignableFrom(mosApp.ObjectType))
                throw new ArgumentException("mosApp");


            // Unlike the single-argument form, the walk starts at mosApp itself instead of the
            // visualization's parent. Objects between the visualization and mosApp are never
            // visited, and no namespace prefix is added.
            IMetaObjectStub   mosparent = mosApp;
            string  stvisuname = mosVisu.Name;

            // The do-while handles mosApp before testing for a parent, so the application's own
            // name is always prefixed.
            do
            {
                if ((typeof(DeviceObject.IDeviceObject).IsAssignableFrom(mosparent.ObjectType)) ||
                    (typeof(IApplicationObject).IsAssignableFrom(mosparent.ObjectType)))
                {
                    stvisuname = string.Format ("{0}.{1}", mosparent.Name, stvisuname);
                }
                
                if (mosparent.ParentObjectGuid == Guid.Empty)
                    break;
                
                mosparent   = SystemInstances.ObjectMgr.GetMetaObjectStub (mosparent.ProjectHandle, mosparent.ParentObjectGuid);
                
            } while (true);

            return stvisuname;
        }
    }
}
