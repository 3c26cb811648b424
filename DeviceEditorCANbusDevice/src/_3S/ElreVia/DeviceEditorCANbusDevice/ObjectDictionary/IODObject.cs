/*
 * Common contract for object dictionary entries: name, index, subindex, object type, flags, owner
 * and the containing dictionary. It also covers INI export and a method that yields an entry of
 * another object type. Entries are comparable and cloneable.
 */
using PELTELOR.ElreVia.DeviceObject;
using PELTELOR.ElreVia.IniFiles;
using System;

namespace PELTELOR.ElreVia.DeviceEditorCANbusDevice.ObjectDictionary
{
    public interface IODObject : IComparable, ICloneable
    {
        string ParameterName { get; set; }

        uint Index { get; set; }

        int SubIndex { get; set; }

        ObjectTypes ObjectType { get; set; }

        ObjectFlags ObjFlags { get; set; }

        ObjectOwner Owner { get; set; }

        CANObjectDictionary OD { get; set; }

        void Export(IniFile iniFile);

        IODObject ChangeObjectType(ObjectTypes Type);
    }
}
