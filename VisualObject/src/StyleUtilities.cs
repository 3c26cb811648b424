/*
 * Works out which visual style applies to an object and helps pick styles from the repository.
 * DeriveStyle climbs from the object toward the root and, at each level, asks the object itself
 * and then its visualisation-manager children for a style name. That name is looked up as a
 * display name in the repository, which is fetched from the component system on every use.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.VisualStyles;

namespace PELTELOR.ElreVia.VisualObject
{
    /// <summary>The style of a visualisation: the one that the visualisation manager (or HMI object) above it names, found in the style repository.</summary>
    [TypeGuid("{2C7F4A93-E1B8-4D56-8A0F-93B6E5D1C274}")]
    public class StyleUtilities : IStyleUtilities
    {
        /// <summary>
        /// Resolves the system instance registered under the interface's full name on each access;
        /// no reference is kept.
        /// </summary>
        private static IVisualizationStylesRepository Repository =>
            (IVisualizationStylesRepository)ComponentManager.Singleton.InstanceFactory.GetSystemInstance(typeof(IVisualizationStylesRepository).FullName);

        public IVisualizationStyle DeriveStyle(int nProjectHandleContext, Guid gdObjectContext, out string stStyleNotInstalled)
        {
            stStyleNotInstalled = null;
            IObjectManager om = SystemInstances.ObjectMgr;
            // For a visualisation below an application whose manager names a style, the
            // visualisation names none and has no manager child, so the next pass takes the name
            // from the application's manager.
            for (Guid guid = gdObjectContext, parent; guid != Guid.Empty; guid = parent)
            {
                IMetaObjectStub stub = om.GetMetaObjectStub(nProjectHandleContext, guid);
                parent = stub.ParentObjectGuid;
                string stStyle = NamedStyle(om.GetObjectToRead(nProjectHandleContext, guid).Object)
                    ?? stub.SubObjectGuids.Select(g => om.GetMetaObjectStub(nProjectHandleContext, g))
                        .Where(mos => typeof(IVisualManagerObject).IsAssignableFrom(mos.ObjectType))
                        .Select(mos => NamedStyle(om.GetObjectToRead(nProjectHandleContext, mos.ObjectGuid).Object)).FirstOrDefault(st => st != null);
                if (stStyle == null)
                    continue;
                // FindStyle parses the text as "Name, Version (Company)", so a name in any other
                // form is reported as not installed too.
                IVisualizationStyle style = Repository.FindStyle(stStyle);
                // The first level that names a style ends the climb even when that style is
                // missing; null comes back, with the name in stStyleNotInstalled.
                if (style == null)
                    stStyleNotInstalled = stStyle;
                return style;
            }
            return null;
        }

        private static string NamedStyle(IObject obj)
        {
            // An empty name counts as none, so the climb goes on past it.
            string stStyle = ((obj as IVisualManagerObject)?.ViewSettings as IVisualManagerViewSettings5)?.VisualizationStyle ?? (obj as IHMIVisualizationObject2)?.VisualizationStyle;
            return string.IsNullOrEmpty(stStyle) ? null : stStyle;
        }

        /// <summary>No built-in style is in the tree.</summary>
        public string GetDefaultStyleDisplayName()
        {
            throw new NotSupportedException("No built-in visual style is installed.");
        }

        public IVisualizationStyle FindNewestInstalledStyle(string stName, string stCompany)
        {
            // A null name or company matches any; ordering by Version and taking the last gives
            // the highest, e.g. 1.2 over 1.0.
            IVisualizationStyleIdentification newest = Repository.GetAllStyles(stCompany, stName, null).OrderBy(id => id.Version).LastOrDefault();
            return newest != null ? Repository.FindStyle(newest) : null;
        }

        public ICollection<IVisualizationStyleEntry> FilterStyleEntries(IVisualizationStyle style, VisualizationStyleEntryType typeToFilterFor)
        {
            // Builds a new list on each call, which is empty when no entry has that type.
            return style.StyleEntries.Where(e => e.Type == typeToFilterFor).ToList();
        }
    }
}
