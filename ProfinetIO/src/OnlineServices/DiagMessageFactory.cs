/*
 * Turns the user data of an alarm into one line of text. GetErrorMessage puts the slot and subslot
 * first. Decode reads the user structure identifier and then the entries, starting from the data's
 * current position. GetMessage renders each decoded diagnosis with its severity, its channel and
 * its error texts. Several diagnoses are joined with "; ", and each one starts with the location.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PELTELOR.ElreVia.ProfinetIO.PNStructures;

namespace PELTELOR.ElreVia.ProfinetIO.OnlineServices
{
    /// <summary>
    /// Decodes the diagnosis that an alarm carries, by its user structure identifier: channel
    /// diagnosis (0x8000), extended (0x8002) and qualified channel diagnosis (0x8003), manufacturer
    /// specific (below 0x8000); and makes its message: per channel its severity (the maintenance
    /// bits of the channel properties) and its error.
    /// </summary>
    internal class DiagMessageFactory
    {
        /// <summary>
        /// WholeSubmodule is a channel number, not an identifier: channel 0x8000 is shown as
        /// "submodule".
        /// </summary>
        private const ushort ChannelUsi = 0x8000, ExtChannelUsi = 0x8002, QualifiedChannelUsi = 0x8003, WholeSubmodule = 0x8000;

        private static readonly Dictionary<ushort, string> s_channelErrors = new Dictionary<ushort, string>
        {
            { 0x0001, "Short circuit" },
            { 0x0002, "Undervoltage" },
            { 0x0003, "Overvoltage" },
            { 0x0004, "Overload" },
            { 0x0005, "Overtemperature" },
            { 0x0006, "Line break" },
            { 0x0007, "Upper limit value exceeded" },
            { 0x0008, "Lower limit value exceeded" },
            { 0x0009, "Error" },
        };

        internal string GetErrorMessage(AlarmNotification alarm)
        {
            // For example, slot 1 and subslot 0x8001 give "Slot 1, subslot 0x8001".
            string stWhere = string.Format("Slot {0}, subslot 0x{1:X4}", alarm.slot, alarm.subslot);
            ByteData data = alarm.userData;
            // Fewer than two bytes hold no identifier, so only the location is returned.
            if (data.Bytes.Length < 2)
                return stWhere;
            try
            {
                List<Diagnosis> diagnoses = Decode(alarm, data);
                if (diagnoses == null)
                    return string.Format("{0}: user structure 0x{1:X4} not decoded", stWhere, data.Bytes[0] << 8 | data.Bytes[1]);
                return string.Join("; ", diagnoses.Select(d => stWhere + ", " + GetMessage(d)));
            }
            catch (ArgumentOutOfRangeException)
            {
                return stWhere + ": invalid diagnosis data";
            }
        }

        /// <summary>The diagnoses of the alarm's data; entries of one channel with the same properties in a row form one diagnosis. Null for a structure that is not decoded.</summary>
        private static List<Diagnosis> Decode(AlarmNotification alarm, ByteData data)
        {
            ushort usi = data.ReadUShort();
            List<Diagnosis> diagnoses = new List<Diagnosis>();
            // Every identifier below 0x8000 makes one manufacturer-specific block: its channel and
            // properties are 0, and the rest of the data is its content.
            if (usi < ChannelUsi)
            {
                ManufacturerSpecificDiagnosis diagnosis = new ManufacturerSpecificDiagnosis(alarm.slot, alarm.subslot, 0, 0, usi);
                diagnosis.ReadData(data);
                diagnoses.Add(diagnosis);
                return diagnoses;
            }
            // 0x8001 and identifiers above 0x8003 are not decoded.
            if (usi != ChannelUsi && usi != ExtChannelUsi && usi != QualifiedChannelUsi)
                return null;
            // Each entry holds channel, properties and error type, 6 bytes. An extended entry adds
            // a ushort and a uint (10 bytes), and a qualified entry adds a further uint (14
            // bytes). Entries are read until the position reaches the end.
            while (data.Pos < data.Bytes.Length)
            {
                ushort channel = data.ReadUShort(), properties = data.ReadUShort();
                Diagnosis last = diagnoses.LastOrDefault();
                // An entry joins the previous one only when both have the same channel and
                // properties. For example, (1, P, 0x0001), (1, P, 0x0006), (2, P, 0x0001) give two
                // diagnoses, and a repeat of channel 1 after channel 2 would start a third.
                if (last == null || last.channelNumber != channel || last.channelProperties != properties)
                {
                    last = usi == ChannelUsi ? new ChannelDiagnosis(alarm.slot, alarm.subslot, channel, properties, usi)
                        : usi == ExtChannelUsi ? (Diagnosis)new ExtChannelDiagnosis(alarm.slot, alarm.subslot, channel, properties, usi)
                        : new QualifiedChannelDiagnosis(alarm.slot, alarm.subslot, channel, properties, usi);
                    diagnoses.Add(last);
                }
                ushort errorType = data.ReadUShort();
                if (last is ChannelDiagnosis channelDiagnosis)
                {
                    channelDiagnosis.diagData.Add(new ChannelDiagnosisData { channelErrorType = errorType });
                    continue;
                }
                // Extended and qualified entries share this data type; only the qualified one
                // reads the extra qualifier.
                QualifiedChannelDiagnosisData entry = new QualifiedChannelDiagnosisData { channelErrorType = errorType, extChannelErrorType = data.ReadUShort(), extChannelAddValue = data.ReadUInt() };
                if (last is QualifiedChannelDiagnosis qualified)
                {
                    entry.qualifiedChannelQualifier = data.ReadUInt();
                    qualified.diagData.Add(entry);
                }
                else
                    ((ExtChannelDiagnosis)last).diagData.Add(entry);
            }
            return diagnoses;
        }

        private static string GetMessage(Diagnosis diagnosis)
        {
            if (diagnosis is ManufacturerSpecificDiagnosis manufacturer)
                return string.Format("manufacturer specific diagnosis 0x{0:X4}: {1}", diagnosis.usi, BitConverter.ToString(manufacturer.data));
            string stChannel = diagnosis.channelNumber == WholeSubmodule ? "submodule" : "channel " + diagnosis.channelNumber;
            // Plain channel errors show only their text. Extended and qualified ones add the
            // extended error type and value, for example "Line break (0x0000, 0x00000000)".
            IEnumerable<string> errors = diagnosis is ChannelDiagnosis channel ? channel.diagData.Select(e => ErrorText(e.channelErrorType))
                : (diagnosis is ExtChannelDiagnosis ext ? ext.diagData : ((QualifiedChannelDiagnosis)diagnosis).diagData.Cast<ExtChannelDiagnosisData>())
                    .Select(e => string.Format("{0} (0x{1:X4}, 0x{2:X8})", ErrorText(e.channelErrorType), e.extChannelErrorType, e.extChannelAddValue));
            // For example, properties 0, channel 3 and error 0x0006 give "Fault: channel 3: Line
            // break".
            return string.Format("{0}: {1}: {2}", Severity(diagnosis), stChannel, string.Join(", ", errors));
        }

        private static string ErrorText(ushort errorType)
        {
            string stText;
            // Error types outside the table are shown in hex: 0x0100 gives "channel error 0x0100".
            return s_channelErrors.TryGetValue(errorType, out stText) ? stText : string.Format("channel error 0x{0:X4}", errorType);
        }

        /// <summary>The maintenance bits (9-10) of the channel properties: fault, maintenance required, demanded, or a qualified diagnosis (advice).</summary>
        private static DiagnosisSeverity Severity(Diagnosis diagnosis)
        {
            // For example, properties 0x0200 give (0x0200 >> 9) & 3 = 1, MaintenanceRequired, and
            // 0x0600 give 3, Advice.
            switch ((diagnosis.channelProperties >> 9) & 3)
            {
                case 0:
                    return DiagnosisSeverity.Fault;
                case 1:
                    return DiagnosisSeverity.MaintenanceRequired;
                case 2:
                    return DiagnosisSeverity.MaintenanceDemanded;
                default:
                    return DiagnosisSeverity.Advice;
            }
        }
    }
}
