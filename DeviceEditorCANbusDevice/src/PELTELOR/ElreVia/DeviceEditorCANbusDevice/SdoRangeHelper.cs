/*
 * Rebuilds the SDO ranges in the object dictionary. SaveToOD removes every SDORange-owned object
 * at 0x2000 or above. It then adds one ARRAY object per SDOParameter, with subindex 0 holding the
 * entry count and subindices 1 to nCount holding entries of the range's data type. Each entry also
 * gets an IO channel description, and unlike IO range entries these are not PDO mappable.
 */
using System;
using System.Collections.Generic;
using PELTELOR.ElreVia.DeviceEditorCANbusDevice.ObjectDictionary;

namespace PELTELOR.ElreVia.DeviceEditorCANbusDevice
{
    public class SdoRangeHelper
    {
        CANObjectDictionary _OD;
        List<SDOParameter> _lNewSdoRange;
       

        public SdoRangeHelper(CANObjectDictionary OD, List<SDOParameter> lNewSdoRange)
        {
            _OD = OD;
            _lNewSdoRange = lNewSdoRange;
        }

        public void SaveToOD()
        {
            SaveObjects();
        }

        private void SaveObjects()
        {
            //remove existing sdo ranges:
            List<IODObject> lObjectsToDelete = new List<IODObject>();
            foreach (IODObject obj in _OD)
            {
                // Only objects from 0x2000 upward are removed, so an SDORange-owned object below
                // that index stays in place.
                if (obj.Owner == ObjectOwner.SDORange && obj.Index >= 0x2000)
                {
                    lObjectsToDelete.Add(obj);
                }
            }
            //delete in extra step: be carefull ! removing entries from dictionary while enumerating results in an error
            foreach (IODObject obj in lObjectsToDelete)
            {
                _OD.RemoveObject(obj.Index);
            }

            foreach (SDOParameter sdoRange in _lNewSdoRange)
            {
                IODStructuredObject obj = _OD.AddStructuredObject(sdoRange.stRangeName, sdoRange.uiIndex, ObjectTypes.ARRAY, ObjectOwner.SDORange);

                IODSimpleObject sub1 = obj.SubObjectList.AddSubObject(0x00, "Number of Entries", ObjectTypes.VAR, DataTypes.UNSIGNED8, AccessTypes.ACCESS_CONST);
                sub1.DefaultValue = EDSHelper.ConvertStringAsHex((UInt32)sdoRange.nCount, 2);

                DataTypes supportedDataType;
                ulong min;
                ulong max;
                ConfigHelper.GetDataType(sdoRange.stDatatype, out supportedDataType, out min, out max);
                
                // Section name and channel direction follow the access type: ACCESS_RO gives "RO "
                // and an input channel, anything else gives "R/W " and an output channel. Example:
                // a read-only range at 0x2200 named Cfg becomes "RO SDORange 16#2200: Cfg".
                IoChannelSection section = new IoChannelSection();
                if (sdoRange.accessType == AccessTypes.ACCESS_RO)
                {
                    section.Name = "RO ";
                }
                else
                {
                    section.Name = "R/W ";
                }
                section.Name += "SDORange 16#" + sdoRange.uiIndex.ToString("X") + ": " + sdoRange.stRangeName;
                section.Description = "16#" + sdoRange.uiIndex.ToString("X");

                // Any access type other than ACCESS_RO is written as ACCESS_RW.
                AccessTypes accessType;
                if (sdoRange.accessType == AccessTypes.ACCESS_RO)
                {
                    accessType = AccessTypes.ACCESS_RO;
                }
                else
                {
                    accessType = AccessTypes.ACCESS_RW;
                }

                for (int i = 0; i < sdoRange.nCount; i++)
                {
                    IODSimpleObject objEntry = obj.SubObjectList.AddSubObject(Convert.ToUInt32(i + 1),
                                                        sdoRange.stRangeName + "_" + Convert.ToString(i + 1),
                                                        ObjectTypes.VAR,
                                                        supportedDataType,
                                                        accessType
                                                        );

                    // SDO range entries are never marked PDO mappable.
                    objEntry.PDOMapping = false;

                    if (sdoRange.accessType == AccessTypes.ACCESS_RO)
                    {
                        objEntry.IoChannelDescription.IOChannelType = PELTELOR.ElreVia.DeviceObject.ChannelType.CHANNEL_INPUT;
                    }
                    else
                    {
                        objEntry.IoChannelDescription.IOChannelType = PELTELOR.ElreVia.DeviceObject.ChannelType.CHANNEL_OUTPUT;
                    }

                    objEntry.IoChannelDescription.stDataType = "std:" + sdoRange.stDatatype;
                    objEntry.IoChannelDescription.Section = section;
                    // Example: entry i = 15 of range 0x2200 gets "16#2200:16#10", since the
                    // subindex 16 is shown in upper-case hex.
                    objEntry.IoChannelDescription.stDescription = "16#" + sdoRange.uiIndex.ToString("X") + ":16#" + Convert.ToString(i + 1, 16).ToUpper();

                    objEntry.IoChannelDescription.stName = objEntry.ParameterName;
                }
            }
        }
    }
}
