/*
 * Creates and tidies the host-parameter entries that describe a device's receive or transmit PDOs
 * and their mappings on a connector's host parameter set. SaveToConfig writes communication
 * settings, generic COB-ID strings, the PDO count and per-slot mapping structures into a section
 * tree. CreateIOMapping adds one I/O channel parameter per mapping entry and then calls
 * DeleteOrphanedMapping. Both compute parameter IDs the same way: a direction-specific start
 * address, plus the PDO number (the PDO index masked with 511) times a per-PDO step, plus the
 * mapping slot times a per-slot step. The structure sits at the computed ID and its companion
 * (COB-ID string or I/O channel) at ID + 1, and exceptions from the parameter set are swallowed so
 * a failure ends the work silently.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.DeviceObject;

namespace PELTELOR.ElreVia.DeviceEditorCANbusDevice
{
  /// <summary>
  /// Each instance is bound to one direction and one list of PDOEntry objects, both set by the
  /// constructor; the methods here only read the list.
  /// </summary>
  public class IoRangeParamHelper
  {
    /// <summary>
    /// True selects the receive-side start addresses and input channels; false selects the
    /// transmit-side addresses and output channels.
    /// </summary>
    bool _bReceivePDO = true;
    /// <summary>
    /// Every element is cast to PDOEntry, so any other element type throws InvalidCastException,
    /// which the surrounding catch blocks swallow.
    /// </summary>
    ArrayList _pdoParameter = new ArrayList();

    /// <summary>
    /// Konstruktor
    /// </summary>
    /// <param name="bReceivePDO">Besagt ob RxPDO oder TxPDO</param>
    /// <param name="pdoParameter">Parameter für Erstellung der Mapping-Parameter</param>
    public IoRangeParamHelper(bool bReceivePDO, ArrayList pdoParameter)
    {
      _bReceivePDO = bReceivePDO;
      // The list is kept by reference, so later changes made by the caller are seen by subsequent
      // calls.
      _pdoParameter = pdoParameter;
    }

    /// <summary>
    /// Räumt verwaiste Parameter, die über gelöschte PDO-Mapping Parameter überbleiben, weg
    /// </summary>
    /// <param name="con"></param>
    private void DeleteOrphanedMapping(IConnector con)
    {
      if (con == null)
        return;

      try
      {
        // For each PDO number from 0 to 510 the method finds how many mappings the matching entry
        // declares (0 when none matches). It then removes every mapping structure and I/O
        // companion from that slot up to slot 254, clearing slots beyond the configured count and
        // all slots of absent PDOs.
        long lMappingAddr;
        if (_bReceivePDO)
        {
          lMappingAddr = CANConstants.CAN_PDORECEIVE_MAPPING_START_ADDRESS;
        }
        else
        {
          lMappingAddr = CANConstants.CAN_PDOTRANSMIT_MAPPING_START_ADDRESS;
        }

        // Durchlaufe alle möglichen PDOs
        int j = 0;
        for (int i = 0; i < 511; i++)
        {
          int PDONumMapping = 0;
          j = i;

          // jeweilige Anzahl an Mapping Parameter von bestehenden PDOs ermitteln
          try
          {
            // When several entries share the same masked number, the last one in the list decides
            // the count.
            for (int x = 0; x < _pdoParameter.Count; x++)
            {
              PDOEntry pdo = (PDOEntry)_pdoParameter[x];
              // Masking with 511 keeps the low nine bits, e.g. 0x1401 gives 1 and 0x1800 gives 0.
              if ((pdo.uiPDOIndex & 511) == (uint)i)
              {
                PDONumMapping = (int)pdo.uiNumberOfPdoMapping;
              }
            }
          }
          catch { }

          // dynamisch abfühlen:
          // Parameter von max. Anzahl an Mapping Paramter = 255 (siehe auch CANopen DS-301) bei angegebener Anzahl von Mapping-Parameter abfühlen
          for (int y = PDONumMapping; y < 255; y++)
          {
            // The per-PDO and per-slot steps are the receive-side constants for both directions;
            // only the start address differs. Example: PDO number 1, slot 3 gives start + 1 ×
            // per-PDO step + 3 × per-slot step.
            long lMappingID = lMappingAddr + j * CANConstants.CAN_PDORECEIVE_MAPPING_INCREMENT_PER_PDO + y * CANConstants.CAN_PDORECEIVE_MAPPING_INCREMENT_PER_PARAM;
            if (con.HostParameterSet.Contains(lMappingID))
            {
              con.HostParameterSet.RemoveParameter(lMappingID);
            }

            // ID + 1 is where AddMappingParameter places the I/O channel, so the structure and its
            // channel are removed together.
            if (con.HostParameterSet.Contains(lMappingID + 1))
            {
              con.HostParameterSet.RemoveParameter(lMappingID + 1);
            }
          }
        }
      }
      catch { }
    }
    /// <summary>
    /// Ensures that the I/O channel parameter for one mapping entry exists at lMappingAddress + 1,
    /// replacing an existing one whose visible name or data type no longer matches the mapping.
    /// </summary>
    private void AddMappingParameter(IConnector con, long lMappingAddress, PDOMapping pdoMapping, IParameterSection topsection)
    {
      if (con == null)
        return;

      // If the parameter set is not an IParameterSet2, both stay null, the later AddParameter call
      // throws, and the catch below swallows it, so nothing is created.
      IParameterSet2 _param2 = null;
      IStringTable _add_table = null;
      try
      {
        _param2 = (IParameterSet2)con.HostParameterSet;
        _add_table = _param2.StringTable;
      }
      catch { };

      // Receive PDOs appear as input channels, transmit PDOs as output channels.
      ChannelType channeltype;
      if (_bReceivePDO)
      {
        channeltype = ChannelType.Input;
      }
      else
      {
        channeltype = ChannelType.Output;
      }

      // Data types are referenced with the "std:" prefix, e.g. "INT" becomes "std:INT"; the
      // existing BaseType is prefixed the same way before comparing.
      string strDT = "std:" + pdoMapping.stDataType;

      IParameter param = null;
      if (con.HostParameterSet.Contains(lMappingAddress + 1))
      {
        param = con.HostParameterSet.GetParameter(lMappingAddress + 1);
        string baseType = string.Empty;
        // If BaseType throws, baseType stays empty and only the name is compared.
        try
        {
          baseType = param.BaseType;
          baseType = "std:" + baseType;
        }
        catch { }

        // A differing name or type forces removal so the parameter is recreated below; a matching
        // one is left as it is, including its existing I/O mapping.
        if ((param.VisibleName != pdoMapping.stName) || (((baseType != string.Empty) && (baseType != strDT))))
        {
          con.HostParameterSet.RemoveParameter(lMappingAddress + 1);
          param = null;
        }
      }
      if (param == null)
      {
        try
        {
          IStringRef commentRef = _add_table.CreateStringRef("", "", pdoMapping.stDescription);
          IStringRef nameRef = _add_table.CreateStringRef("", "", pdoMapping.stName);

          // The mapping's description becomes the comment, and the parameter is placed in the
          // given section.
          param = _param2.AddParameter(lMappingAddress + 1, nameRef, commentRef, AccessRight.Read, AccessRight.ReadWrite, channeltype, strDT, topsection);

          if (param != null)
          {
            // Binds the new channel to the variable named by the mapping's I/O mapping text.
            param.IoMapping.VariableMappings.AddMapping(pdoMapping.stIOMapping, true);
          }
        }
        catch
        {
        }
      }
    }

    // erstellt alle Input-Range Parameter
    public void CreateIOMapping(IConnector con)
    {
      // Adds I/O channel parameters for every configured mapping entry of every listed PDO, then
      // removes leftover slots.
      long lMappingAddr;
      if (_bReceivePDO)
      {
        lMappingAddr = CANConstants.CAN_PDORECEIVE_MAPPING_START_ADDRESS;
      }
      else
      {
        lMappingAddr = CANConstants.CAN_PDOTRANSMIT_MAPPING_START_ADDRESS;
      }

      IConverterToIEC conversion = SystemInstances.LanguageModelMgr.GetConverterToIEC(true, true, DisplayMode.Hexadecimal);
      try
      {
        IParameterSet2 _param2 = null;
        // A null connector, or a parameter set that is not IParameterSet2, throws here and the
        // method ends in the catch without changes.
        _param2 = (IParameterSet2)con.HostParameterSet;
        IStringTable stringtable = _param2.StringTable;

        // Durchlaufe alle PDOs
        for (int i = 0; i < _pdoParameter.Count; i++)
        {
          PDOEntry pdoEntry = (PDOEntry)_pdoParameter[i];

          string strComment = string.Empty;
          // Indices from 0x1400 up to but not including 0x1600 are labelled RxPDO and all others
          // TxPDO; e.g. 0x1401 gives the section name "RxPDO 16#1401" and 0x1800 gives "TxPDO
          // 16#1800".
          if ((pdoEntry.uiPDOIndex >= 0x1400) && (pdoEntry.uiPDOIndex < 0x1600))
            strComment = "RxPDO ";
          else
            strComment = "TxPDO ";
          strComment = strComment + "16#" + pdoEntry.uiPDOIndex.ToString("X");

          // One section per PDO is looked up or created at the top level of the parameter set.
          IParameterSection mappingSection = GetOrCreateSection(_param2, null, strComment);

          // Durchlaufe alle Mapping-Parameter
          for (int j = 0; j < (int)pdoEntry.uiNumberOfPdoMapping; j++)
          {
            int nIndex = (int)(pdoEntry.uiPDOIndex & 511);
            long lMappingID = lMappingAddr + (nIndex * CANConstants.CAN_PDORECEIVE_MAPPING_INCREMENT_PER_PDO) + (j * CANConstants.CAN_PDORECEIVE_MAPPING_INCREMENT_PER_PARAM);
            // The mapping list must hold at least uiNumberOfPdoMapping PDOMapping objects;
            // otherwise indexing throws, the remaining PDOs are skipped and the orphan cleanup
            // does not run.
            PDOMapping pdoMapping = (PDOMapping)pdoEntry.pdomapping[j];
            AddMappingParameter(con, lMappingID, pdoMapping, mappingSection);
          }
        }

        // Runs after all entries are added, so only slots beyond each PDO's current mapping count
        // and PDOs no longer listed are removed.
        DeleteOrphanedMapping(con);
      }
      catch {}
    }

    /// <summary>
    /// Sucht einen ParameterSection mit dem jeweilgen Namen
    /// </summary>
    /// <param name="sections"></param>
    /// <param name="stName"></param>
    /// <returns></returns>
    public static IParameterSection2 FindSection(IParameterSection2[] sections, string stName)
    {
      // Returns the first section whose name matches exactly; an empty array gives null, and a
      // null array throws.
      foreach (IParameterSection2 section in sections)
      {
        if (section.Name == stName)
          return section;
      }

      return null;
    }

    /// <summary>
    /// Prüft ob eine Parameter-Section vorahnden ist, falls nicht wird diese erstellt
    /// </summary>
    /// <param name="param">Parameter</param>
    /// <param name="subsection">Unter-Parameter-Section</param>
    /// <param name="stName">Name der Parameter-Section</param>
    /// <returns></returns>
    public static IParameterSection2 GetOrCreateSection(IParameterSet2 param, IParameterSection2 subsection, string stName)
    {
      IParameterSection2 section = null;
      IParameterSection2[] sections;

      // A null subsection means the top level of the parameter set.
      if (subsection == null)
      {
        sections = param.GetTopLevelSections();
      }
      else
      {
        sections = subsection.SubSections;
      }

      section = FindSection(sections, stName);
      // Without a string table no name reference can be built, so a missing section is not created
      // and null is returned.
      if ((section == null) && (param.StringTable != null))
      {
        IStringTable stringtable = param.StringTable;
        if (subsection == null)
        {
          // New sections get the name, an empty description and position -1.
          section = param.AddParameterSection(stringtable.CreateStringRef("", "", stName), stringtable.CreateStringRef("", "", ""), -1);
        }
        else
        {
          section = subsection.AddSubSection(stringtable.CreateStringRef("", "", stName), stringtable.CreateStringRef("", "", ""), -1);
        }
      }
      return section;
    }

    /// <summary>
    /// Speichert die Einstellungen in der Config
    /// </summary>
    /// <param name="con"></param>
    public void SaveToConfig(IConnector con)
    {
      if (con == null)
        return;

      IConverterToIEC conversion = SystemInstances.LanguageModelMgr.GetConverterToIEC(true, true, DisplayMode.Hexadecimal);
      try
      {
        long lNumNrParam;
        long lPDOAddr;
        long lMappingAddr;

        // Chooses the address of the PDO-count parameter, the start of the communication-parameter
        // range and the start of the mapping range for the configured direction.
        if (_bReceivePDO)
        {
          lNumNrParam = CANConstants.CAN_PDORECEIVE_NUMBER_SUPPORTED;
          lPDOAddr = CANConstants.CAN_PDORECEIVE_START_ADDRESS;
          lMappingAddr = CANConstants.CAN_PDORECEIVE_MAPPING_START_ADDRESS;
        }
        else
        {
          lNumNrParam = CANConstants.CAN_PDOTRANSMIT_NUMBER_SUPPORTED;
          lPDOAddr = CANConstants.CAN_PDOTRANSMIT_START_ADDRESS;
          lMappingAddr = CANConstants.CAN_PDOTRANSMIT_MAPPING_START_ADDRESS;
        }

        int i = 0;
        // First pass: every PDO number from 0 to 510 without a matching entry loses its settings
        // parameter, its COB-ID parameter and its mapping structures in slots 0 to 254.
        for (i = 0; i < 511; i++)
        {
          // alle ungültigen PDOs löschen
          bool fFound = true;
          for (int x = 0; x < _pdoParameter.Count; x++)
          {
            PDOEntry pdoEntryTest = (PDOEntry)_pdoParameter[x];
            if ((pdoEntryTest.uiPDOIndex & 511) == (uint)i)
            {
              fFound = false;
            }
          }
          // fFound stays true only when no entry's masked index equals i.
          if (fFound == true)
          {
            // The settings address uses the receive-side per-PDO step for both directions, like
            // the mapping addresses.
            long lParamID = lPDOAddr + i * CANConstants.CAN_PDORECEIVE_MAPPING_INCREMENT_PER_PDO;
            if (con.HostParameterSet.Contains(lParamID + 1))
            {
              con.HostParameterSet.RemoveParameter(lParamID + 1);
            }

            if (con.HostParameterSet.Contains(lParamID))
            {
              con.HostParameterSet.RemoveParameter(lParamID);
            }

            // Only the structure at each slot ID is removed here; the I/O companion at ID + 1 is
            // removed by DeleteOrphanedMapping.
            for (int y = 0; y < 255; y++)
            {
              long lPDOMappingID = lMappingAddr + i * CANConstants.CAN_PDORECEIVE_MAPPING_INCREMENT_PER_PDO + y * CANConstants.CAN_PDORECEIVE_MAPPING_INCREMENT_PER_PARAM;
              if (con.HostParameterSet.Contains(lPDOMappingID))
              {
                con.HostParameterSet.RemoveParameter(lPDOMappingID);
              }
            }
          }
        }

        IParameterSet2 pset = null;
        IStringTable pstable = null;

        try
        {
          pset = (IParameterSet2)con.HostParameterSet;
          pstable = pset.StringTable;
        }
        catch { }

        if (pset != null)
        {
          IParameterSection2 sectionAvailable = null;
          IParameterSection2 sectionMapping = null;
          IParameterSection2 sectionDirection = null;
          try
          {
            // Builds the tree PDOs > RxPDOs or TxPDOs > "available …" and "…-Mappings"; if a level
            // cannot be created the deeper references stay null and the per-PDO sections below
            // land at the top level.
            IParameterSection2 sectionPDOs = GetOrCreateSection(pset, null, "PDOs");
            if (sectionPDOs != null)
            {
              if (_bReceivePDO)
              {
                sectionDirection = GetOrCreateSection(pset, sectionPDOs, "RxPDOs");
                if (sectionDirection != null)
                {
                  sectionAvailable = GetOrCreateSection(pset, sectionDirection, "available RxPDOs");
                  sectionMapping = GetOrCreateSection(pset, sectionDirection, "RxPDO-Mappings");
                }
              }
              else
              {
                sectionDirection = GetOrCreateSection(pset, sectionPDOs, "TxPDOs");
                if (sectionDirection != null)
                {
                  sectionAvailable = GetOrCreateSection(pset, sectionDirection, "available TxPDOs");
                  sectionMapping = GetOrCreateSection(pset, sectionDirection, "TxPDO-Mappings");
                }
              }
            }
          }
          catch { }

          // Without a string table this call throws and the save ends in the outer catch, after
          // the first pass has already removed parameters.
          IStringRef commentRef = pstable.CreateStringRef("", "", "");
          // The count parameter is created once with Read in both rights, and its value is
          // rewritten on every save with the number of list entries.
          IParameter paramNumber = null;
          // Anzahl der PDO
          if (!pset.Contains(lNumNrParam))
          {
            IStringRef nameRef = null;
            if (_bReceivePDO)
            {
              nameRef = pstable.CreateStringRef("", "", "NrOfRXPDO");
            }
            else
            {
              nameRef = pstable.CreateStringRef("", "", "NrOfTXPDO");
            }
            paramNumber = pset.AddParameter(lNumNrParam, nameRef, commentRef, AccessRight.Read, AccessRight.Read, ChannelType.None, "std:UINT", sectionDirection);
          }
          else
          {
            paramNumber = pset.GetParameter(lNumNrParam);
          }

          if (paramNumber != null)
            paramNumber.Value = _pdoParameter.Count.ToString();

          // Konfiguration der einzelden PDO's
          i = 0;
          for (int j = 0; j < _pdoParameter.Count; j++)
          {
            PDOEntry pdoEntry = (PDOEntry)_pdoParameter[j];
            // i is the masked PDO number, e.g. 0x1801 gives 1, and selects both the settings
            // address and the mapping block.
            i = (int)(pdoEntry.uiPDOIndex & 511);

            long lPDOItemAddr = lPDOAddr + i * CANConstants.CAN_PDORECEIVE_MAPPING_INCREMENT_PER_PDO;
            // The generic COB-ID text is stored wrapped in single quotes as a STRING literal, e.g.
            // X becomes 'X'.
            string strGenericCobID = "'" + pdoEntry.stGenericCobID + "'";

            // The converter uses hexadecimal display mode, and the result names both per-PDO
            // sections, so the settings and mappings of one PDO share a section name.
            string strValue = conversion.GetInteger(pdoEntry.uiPDOIndex, TypeClass.UINT);
            strValue = "PDO " + strValue;

            IParameterSection2 sectionSettings = GetOrCreateSection(pset, sectionAvailable, strValue);
            IParameterSection2 sectionPDOMapping = GetOrCreateSection(pset, sectionMapping, strValue);

            // Generic COBID
            IParameter paramID = null;
            if (!pset.Contains(lPDOItemAddr + 1))
            {
              IStringRef nameRef = pstable.CreateStringRef("", "", CANConstants.CAN_NAME_GENERIC_COBID);
              paramID = pset.AddParameter(lPDOItemAddr + 1, nameRef, commentRef, AccessRight.Read, AccessRight.Read, ChannelType.None, "std:STRING", sectionSettings);
              // Download is switched off only when the parameter is first created, and only if it
              // implements IParameter4.
              IParameter4 paramID4 = paramID as IParameter4;
              if (paramID4 != null)
                paramID4.SetDownload(false);
            }
            else
            {
              paramID = pset.GetParameter(lPDOItemAddr + 1);
            }
            if (paramID != null)
              paramID.Value = strGenericCobID;

            // Einstellungen der jeweiligen PDOs
            IParameter param = null;
            // The settings parameter is a structure of the local communication-parameter type; an
            // existing one is reused whatever its name.
            if (!pset.Contains(lPDOItemAddr))
            {
              IStringRef nameRef = pstable.CreateStringRef("", "", CANConstants.CAN_NAME_SETTINGS);
              param = pset.AddParameter(lPDOItemAddr, nameRef, commentRef, AccessRight.Read, AccessRight.ReadWrite, ChannelType.None, "localTypes:" + CANConstants.CAN_STRUCT_PDO_COMMUNICATION_PARAMETER, sectionSettings);
            }
            else
            {
              param = pset.GetParameter(lPDOItemAddr);
            }


            if (param != null)
            {
              // COB-ID and transmission type are written through the converter as DWORD and USINT,
              // while event timer and inhibit time are written as plain decimal strings.
              strValue = conversion.GetInteger(pdoEntry.pdodata.uiCobID, TypeClass.DWORD);
              param.SubElements[CANConstants.CAN_PARAMETER_PDO_COBID].Value = strValue;

              strValue = conversion.GetInteger(pdoEntry.pdodata.usTransmissionType, TypeClass.USINT);
              param.SubElements[CANConstants.CAN_PARAMETER_PDO_TRANSMISSIONTYPE].Value = strValue;

              param.SubElements[CANConstants.CAN_PARAMETER_PDO_EVENTTIME].Value = pdoEntry.pdodata.uiEventTimer.ToString();
              param.SubElements[CANConstants.CAN_PARAMETER_PDO_INHIBITTIME].Value = pdoEntry.pdodata.uiInhibitTime.ToString();
            }

            // Mapping-Einstellungen zum jeweiligen PDO
            int k = 0;
            // k keeps its value after this loop, so the cleanup loop below starts at the first
            // unused slot.
            for (; k < (int)pdoEntry.uiNumberOfPdoMapping; k++)
            {
              long lPDOMappingAddr = lMappingAddr + i * CANConstants.CAN_PDORECEIVE_MAPPING_INCREMENT_PER_PDO + k * CANConstants.CAN_PDORECEIVE_MAPPING_INCREMENT_PER_PARAM;
              PDOMapping pdoMapping = (PDOMapping)pdoEntry.pdomapping[k];

              IParameter mappingParam = null;

              // Each slot has its own try, so a failure on one slot leaves the other slots and
              // PDOs unaffected.
              try
              {
                if (pset.Contains(lPDOMappingAddr))
                {
                  mappingParam = pset.GetParameter(lPDOMappingAddr);
                  // An existing mapping structure is reused only if its visible name matches and
                  // its first access right is Read; otherwise it is replaced.
                  if ((mappingParam.VisibleName != pdoMapping.stName) || (mappingParam.GetAccessRight(true) != AccessRight.Read))
                  {
                    pset.RemoveParameter(lPDOMappingAddr);
                    mappingParam = null;
                  }
                }

                if (mappingParam == null)
                {
                  IStringRef nameRef = pstable.CreateStringRef("", "", pdoMapping.stName);
                  mappingParam = pset.AddParameter(lPDOMappingAddr, nameRef, commentRef, AccessRight.Read, AccessRight.ReadWrite, ChannelType.None, "localTypes:" + CANConstants.CAN_STRUCT_PDO_MAPPING, sectionPDOMapping);
                }

                if (mappingParam != null)
                {
                  // Index as UINT and subindex as USINT go through the converter, and the object
                  // length is written as a decimal string.
                  strValue = conversion.GetInteger(pdoMapping.uiIndex, TypeClass.UINT);
                  mappingParam.SubElements[CANConstants.CAN_PARAMETER_PDO_MAPPING_INDEX].Value = strValue;
                  strValue = conversion.GetInteger(pdoMapping.usSubIndex, TypeClass.USINT);
                  mappingParam.SubElements[CANConstants.CAN_PARAMETER_PDO_MAPPING_SUBINDEX].Value = strValue;
                  mappingParam.SubElements[CANConstants.CAN_PARAMETER_PDO_MAPPING_OBJECTLENGTH].Value = pdoMapping.uiLength.ToString();
                }
              }
              catch { }
            }

            // Removes mapping structures from the first unused slot up to 254, e.g. a PDO with 2
            // mappings loses slots 2 to 254.
            for (; k < 255; k++)
            {
              long lPDOMappingAddr = lMappingAddr + i * CANConstants.CAN_PDORECEIVE_MAPPING_INCREMENT_PER_PDO + k * CANConstants.CAN_PDORECEIVE_MAPPING_INCREMENT_PER_PARAM;
              if (con.HostParameterSet.Contains(lPDOMappingAddr))
              {
                con.HostParameterSet.RemoveParameter(lPDOMappingAddr);
              }
            }
          }
        }
      }
      catch { }
    }
  }
}
