using System;
using System.Collections;
using System.Globalization;
using System.Linq;
using PELTELOR.ElreVia.DeviceObject;

namespace PELTELOR.ElreVia.DeviceEditorSercos3
{
    /// <summary>
    /// Reads the IDNs that a Sercos III slave offers from the parameters of its connector. A
    /// parameter's id is the IDN in its 32-bit form (EIDN.Bin); its driver-specific text holds the
    /// Sercos attribute (decimal, 0x.. or 16#..). A parameter with a channel can be mapped as process
    /// data; one without write access is read only.
    /// </summary>
    internal class Sercos3ConfigHelper
    {
        /// <summary>Attribute bit: the IDN is a procedure command.</summary>
        internal const uint AttributeCommand = 1u << 19;
        /// <summary>Attribute bits: write protected in phase CP2, CP3, CP4.</summary>
        internal const uint AttributeWriteProtectedCP2 = 1u << 28;
        internal const uint AttributeWriteProtectedCP3 = 1u << 29;
        internal const uint AttributeWriteProtectedCP4 = 1u << 30;

        private readonly IConnector _connector;

        internal Sercos3ConfigHelper(IConnector connector)
        {
            _connector = connector;
        }

        /// <summary>
        /// One list per IDN (S/P, parameter set and number): the IDN itself (SI and SE 0) first, then
        /// its structure elements, as the connector lists them.
        /// </summary>
        internal ArrayList GetAvailableIDN()
        {
            ArrayList groups = new ArrayList();
            if (_connector == null || _connector.HostParameterSet == null)
            {
                return groups;
            }
            foreach (IParameter parameter in _connector.HostParameterSet)
            {
                IDNITEM item = CreateItem(parameter);
                ArrayList group = groups.Cast<ArrayList>().FirstOrDefault(g => SameIDN(((IDNITEM)g[0]).EIDN, item.EIDN));
                if (group == null)
                {
                    groups.Add(new ArrayList { item });
                }
                else if (item.EIDN.uiSI == 0 && item.EIDN.uiSE == 0)
                {
                    group.Insert(0, item);
                }
                else
                {
                    group.Add(item);
                }
            }
            return groups;
        }

        private static bool SameIDN(EIDN a, EIDN b)
        {
            return a.uiIDN == b.uiIDN && a.usParamSet == b.usParamSet && a.bPParameter == b.bPParameter;
        }

        private static IDNITEM CreateItem(IParameter parameter)
        {
            IDNITEM item = new IDNITEM();
            item.EIDN = EIDN.FromBin(unchecked((uint)parameter.Id));
            item.stName = parameter.VisibleName;
            item.stDataType = parameter.BaseType ?? string.Empty;
            item.ulSize = (uint)parameter.GetBitSize();
            item.stValue = parameter.Value ?? string.Empty;
            item.stDefault = parameter.DefaultValue ?? string.Empty;
            item.stMinimum = parameter.MinValue ?? string.Empty;
            item.stMaximum = parameter.MaxValue ?? string.Empty;
            item.stDimension = parameter.Unit ?? string.Empty;
            item.ulSercosAttribute = ParseAttribute((parameter as IParameter13)?.DriverSpecific);
            item.bIsWritable = (parameter.GetAccessRight(false) & AccessRight.Write) != 0;
            item.bIsMappable = parameter.ChannelType != ChannelType.None;
            item.bPhase2Writeable = item.bIsWritable && (item.ulSercosAttribute & AttributeWriteProtectedCP2) == 0;
            item.bPhase3Writeable = item.bIsWritable && (item.ulSercosAttribute & AttributeWriteProtectedCP3) == 0;
            item.bPhase4Writeable = item.bIsWritable && (item.ulSercosAttribute & AttributeWriteProtectedCP4) == 0;
            item.command = (item.ulSercosAttribute & AttributeCommand) != 0 ? IDNCOMMAND.Execute : IDNCOMMAND.Write;
            return item;
        }

        private static uint ParseAttribute(string stText)
        {
            uint uiValue;
            stText = (stText ?? string.Empty).Trim();
            if (stText.StartsWith("0x", StringComparison.OrdinalIgnoreCase) || stText.StartsWith("16#"))
            {
                return uint.TryParse(stText.Substring(stText.StartsWith("16#") ? 3 : 2), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out uiValue) ? uiValue : 0;
            }
            return uint.TryParse(stText, NumberStyles.None, CultureInfo.InvariantCulture, out uiValue) ? uiValue : 0;
        }
    }
}
