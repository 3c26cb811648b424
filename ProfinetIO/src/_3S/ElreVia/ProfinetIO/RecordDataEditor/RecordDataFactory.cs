/*
 * Builds GSD-side submodule descriptions for modules and device access points and attaches their
 * parameter-record definitions. It also creates a record's initial bytes from GSD constants and
 * defaults. GetModuleConfig and GetDAPConfig repeat virtual submodules across their fixed subslots
 * and add the system-defined submodules. For a DAP, they can also resolve port submodules placed
 * in physical subslots. Every submodule goes through a GetSubmodule overload, which attaches the
 * records through AddRecordData or AddFRecordData. CreateRecordData writes constants first and
 * reference defaults after them, so a default replaces any constant bytes it overlaps.
 */
using PELTELOR.ElreVia.ProfinetIO.Data;
using PELTELOR.ElreVia.ProfinetIO.Import;
using PELTELOR.ElreVia.ProfinetIO.GSDML;
using System.Collections.Generic;
using System;

namespace PELTELOR.ElreVia.ProfinetIO.RecordDataEditor
{
  
  internal class RecordDataFactory
  {
    #region Module config

    internal static List<GsdSubmodule> GetModuleConfig(ModuleItemT moduleItem)
    {
      List<GsdSubmodule> submodules = new List<GsdSubmodule>();
      if (moduleItem.VirtualSubmoduleList != null)
      {
        foreach (BuiltInSubmoduleItemT submoduleItem in moduleItem.VirtualSubmoduleList)
        {
          // Without FixedInSubslots the submodule goes into subslot 1. Each listed subslot gets
          // its own GsdSubmodule from the same definition, so a two-entry list adds two
          // submodules.
          ushort[] fixedInSubslots = new ushort[] { 1 };
          if (submoduleItem.FixedInSubslots != null)
          {
            fixedInSubslots = Primitives.ReadValueList(submoduleItem.FixedInSubslots);
          }
          foreach (ushort subslot in fixedInSubslots)
          {
            GsdSubmodule submodule = GetSubmodule(submoduleItem, subslot);
            submodules.Add(submodule);
          }
        }
      }
      // Built-in port submodules keep the subslot number stated in their own GSD item.
      if (moduleItem.SystemDefinedSubmoduleList != null)
      {
        foreach (BuiltInPortSubmoduleItemT portSubmodule in moduleItem.SystemDefinedSubmoduleList)
        {
          GsdSubmodule submodule = GetSubmodule(portSubmodule);
          submodules.Add(submodule);
        }
      }
      return submodules;
    }

    #endregion

    #region DAP config

