/*
 * Declares what a single object dictionary entry exposes: its parent object and subindex, data and
 * access types, default value, PDO mapping flag, limits, IEC variable and IO channel description,
 * plus a call that creates a default IO channel.
 */
using System;
using PELTELOR.ElreVia.DeviceObject;

namespace PELTELOR.ElreVia.DeviceEditorCANbusDevice.ObjectDictionary
{
    //represents a simple object in the CAN object dictionary
    public interface IODSimpleObject : IODObject
    {
        IODObject ParentObject { get;}
        UInt32 SubIndex { get;}
        DataTypes DataType { get; set; }
        AccessTypes AccessType { get; set; }
        string DefaultValue { get; set; }
        bool PDOMapping { get; set; }
        ObjectLimits ObjectRange { get; set; }
        string IECVariable { get; set; }
        IIoChannelDescription IoChannelDescription { get; set; }

        void CreateDefaultIoChannel(ChannelType IoChannelType, bool bSafety);
    }
}
