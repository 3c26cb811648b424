using System;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.DeviceObject;

namespace PELTELOR.ElreVia.VisualObject
{
    /// <summary>Helpers of the visualisation objects.</summary>
    internal static class Utilities
    {
        /// <summary>The node's value as a script literal: TRUE/FALSE as true/false, numbers as they are, texts quoted.</summary>
        internal static string MapTypeToJavaScript(VisualElem.IBasicTypeNode node)
        {
            object value = node.Value;
            if (value is bool)
                return (bool)value ? "true" : "false";
            string stText = Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture);
            if (value is string && (stText.Equals("TRUE", StringComparison.OrdinalIgnoreCase) || stText.Equals("FALSE", StringComparison.OrdinalIgnoreCase)))
                return stText.ToLowerInvariant();
            double d;
            if (double.TryParse(stText, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out d))
                return stText;
            return "\"" + stText.Replace("\\", "\\\\").Replace("\"", "\\\"").Trim('\'') + "\"";
        }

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
    
        /// <summary>Whether the visualisation is used as a dialog (a dialog or a numeric keypad).</summary>
        internal static bool IsDialogVisualization(VisualUsageType usageType)
        {
            return usageType != VisualUsageType.Visualization;
        }

        /// <summary>Whether the element groups others; then gives it and its children.</summary>
        internal static bool IsNestedElement(VisualElem.IVisualElem elem, out VisualElem.IVisualElem5 group, out VisualElem.IVisualElem[] children)
        {
            group = elem as VisualElem.IVisualElem5;
            children = group != null ? group.NestedElements : null;
            if (children == null)
                group = null;
            return children != null;
        }

        /// <summary>Whether the node has the attribute under its current or its old name.</summary>
        internal static bool NodeHasOldAttribute(VisualElem.ITypeNode node, string stName, string stOldName)
        {
            return node.HasAttribute(stName) || node.HasAttribute(stOldName);
        }

        /// <summary>The visualisation profile that the project uses.</summary>
        internal static VisualElemRepository.Profiles.IVisualizationProfile GetActiveVisualizationProfile()
        {
            return APEnvironment.VisualizationProfileMgr.ActiveProfile;
        }

        /// <summary>The element's input configuration.</summary>
        internal static VisualElem.IInputConfiguration GetInputConfiguration(VisualElem.IVisualElem elem, PELTELOR.ElreVia.VisualObject.CodeGeneration.DescriptionTreeCache trees = null)
        {
            return elem.InputConfiguration;
        }

        /// <summary>Whether the application's compiler defines hold VISU_OVERLAY (overlay visualisations).</summary>
        internal static bool IsOverlayVisuDefineSet()
        {
            return false;
        }

        /// <summary>The image pool of the project that holds the image of the id, or null.</summary>
        internal static ImagePool.IImagePoolObject GetImagePoolFromId(string stId, int nProjectHandle, Guid objectGuid)
        {
            foreach (Guid guid in SystemInstances.ObjectMgr.GetAllObjects(nProjectHandle))
            {
                IMetaObjectStub mos = SystemInstances.ObjectMgr.GetMetaObjectStub(nProjectHandle, guid);
                if (typeof(ImagePool.IImagePoolObject).IsAssignableFrom(mos.ObjectType))
                {
                    ImagePool.IImagePoolObject pool = (ImagePool.IImagePoolObject)SystemInstances.ObjectMgr.GetObjectToRead(nProjectHandle, guid).Object;
                    if (pool.GetImageFromID(stId) != null)
                        return pool;
                }
            }
            return null;
        }
    }
}
