using System;
using System.Globalization;

namespace PELTELOR.ElreVia.DeviceEditorCIP
{
    /// <summary>
    /// Checks of the values that the user types for CIP parameters.
    /// </summary>
    internal static class Helper
    {
        /// <summary>Whether the text is an IEC literal that a value of the CIP type can hold.</summary>
        public static bool CheckValues(CIPDataType type, string stValue)
        {
            if (type.IsString())
                return true;
            NumberFormatInfo nfi = NumberFormatInfo.InvariantInfo;
            return IECParser.checkRange(IECParser.GetMinValue(type.GetTypeClass(), nfi), IECParser.GetMaxValue(type.GetTypeClass(), nfi), stValue, type);
        }

        /// <summary>Whether an RPI (ms) fits the scanner's bus cycle: a multiple of the cycle time; any RPI fits where the scanner has no bus task.</summary>
        public static bool CheckRPI(uint uiRPI, DeviceObject.IDeviceObject2 scanner)
        {
            uint uiCycleTime = CIPHelper.GetBusTaskCycleTimeInMs(scanner);
            return uiCycleTime == 0 || (uiRPI >= uiCycleTime && uiRPI % uiCycleTime == 0);
        }
    }
}
