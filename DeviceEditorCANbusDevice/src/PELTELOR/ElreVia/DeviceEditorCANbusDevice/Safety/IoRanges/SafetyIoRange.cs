/*
 * Adds safety data to an I/O range: the SRDO objects assigned to it, starting as an empty list,
 * and the inverse index that SafetyIoRangeNode shows in the inverted-data column.
 */
using System.Collections.Generic;
using System.Windows.Forms;

using PELTELOR.ElreVia.DeviceEditorCANbusDevice.ObjectDictionary;
using PELTELOR.ElreVia.DeviceEditorCANbusDevice.Safety.ObjectDictionary;
using PELTELOR.ElreVia.DeviceEditorCANbusDevice.Safety;
using PELTELOR.ElreVia.DeviceEditorCANbusDevice.IoRanges;

namespace PELTELOR.ElreVia.DeviceEditorCANbusDevice.Safety.IoRanges
{
    public class SafetyIoRange : IoRangeBase
    {
        public List<SRDOObject> lSrdos;

        public uint uiInverseIndex;

        public SafetyIoRange()
        {
            lSrdos = new List<SRDOObject>();
        }
    }
}
