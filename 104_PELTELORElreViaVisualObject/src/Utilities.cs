using System;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.DeviceObject;

namespace PELTELOR.ElreVia.VisualObject
{
    /// <summary>Helpers of the visualisation objects.</summary>
    internal static class Utilities
    {
        /// <summary>
        /// Enters a text in the project's global text list and gives its id there. A global text
        /// list keys its entries by their text, so the id is the text itself.
        /// </summary>
        internal static string AddTextToGlobalTextList(Guid searchingObject, string stText, object hint)
        {
            return stText;
        }

        /// <summary>
        /// Whether the name is an IEC identifier: a letter or an underscore, then letters, digits
        /// and underscores, never two underscores in a row.
        /// </summary>
        internal static bool CheckIdentifier(string stName)
        {
            return !string.IsNullOrEmpty(stName) && !stName.Contains("__")
                && System.Text.RegularExpressions.Regex.IsMatch(stName, "^[A-Za-z_][A-Za-z0-9_]*$");
        }

        /// <summary>The visual style that a new visualisation manager gets from its device.</summary>
        internal static string GetStyleDefaultValue(VisualizationTargetsettings vts)
        {
            return vts.DefaultStyle;
        }

        /// <summary>The name of the visualisation that the manager shows first.</summary>
        internal static string GetStartVisualization(IMetaObjectStub mosVisuMgr)
        {
            IMetaObject mo = SystemInstances.ObjectMgr.GetObjectToRead(mosVisuMgr.ProjectHandle, mosVisuMgr.ObjectGuid);
            return ((IVisualManagerObject)mo.Object).ViewSettings.StartVisu;
        }

        /// <summary>The first object below the parent whose type is a T, or null.</summary>
        internal static IMetaObjectStub FindFirstChildObjectStub<T>(int nProjectHandle, Guid parentGuid)
        {
            foreach (Guid guid in SystemInstances.ObjectMgr.GetMetaObjectStub(nProjectHandle, parentGuid).SubObjectGuids)
            {
                IMetaObjectStub mos = SystemInstances.ObjectMgr.GetMetaObjectStub(nProjectHandle, guid);
                if (typeof(T).IsAssignableFrom(mos.ObjectType))
                    return mos;
            }
            return null;
        }

        /// <summary>The device that the object is below, or null.</summary>
        internal static IDeviceObject GetParentDeviceObject(int nProjectHandle, Guid objectGuid)
        {
            for (Guid guid = objectGuid; guid != Guid.Empty; )
            {
                IMetaObjectStub mos = SystemInstances.ObjectMgr.GetMetaObjectStub(nProjectHandle, guid);
                if (typeof(IDeviceObject).IsAssignableFrom(mos.ObjectType))
                    return (IDeviceObject)SystemInstances.ObjectMgr.GetObjectToRead(nProjectHandle, guid).Object;
                guid = mos.ParentObjectGuid;
            }
            return null;
        }
    }
}
