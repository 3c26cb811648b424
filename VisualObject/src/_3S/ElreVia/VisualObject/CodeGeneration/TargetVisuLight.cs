using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Device;
using PELTELOR.ElreVia.DeviceObject;
using PELTELOR.ElreVia.VisualElem;
using PELTELOR.ElreVia.VisualObject;

namespace PELTELOR.ElreVia.VisualObject.CodeGeneration
{
    /// <summary>
    /// Decorator class that shall support the removal of the unsupported visualization elements and the unsupported visualization elements properties 
    /// </summary>
    [PELTELOR.ElreVia.Core.Components.TypeGuid("{53494E0C-D7F0-4C55-98DF-D4005C12C4D8}")]
    public class TargetVisuLight : ITargetVisuLight
    {
        int _nProjectHandle;
        /// <summary>
        /// Visu light supported elements, element properties, target colors and target display size.
        /// </summary>
        VisualizationTargetsettings _vts;
        Guid _objectGuid = Guid.Empty;

        /// <summary>
        /// IModuleBase.Start should NOT use the custom constructor!
        /// so we need a default constructor that takes no arguments
        /// </summary>
        public TargetVisuLight()
        {
        }

        /// <summary>
        /// Initialize TargetVisuLight using this constructor 
        /// </summary>
        public TargetVisuLight(int nProjectHandle, Guid objectGuid)
        {
            // Same as the default constructor followed by Initialize.
            Initialize(nProjectHandle, objectGuid);
        }

        /// <summary>
        /// This initializes the TargetVisuLight instance. TargetVisuLight instance shall be initialized once for a project,
        /// but after it is initialized it shall be used without making any change in it. This is done in this way because TargetVisuLight 
        /// is used iteratively during the visualization code generation. _vts shall not be initialized in the members, after the initalization of the instance
        /// </summary>
        /// <param name="nProjectHandle"></param>
        /// <param name="objectGuid"></param>
        public void Initialize(int nProjectHandle, Guid objectGuid)
        {
            // Stored even when the Guid is empty or the device lookup below fails.
            _nProjectHandle = nProjectHandle;
            _objectGuid = objectGuid;

            // With an empty Guid _vts stays null, so every query below answers as for a full
            // target: not light, unlimited points, null colours and Size.Empty.
            if (objectGuid == Guid.Empty)
            {
                return;
            }

            IDeviceObject deviceObject = null;

            // A failed lookup is swallowed and handled like a missing device.
            try
            {
                deviceObject = Utilities.GetParentDeviceObject(nProjectHandle, objectGuid);
            }
            catch (Exception)
            {
            }
            
            if (deviceObject == null)
            {
                return;
            }
            
            IDeviceIdentification identification = deviceObject.DeviceIdentification;

            // When the device offers IDeviceObject5, DeviceIdentificationNoSimulation replaces
            // DeviceIdentification as the source of the settings.
            IDeviceObject5 devObj5 = deviceObject as IDeviceObject5;
            
            if (devObj5 != null)
            {
                identification = devObj5.DeviceIdentificationNoSimulation;
            }
            // Built once here; later queries only read it.
            _vts = new VisualizationTargetsettings(identification);
        }

        /// <summary>
        /// TargetVisuLight support: ITargetVisuLight.IsTargetVisuLight
        /// </summary>
        /// <returns></returns>
        public bool IsTargetVisuLight()
        {
            // Not initialized or no device found: treated as a full target.
            if (_vts == null)
            {
                return false;
            }
            
            return _vts.TargetVisuLight;
        }

        /// <summary>
        /// TargetVisuLight support: ITargetVisuLight RemoveTargetVisuLightLimitations
        /// </summary>
        /// <param name="velToModify"></param>
        public void RemoveTargetVisuLightLimitations(IVisualElemList velToModify)
        {
            //not supported elements are removed from the VisualElemList and not supported element members are removed from the element
            FlatVisualElementList fv = new FlatVisualElementList(velToModify);
            foreach (FlatVisualElementEntry entry in fv)
            {
                string stElementName = TargetVisuLightHelper.GetElementNameHelp(entry.Element);

                // Supported elements that are not IVisualElem5 are kept unchanged.
                if (!IsSupportedElement(stElementName))
                {
                    velToModify.Remove(entry.Element);
                }
                else if (entry.Element is IVisualElem5)
                {
                    IVisualElemMemberList members = ((IVisualElem5)entry.Element).MemberList;

                    for (int j = 0; j < members.Count; j++)
                    {
                        IVisualElemMember member = members[j];
                        // false: filtering for the element list, not for the property view.
                        if (!IsSupportedElementMember(entry.Element, member.Id, false))
                        {
                            members.Remove(member);
                            // Removal shifts later members down by one, so the same index must be
                            // checked again; removing at j = 2 moves the next member into slot 2.
                            j--;
                        }
                    }
                }
            }
        }


        /// <summary>
        /// TargetVisuLight support: ITargetVisuLight IsSupportedElementMember
        /// </summary>
        /// <param name="elem"></param>
        /// <param name="Id"></param>
        /// <param name="bForPropertyView"></param>
        /// <returns></returns>
        public bool IsSupportedElementMember(IVisualElem elem, long Id, bool bForPropertyView)
        {
            Hashtable htSpecSysElementProperties = null;

            if (_vts != null)
            {
                // Without settings a null table is passed to the helper.
                htSpecSysElementProperties = _vts.NotSupportedElementProperties;
            }

            return TargetVisuLightHelper.IsSupportedTargetVisuLightElementMember(elem, Id, bForPropertyView, htSpecSysElementProperties);
        }

        /// <summary>
        /// TargetVisuLight support: ITargetVisuLight IsSupportedElement
        /// </summary>
        /// <param name="stElementName"></param>
        /// <returns></returns>
        public bool IsSupportedElement(string stElementName)
        {
            // Independent of _vts, so the answer does not change with Initialize.
            return TargetVisuLightHelper.IsSupportedTargetVisuLightElement(stElementName);
        }


        /// <summary>
        /// TargetVisuLight support: ITargetVisuLight MaxNumOfPolygonPolylinePoints
        /// </summary>
        /// <param name="iMaxNumOfPolygonPoints"></param>
        /// <param name="iMaxNumOfPolylinePoints"></param>
        public void MaxNumOfPolygonPolylinePoints(ref int iMaxNumOfPolygonPoints, ref int iMaxNumOfPolylinePoints)
        {
            //unlimited
            iMaxNumOfPolygonPoints = -1;
            iMaxNumOfPolylinePoints = -1;

            if (_vts == null)
            {
                return;
            }

            // Device values replace the -1 defaults as they are.
            iMaxNumOfPolygonPoints = _vts.MaxNumOfPolygonPoints;
            iMaxNumOfPolylinePoints = _vts.MaxNumOfPolylinePoints;
        }


        /// <summary>
        /// TargetVisuLight support: Gets an IVisualTargetColors instance, that can be iterated over. If damaged, we return
        /// null and use no custom color
        /// </summary>
        public IVisualTargetColors GetTargetColors()
        {
            // Null here means no custom colours are used.
            if (_vts == null)
            {
                return null;
            }

            return _vts.TargetColors;
        }

        /// <summary>
        /// Retrieves the target display size from the xml file
        /// </summary>
        /// <returns>target display size. Size.Empty if the display size is not supported by the target</returns>
        internal System.Drawing.Size GetDisplaySize()
        {
            if (_vts == null)
            {
                // Size.Empty (0 x 0) signals that no display size is available.
                return System.Drawing.Size.Empty;
            }

            return _vts.TargetDisplaySize;
        }
    }
}
