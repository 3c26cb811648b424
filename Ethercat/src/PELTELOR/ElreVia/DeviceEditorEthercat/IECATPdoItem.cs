using System;
using System.Collections.Generic;

namespace PELTELOR.ElreVia.DeviceEditorEthercat
{
    /// <summary>A process data object of an EtherCAT slave and the entries mapped into it.</summary>
    public interface IECATPdoItem
    {
        uint Index { get; }

        ECATPdoType PdoType { get; }

        bool Mandatory { get; }

        bool Fixed { get; }

        bool Virtual { get; }

        Guid ModuleGuid { get; }

        string Name { get; }

        IList<IECATPdoItemEntry> MappedItems { get; }
    }

    /// <summary>An entry of a process data object: an object of the slave's dictionary.</summary>
    public interface IECATPdoItemEntry
    {
        uint Index { get; }

        byte SubIndex { get; }

        string Name { get; }

        string DataType { get; }

        IDictionary<string, string> MappedVariable { get; }

        string IECAddress { get; }
    }

    /// <summary>The direction of a process data object as the interfaces give it: its PDOTYPE.</summary>
    public struct ECATPdoType
    {
        public ECATPdoType(Ethercat.PDOTYPE type)
        {
            Type = type;
        }

        public Ethercat.PDOTYPE Type { get; }

        public static implicit operator ECATPdoType(Ethercat.PDOTYPE type) => new ECATPdoType(type);
    }
}