    /// <summary>
    /// Output order is virtual submodules, then the interface submodule, then built-in ports, and
    /// finally ports resolved from physical subslots when addPortSubmodules is true.
    /// </summary>
    internal static List<GsdSubmodule> GetDAPConfig(ISO15745Profile gsd,
      DeviceAccessPointItemT dapItem, bool addPortSubmodules)
    {
      List<GsdSubmodule> submodules = new List<GsdSubmodule>();
      if (dapItem.VirtualSubmoduleList != null)
      {
        foreach (BuiltInSubmoduleItemT submoduleItem in dapItem.VirtualSubmoduleList)
        {
          ushort[] fixedInSubslots = new ushort[] { 1 };
          if (submoduleItem.FixedInSubslots != null)
          {
            fixedInSubslots = Primitives.ReadValueList(submoduleItem.FixedInSubslots);
          }
          foreach (ushort subslot in fixedInSubslots)
          {
            GsdSubmodule submodule = GetSubmodule(submoduleItem, subslot);
            submodules.Add(submodule);
          }
        }
      }
      if (dapItem.SystemDefinedSubmoduleList != null)
      {
        InterfaceSubmoduleItemT interfaceSubmodule = dapItem.SystemDefinedSubmoduleList.InterfaceSubmoduleItem;
        if (interfaceSubmodule != null)
        {
          GsdSubmodule submodule = GetSubmodule(dapItem, interfaceSubmodule);
          submodules.Add(submodule);
        }
        if (dapItem.SystemDefinedSubmoduleList.PortSubmoduleItem != null)
        {
          foreach (BuiltInPortSubmoduleItemT portSubmodule in dapItem.SystemDefinedSubmoduleList.PortSubmoduleItem)
          {
            GsdSubmodule submodule = GetSubmodule(portSubmodule);
            submodules.Add(submodule);
          }
        }
        // Ports are resolved from physical subslots only inside the SystemDefinedSubmoduleList
        // branch. A DAP without that list adds none, even when addPortSubmodules is true.
        if (addPortSubmodules)
        {

          List<ModuleRef> modules = new List<ModuleRef>();
          ValueList<ushort> physicalSubslots = ValueList<ushort>.Create(dapItem.PhysicalSubslots, TypeCode.UInt16);

          if (dapItem.UseableSubmodules != null)
          {
            foreach (UseableSubmodulesTSubmoduleItemRef useable in dapItem.UseableSubmodules)
            {
              ModuleRef mref = new ModuleRef(useable);
              modules.Add(mref);
            }
            foreach (ushort subslot in physicalSubslots.GetValues(delegate(ushort input) { return input += 1; }))
            {
              // Splits a subslot number into a type nibble, a second nibble and a low-byte number.
              // For example, 0x8001 gives type 0x8000 and number 1 and is used. 0x8000 has number
              // 0 and is skipped, and types other than 0x8000 or 0x9000 are skipped.
              ushort subslotType = (ushort)(subslot & 0xF000);
              ushort subslotIso = (ushort)(subslot & 0x0F00);
              ushort subslotNo = (ushort)(subslot & 0xFF);
              if (subslotType == 0x8000 || subslotType == 0x9000)
              {
                if (subslotIso >= 0 && subslotNo > 0)
                {
                  PortSubmoduleItemT port = null;
                  // A useable submodule fixed in the subslot wins over one only allowed there.
                  // Within each search, the first match in UseableSubmodules order is taken.
                  ModuleRef modRef = modules.Find(delegate(ModuleRef mref)
                  {
                    return mref.fixedInSlots.Contains(subslot);
                  });
                  if (modRef != null)
                  {
                    // The "as" cast gives null when the target is not a port submodule, and then
                    // nothing is added for this subslot.
                    port = gsd.GetSubmoduleItem(modRef.moduleItemTarget) as PortSubmoduleItemT;
                  }
                  else
                  {
                    ModuleRef modRef2 = modules.Find(delegate(ModuleRef mref)
                    {
                      return mref.usedInSlots.Contains(subslot);
                    });
                    if (modRef2 != null)
                    {
                      port = gsd.GetSubmoduleItem(modRef2.moduleItemTarget) as PortSubmoduleItemT;
                    }
                  }
                  if (port != null)
                  {
                    GsdSubmodule submodule = GetSubmodule(port, subslot);
                    submodules.Add(submodule);
                  }
                }
              }
            }
          }
        }
      }
      return submodules;
    }

    #endregion

    #region Submodules

    /// <summary>
    /// Attaches the ordinary parameter records and the F-parameter record, each only when the GSD
    /// lists it.
    /// </summary>
    internal static GsdSubmodule GetSubmodule(SubmoduleItemBaseT submoduleItem, ushort subslot)
    {
      GsdSubmodule submodule = new GsdSubmodule(submoduleItem);
      submodule.subslotNumber = subslot;
      if (submoduleItem.RecordDataList != null && submoduleItem.RecordDataList.ParameterRecordDataItem != null)
      {
        AddRecordData(submodule, submoduleItem.RecordDataList.ParameterRecordDataItem);
      }
      if (submoduleItem.RecordDataList != null && submoduleItem.RecordDataList.F_ParameterRecordDataItem != null)
      {
        AddFRecordData(submodule, submoduleItem.RecordDataList.F_ParameterRecordDataItem);
      }
      return submodule;
    }

    private static GsdSubmodule GetSubmodule(BuiltInPortSubmoduleItemT portSubmodule)
    {
      GsdSubmodule submodule = new GsdSubmodule(portSubmodule);
      submodule.subslotNumber = portSubmodule.SubslotNumber;
      AddRecordData(submodule, portSubmodule.RecordDataList);
      return submodule;
    }

    internal static GsdSubmodule GetSubmodule(PortSubmoduleItemT portSubmodule, ushort subslotNumber)
    {
      GsdSubmodule submodule = new GsdSubmodule(portSubmodule);
      submodule.subslotNumber = subslotNumber;
      AddRecordData(submodule, portSubmodule.RecordDataList);
      return submodule;
    }

    private static GsdSubmodule GetSubmodule(DeviceAccessPointItemT dapItem,
      InterfaceSubmoduleItemT interfaceSubmodule)
    {
      GsdSubmodule submodule = new GsdSubmodule(dapItem, interfaceSubmodule);
      submodule.subslotNumber = interfaceSubmodule.SubslotNumber;
      AddRecordData(submodule, interfaceSubmodule.RecordDataList);
      return submodule;
    }

