using System;
using PELTELOR.ElreVia.ProfinetIO.OnlineStatus;
using PELTELOR.ElreVia.ProfinetIO.PNStructures;

namespace PELTELOR.ElreVia.ProfinetIO.OnlineServices
{
    /// <summary>
    /// An alarm that an IO device sent (the AlarmNotification block: header, alarm type, API, slot,
    /// subslot, module and submodule ident numbers, alarm specifier, then the user structure
    /// identifier and its data if the alarm carries any), with the time the controller got it.
    /// </summary>
    internal class AlarmNotification
    {
        internal DateTime AlarmTime;
        internal PNAlarmType AlarmType;
        internal ushort AlarmSpecifier;
        internal uint api;
        internal ushort slot;
        internal ushort subslot;
        internal uint moduleIdentNumber;
        internal uint submoduleIdentNumber;
        /// <summary>The user data from the user structure identifier on; empty if the alarm carries none.</summary>
        internal ByteData userData;

        internal static AlarmNotification Read(DateTime time, byte[] block)
        {
            ByteData data = new ByteData(block, TargetByteOrder.BigEndian);
            data.ReadBytes(6);
            AlarmNotification alarm = new AlarmNotification
            {
                AlarmTime = time,
                AlarmType = (PNAlarmType)data.ReadUShort(),
                api = data.ReadUInt(),
                slot = data.ReadUShort(),
                subslot = data.ReadUShort(),
                moduleIdentNumber = data.ReadUInt(),
                submoduleIdentNumber = data.ReadUInt(),
                AlarmSpecifier = data.ReadUShort(),
            };
            alarm.userData = new ByteData(data.ReadBytes((uint)(block.Length - data.Pos)), TargetByteOrder.BigEndian);
            return alarm;
        }
    }
}
