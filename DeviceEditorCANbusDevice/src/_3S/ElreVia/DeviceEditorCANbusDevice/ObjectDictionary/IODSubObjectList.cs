/*
 * Contract for the subobjects of a structured entry, keyed by unsigned subindex. It supports
 * lookup, adding from parameters or from an existing object, removal by subindex or predicate,
 * filtering and clearing. The list is both enumerable and its own enumerator, and reports its
 * count, highest subindex and a Gaps list.
 */
using System;
using System.Collections.Generic;
using PELTELOR.ElreVia.Utilities;

namespace PELTELOR.ElreVia.DeviceEditorCANbusDevice.ObjectDictionary
{
    public interface IODSubObjectList : IEnumerable<ISimpleObject>, IEnumerator<ISimpleObject>
    {
        ISimpleObject GetSubObject(uint uiSubIndex);

        ISimpleObject AddSubObject(uint uiSubindex, string stParameterName, ObjectTypes eObjectType,
            DataTypes eDataType, AccessTypes eAccessType, ObjectOwner owner);
        
        /// <summary>
        /// Same as the overload above but without an owner argument, so the owner given to the new
        /// subobject is up to the implementation.
        /// </summary>
        ISimpleObject AddSubObject(uint uiSubindex, string stParameterName,
            ObjectTypes eObjectType, DataTypes eDataType, AccessTypes eAccessType);

        void AddSubObject(uint uiSubIndex, ISimpleObject SubObject);
        void RemoveSubObject(uint uiSubIndex);

        void RemoveAll(Predicate<ISimpleObject> match);
        IEnumerable<ISimpleObject> Where(Func<ISimpleObject, bool> predicate);
        void Clear();
        bool Contains(uint uiSubIndex);
        int Count { get; }
        int HighestSubIndex { get; }
        LList<uint> Gaps { get; }
        ISimpleObject this[uint uiSubIndex] { get; }
    }
}