    /// <summary>
    /// Appends to any records already on the submodule and sets recordDataCount to the new total. A
    /// null list leaves both the list and the count unchanged.
    /// </summary>
    private static void AddRecordData(GsdSubmodule submodule, ParameterRecordDataT[] recordDataList)
    {
      if (recordDataList != null)
      {
        foreach (ParameterRecordDataT recordData in recordDataList)
        {
          GsdRecordData gsdRecordData = new GsdRecordData(recordData);
          submodule.recordData.Add(gsdRecordData);
        }
        submodule.recordDataCount = (ushort)submodule.recordData.Count;
      }
    }

    /// <summary>
    /// Holds only one F-parameter record, so a second call replaces the first.
    /// </summary>
    private static void AddFRecordData(GsdSubmodule submodule, F_ParameterRecordDataT f_ParameterRecordData)
    {
      submodule.fRecordData = new GsdFRecordData(f_ParameterRecordData);
    }

    #endregion

    #region Create record data

    /// <summary>
    /// The array is sized from the record's GSD Length and starts all zero. Bytes that no constant
    /// or default covers stay zero.
    /// </summary>
    internal static byte[] CreateRecordData(ParameterRecordDataT recordData)
    {
      byte[] data = new byte[recordData.Length];

      // special values are written without ValueEncoder for preserving bit constellations
      ValueEncoder encoder = new ValueEncoder(data);

      List<RecordDataConstT> constItems = GetConstItems(recordData);
      if (constItems != null)
      {
        foreach (RecordDataConstT constItem in constItems)
        {
          uint byteOffset = constItem.ByteOffset;
          // Each comma-separated entry is one byte at the next offset. For example, ByteOffset 2
          // with "0x01,0x02" sets data[2]=1 and data[3]=2. Entries without the "0x" prefix, or
          // that fail to parse, are not written but still move the offset on. Bytes past the array
          // end are dropped.
          string[] list = constItem.Data.Split(',');
          foreach (string item in list)
          {
            byte value = 0;
            if (item.StartsWith("0x"))
            {
              bool res = byte.TryParse(item.Substring(2), System.Globalization.NumberStyles.HexNumber, null, out value);
              if (res && byteOffset < data.Length)
              {
                data[(int)byteOffset] = value;
              }
            }
            byteOffset++;
          }
        }
      }

      List<RecordDataRefT> refItems = GetRefItems(recordData);
      if (refItems != null)
      {
        // Defaults are written after the constants, in item order, so where fields overlap the
        // later write stays.
        foreach (RecordDataRefT refItem in refItems)
        {
          DataRef dataRef = DataRef.Create(refItem);
          GSDMLValue converter = new GSDMLValue(dataRef.DataType);
          byte[] rawValue = null;
          if (dataRef.IsBitfield)
          {
            ushort value = 0;
            // A bitfield default must parse as a decimal ushort. Otherwise the bits keep their
            // zero or constant value.
            if (ushort.TryParse(refItem.DefaultValue, out value))
            {
              encoder.WriteBitArea(dataRef.ByteOffset, dataRef.BitOffset, dataRef.BitLength, value);
            }
          }
          else if (converter.TryEncode(refItem.DefaultValue, refItem.Length, out rawValue))
          {
            encoder.WriteBytes(dataRef, rawValue);
          }
        }
      }

      return data;
    }

    /// <summary>
    /// Keeps only the RecordDataConstT items, in document order. Returns an empty list, not null,
    /// when Items is null.
    /// </summary>
    internal static List<RecordDataConstT> GetConstItems(ParameterRecordDataT recordData)
    {
      List<RecordDataConstT> constItems = new List<RecordDataConstT>();
      if (recordData.Items != null)
      {
        foreach (object item in recordData.Items)
        {
          RecordDataConstT constItem = item as RecordDataConstT;
          if (constItem != null)
          {
            constItems.Add(constItem);
          }
        }
      }
      return constItems;
    }

    /// <summary>
    /// Keeps only the RecordDataRefT items, in document order. Returns an empty list when Items is
    /// null.
    /// </summary>
    internal static List<RecordDataRefT> GetRefItems(ParameterRecordDataT recordData)
    {
      List<RecordDataRefT> refItems = new List<RecordDataRefT>();
      if (recordData.Items != null)
      {
        foreach (object item in recordData.Items)
        {
          RecordDataRefT refItem = item as RecordDataRefT;
          if (refItem != null)
          {
            refItems.Add(refItem);
          }
        }
      }
      return refItems;
    }

    /// <summary>
    /// Compares element by element. Arrays of different length are unequal, and two empty arrays
    /// are equal.
    /// </summary>
    internal static bool IsEqual(byte[] bytes, byte[] otherBytes)
    {
      if (bytes.Length != otherBytes.Length)
      {
        return false;
      }
      for (int i = 0; i < bytes.Length; i++)
      {
        if (bytes[i] != otherBytes[i])
        {
          return false;
        }
      }
      return true;
    }

    #endregion
  }

}
