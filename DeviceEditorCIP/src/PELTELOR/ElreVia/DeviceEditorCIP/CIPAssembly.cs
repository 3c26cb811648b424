using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.DeviceEditorCIP.Extensions;
using PELTELOR.ElreVia.Utilities;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace PELTELOR.ElreVia.DeviceEditorCIP
{
  /// <summary>
  /// Represents a CIPAssembly with his parameters
  /// </summary>
  public class CIPAssembly:ICloneable
  {
    #region Private fields

    /// <summary>
    /// The eds file where this assembly has been loaded from or saved to.
    /// </summary>
    private CIPEDSFile _eds;
    
    /// <summary>
    /// Normalized key such as "Assem5"; stays null until ParseAssemblyLine or CreateGenericAssembly
    /// sets it.
    /// </summary>
    private string _AssemblyKey;
    
    /// <summary>
    /// Null means the size is unknown; ResolveMemberReferences then derives it from the member bit
    /// sizes.
    /// </summary>
    private int? _Size = null;
    #endregion

    /// <summary>
    /// Name of the assembly
    /// </summary>
    public string stName = string.Empty;

    /// <summary>
    /// Path
    /// </summary>
    public EPath LinkPath;

    /// <summary>
    /// NonVolStore
    /// </summary>
    public uint uiDescriptor = 0;

    /// <summary>
    /// Flag indicating if an assembly is a generic one, i.e. the parameters are generic ones.
    /// </summary>
    public bool IsGenericAssembly { get; set; }
    
    /// <summary>
    /// The list of parameters contained into the assembly. 
    /// </summary>
    public List<AssemblyParameter> AssemblyParameters = new List<AssemblyParameter>();

    /// <summary>
    /// A list of assemblies or parameters that compose this assembly instance.
    /// </summary>
    public List<MemberReference> MemberReferenceList = new List<MemberReference>();
    
    /// <summary>
    /// Gets the instance number of the assembly.
    /// </summary>
    public uint? AssemblyInstance
    {
      get
      {
        uint? instance = null;
        AssemblyType type;
        // Try the easy way first.
        uint parsedInstance;
        // The instance comes from the key first; the link path is used only when the key does not
        // parse.
        if (CIPAssembly.TryParseAssemblyKey(_AssemblyKey, out parsedInstance, out type))
        {
          instance = parsedInstance;
        }
        // If we didn't find it, try to extract it from the lpath.
        if (!instance.HasValue && LinkPath != null)
        {
          var cipObjects = LinkPath.GetCIPObjects();
          // Only a path with exactly one CIP object gives an instance; any other path leaves the
          // result null.
          if (cipObjects.Length == 1)
            instance = cipObjects[0].uiInstance;
        }
        return instance;
      }
    }
    
    /// <summary>
    /// Gets the type of the assembly.
    /// </summary>
    public AssemblyType Type
    {
      get
      {
        uint instance;
        AssemblyType type;
        // An unparsable or missing key falls back to Assem.
        if (TryParseAssemblyKey(_AssemblyKey, out instance, out type))
          return type;
        return AssemblyType.Assem;
      }
    }

    /// <summary>
    /// Gets the assembly key.
    /// </summary>
    public string AssemblyKey { get { return _AssemblyKey; } }
    
    /// <summary>
    /// Gets the EDS parameter.
    /// </summary>
    private List<AssemblyParameter> EDSParameter
    {
      // Builds the parameter layout from the member references; the Size setter uses it as a
      // template when the assembly grows.
      get
      {
        List<AssemblyParameter> parameters = new List<AssemblyParameter>();
        if (MemberReferenceList != null)
        {
          foreach (var member in MemberReferenceList)
          {
            // no check about the parameter bit-size (for the moment). 
            if(member.UnshrinkedParamList != null)
            {
              // clone the assembly parameters because the non volatile values are stored into the ulValue property.
              // Note that it is possible that a parameter is contained multiple times in an assembly.
              List<AssemblyParameter> foundParameter = member.UnshrinkedParamList.Clone();
              
              // Note that there seems to be exactly one special case: if the reference contains not an assembly's name as stated
              // instead a parameter name followed by an array bit dimension (like 'DAry1[272]'). The size information of the parameter i would be
              // divided by the number of the first one.
              if(member.BitSize.HasValue && (MemberReferenceList.IndexOf(member) != MemberReferenceList.Count - 1) )
              {
                foundParameter.Resize(stName, member.BitSize.Value);
              }
              
              parameters.AddRange(foundParameter);
            }
          }
        }

        return parameters;
      }
    }
    
    /// <summary>
    /// Returns the data in byte format of all parameters.
    /// </summary>
    /// <returns></returns>
    public List<byte> GetData()
    {
      // The buffer is sized from Size, so parameters that lie past it make SetValue throw, and the
      // empty catch skips them, leaving their bytes zero.
      byte[] value = new byte[Size];
      
      if (AssemblyParameters != null)
      {
        // Offsets come from the order of the list, so a parameter that appears twice is written at
        // both of its offsets.
        var bitOffsets = AssemblyParameters.CalculateBitOffsets();
        // a parameter may occur multiple times in an assembly.
        foreach(var param in bitOffsets)
        {
          // write the values into the data
          try
          {
            List<byte> paramvalue = param.Parameter.GetData();
            PrmDataUtil.SetValue(value, param.BitOffset, paramvalue.ToArray(), param.Parameter.AssemblyBitSize);
          }
          catch
          {
          }
        }
      }
      
      return value.ToList();
    }
    
    /// <summary>
    /// Sets the data of all parameters.
    /// </summary>
    /// <param name="AssemblyData">Assembly data.</param>
    public void SetData(List<byte> AssemblyData)
    {
      // every parameter contained into the assembly get its new value.
      if (AssemblyParameters != null)
      {
        string value = "";

        byte[] Data = AssemblyData.ToArray();
        // Values are read at the same bit offsets that GetData writes, so the two stay symmetric.
        foreach (var param in AssemblyParameters.CalculateBitOffsets())
        {
          // use PrmDataUtil to reinterprete the destination byte[].
          byte[] paramvalue = PrmDataUtil.GetValue(Data, param.BitOffset, param.Parameter.AssemblyBitSize);
          // WSTRING is decoded as UTF-16; other string types use the system ANSI code page.
          if (CIPDataTypeExtension.IsString(param.Parameter.Datatype))
          {
            if (param.Parameter.Datatype == CIPDataType.WSTRING)
            {
              value = Encoding.Unicode.GetString(paramvalue);
            }
            else
            {
              value = Encoding.Default.GetString(paramvalue);
            }
          }
          else
          {
            try
            {
              IScanner scanner = APEnvironment.LanguageModelMgr.CreateScanner(CIPDataTypeExtension.GetTypeClass(param.Parameter.Datatype).ToString(),
                                                       false, false, false, false);
              ICompiledType t = ((IParser2)APEnvironment.LanguageModelMgr.CreateParser(scanner)).ParseTypeDeclaration();
              // The raw bytes are cut to the size of the IEC type, e.g. a 4-byte slice for a
              // 2-byte type keeps only the first 2 bytes.
              int tsize = t.Size(null);
              List<byte> valueList = new List<byte>(paramvalue);
              if (valueList.Count > tsize)
              {
                valueList.RemoveRange(tsize, (valueList.Count - tsize));
              }
              // Commas become dots so that the stored value does not depend on the culture's
              // decimal separator.
              value = APEnvironment.LanguageModelMgr.ConvertRaw(valueList.ToArray(), t, Guid.Empty, ByteOrder.LittleEndian).ToString().Replace(',', '.');
            }
            catch
            {
              value = string.Empty;
            }
          }
          // If the conversion throws, an empty value is stored.
          param.Parameter.stValue = value;
        }
      }
    }
    
    /// <summary>
    /// Gets the parameter bit offset inside an assembly.
    /// </summary>
    /// <param name="param">Parameter.</param>
    public int GetParameterBitOffset(AssemblyParameter param)
    {
      int offset = -1;
      if (AssemblyParameters != null)
      {
        // find an assembly parameter with an equal reference.
        AssemblyParameterBitOffset found = AssemblyParameters.CalculateBitOffsets().Find(item=>item.Parameter == param);
        
        // set the corresponding data object
        if (found != null)
        {
          offset = found.BitOffset;
        }
      }
      return offset;
    }
    
    /// <summary>
    /// Sets the assembly parameters and sets the size of the assembly properly.
    /// </summary>
    /// <param name="parameters">New parameters.</param>
    public void SetAssemblyParameters(List<AssemblyParameter> parameters)
    {
      // Rebuilds the member references to match the new parameters one for one.
      MemberReferenceList.Clear();
      AssemblyParameters = parameters;
      int iByteLength = 0;
      foreach (AssemblyParameter Param in AssemblyParameters)
      {
        MemberReferenceList.Add(new MemberReference() { Name = Param.ParamKey, BitSize = Param.AssemblyBitSize });
        iByteLength += Param.AssemblyBitSize;
      }
      // Rounds up to whole bytes, e.g. 20 bits gives 3 bytes. Setting Size also resizes the
      // parameter list.
      Size = (iByteLength + 7) / 8;
    }

    /// <summary>
    /// Checks if this assemnly contains a given member.
    /// </summary>
    /// <param name="memberKey">Key of the member.</param>
    public bool ContainsMemberReference(string memberKey)
    {
      foreach (MemberReference member in MemberReferenceList)
      {
        // The comparison ignores case; members with a null name never match.
        if (member.Name?.Equals(memberKey, StringComparison.InvariantCultureIgnoreCase) ?? false)
        {
          return true;
        }
      }
      return false;
    }

    #region Static Helpers

    /// <summary>
    /// Tries the parse assembly key.
    /// </summary>
    /// <returns><c>true</c>, if parse assembly key was tryed, <c>false</c> otherwise.</returns>
    /// <param name="stKey">St key.</param>
    /// <param name="Instance">Instance.</param>
    /// <param name="Type">Type.</param>
    public static bool TryParseAssemblyKey(string stKey, out uint Instance, out AssemblyType Type)
    {
      bool bSuccess = false;
      Instance = 0;
      Type = AssemblyType.Assem;

      if (!string.IsNullOrEmpty(stKey))
      {
        // Key and prefixes are lowercased, so "ASSEM5" and "assem5" both parse to instance 5.
        stKey = stKey.Trim().ToLowerInvariant();

        // Assem is tested first; a ProxyAssem key does not start with "assem", so the order does
        // not misroute it.
        if (stKey.StartsWith(AssemblyType.Assem.ToKeyWord().ToLowerInvariant(), StringComparison.InvariantCulture))
        {
          // Replace removes every occurrence of the prefix, not just the leading one, before the
          // number is parsed.
          if (uint.TryParse(stKey.Replace(AssemblyType.Assem.ToKeyWord().ToLowerInvariant(), string.Empty), out Instance))
          {
            bSuccess = true;
            Type = AssemblyType.Assem;
          }
        }
        else if (stKey.StartsWith(AssemblyType.ProxyAssem.ToKeyWord().ToLowerInvariant(), StringComparison.InvariantCulture))
        {
          if (uint.TryParse(stKey.Replace(AssemblyType.ProxyAssem.ToKeyWord().ToLowerInvariant(), string.Empty), out Instance))
          {
            bSuccess = true;
            Type = AssemblyType.ProxyAssem;
          }
        }
        else if (stKey.StartsWith(AssemblyType.ProxiedAssem.ToKeyWord().ToLowerInvariant(), StringComparison.InvariantCulture))
        {
          if (uint.TryParse(stKey.Replace(AssemblyType.ProxiedAssem.ToKeyWord().ToLowerInvariant(), string.Empty), out Instance))
          {
            bSuccess = true;
            Type = AssemblyType.ProxiedAssem;
          }
        }
      }

      return bSuccess;
    }
    #endregion
    
    #region EDS operations
    #region Helpers

    /// <summary>
    /// Normalizes the assembly key.
    /// </summary>
    /// <returns>The normalized assembly key <tt>Assem</tt>, <tt>ProxyAssem</tt> or <tt>ProxiedAssem</tt> 
    /// followd by the assembly instance number.</returns>
    /// <param name="stKey">Assembly key.</param>
    private static string NormalizeAssemblyKey(string stKey)
    {
      uint instance;
      AssemblyType type;
      string normalizedKey = string.Empty;

      // An unparsable key gives an empty string, which ParseAssemblyLine treats as failure.
      if (TryParseAssemblyKey(stKey, out instance, out type))
      {
        normalizedKey = string.Format("{0}{1}", type.ToKeyWord(), instance);
      }
      return normalizedKey;
    }
    #endregion
    
    /// <summary>
    /// Parses the eds assembly line.
    /// </summary>
    /// <returns><c>true</c>, if assembly line was properly parsed, <c>false</c> otherwise.</returns>
    /// <param name="stKey">Key of the assembly.</param>
    /// <param name="stLine">Line of the eds file representing the assembly.</param>
    /// <param name="edsfile">The EDS file containing the line.</param>
    public bool ParseAssemblyLine(string stKey, string stLine, CIPEDSFile edsfile)
    {
      string[] SplittedLine = CIPHelper.SplitLine(stLine);
      int i = 0;
      // A null AssemblyParameters marks the assembly as unresolved, so ResolveMemberReferences
      // runs again when it is referenced.
      AssemblyParameters = null;
      _eds = edsfile;
      MemberReference currentMember = null;
      // The key must be set before the link path field is read, because an empty path is built
      // from AssemblyInstance.
      stKey = _AssemblyKey = NormalizeAssemblyKey(stKey);
      if(string.IsNullOrEmpty(_AssemblyKey))
      {
        return false;
      }
      
      // get the name of the assem
      System.Globalization.NumberStyles style = System.Globalization.NumberStyles.None;
      foreach (string str in SplittedLine)
      {
        // temp is lowercased and has any "0x" stripped for number parsing; unquotedValue keeps the
        // original case for names.
        string temp = str.Trim().ToLowerInvariant(); // use copies to avoid deleting quotes in the datatypename or similars.
        if (temp.StartsWith("0x"))
        {
          style = System.Globalization.NumberStyles.HexNumber;
          temp = temp.Replace("0x", "");
        }
        else
        {
          style = System.Globalization.NumberStyles.Integer;
        }

        string unquotedValue = str;
        if (unquotedValue.StartsWith("\"") && unquotedValue.EndsWith("\""))
        {
          unquotedValue = unquotedValue.Remove(0, 1);
          unquotedValue = unquotedValue.Remove(unquotedValue.Length-1, 1);
          // Escape sequences inside quoted strings are unescaped.
          unquotedValue = Regex.Unescape(unquotedValue);
        }

        switch (i)
        {
          case 0:
            stName = unquotedValue;
            break;
          case 1:
            LinkPath = new EPath();
            if (str.Trim().Equals("\"\""))
            {
              if(AssemblyInstance.HasValue)
              {
                // An empty quoted path is replaced by a default path built from the instance
                // number, written in two hex digits.
                LinkPath.SetEPath(string.Format("20 04 24 {0:X2} 30 03", AssemblyInstance.Value), true);
              }
            }
            else
            {
              LinkPath.SetEPath(unquotedValue, true);
            }
            break;
          case 2:
            
            uint result = 0;
            // The size field is parsed through the EDS file, so it may be more than a plain
            // number; it is set only when parsing succeeds.
            if(edsfile.TryParseValue(temp, style, ref result))
            {
              Size = (int)result;  
            }
            break;
          case 3:
            uint.TryParse(temp, style, null, out uiDescriptor);
            break;
          // Fields 4 and 5 are skipped. From field 6 on, fields come in pairs: an even index holds
          // a bit size and the next odd index holds a member name.
          default:
            // There are usually 6 entries in an assembly line.
            // ... we are addicted to magic numbers ...
            if (i >= 6)
            {
              // every even enumerator contains the bit size of the assembly.
              if (i % 2 != 0)
              {
                // every odd enumerator contains the reference to the parameter or nested assembly.
                if (temp != string.Empty && currentMember!=null)
                {
                  currentMember.Name = temp;
                }
                if (currentMember != null)
                {
                  // A pair with neither a name nor a size, e.g. ",,", is dropped. A size with no
                  // name is still kept as a member.
                  if (!string.IsNullOrWhiteSpace(currentMember.Name) || currentMember.BitSize.HasValue)
                    MemberReferenceList.Add(currentMember);
                }
                currentMember = null;
              }
              else
              {
                currentMember = new MemberReference();
                int value = 0;
                if (Int32.TryParse(temp, style, null, out value))
                {
                  currentMember.BitSize = value;
                }
              }
            }
            break;
        }
        i++;
      }
      // Any non-empty line counts as success, even when fields are missing or malformed.
      if (SplittedLine.Length != 0)
      {
        return true;
      }
      return false;
    }
    
    /// <summary>
    /// Resolves the member references.
    /// </summary>
    /// <returns><c>true</c>, if member references was resolved, <c>false</c> otherwise.</returns>
    public bool ResolveMemberReferences()
    {
      return ResolveMemberReferences(null);
    }
    
    private bool ResolveMemberReferences(Stack<CIPAssembly> callStack)
    {
        // Without an EDS file the names cannot be looked up, so the assembly stays unresolved.
        if (null == _eds)
        {
            // idle - no EDS file environment specified
            return false;
        }

        List<AssemblyParameter> assemblyParameters = new List<AssemblyParameter>();
        
        // Note! The bit offset cannot be calculated as sum of each parameter length withouth looking at
        // the bit size of the imported assemblies.
        // For example: if you have a bit size of 24 the member reference is the parameter IntegratedParam and Param2.
        // Then the offset of Param2 cannot be 32 - instead of it, it is 40.
        int offsetBitLength = 0;

        // check if we have to resolve references, i.e. the assembly has been loaded from the Devicerepository but not from an EDS file.
        if(callStack == null)
          callStack = new Stack<CIPAssembly>();
        
        // check for recursions
        if (callStack.Contains(this))
        {
          // call stack contains this assembly - might be a recursion - stop here.
          return false;
        }
        // The assembly is never popped, so an assembly referenced twice by siblings in the same
        // call chain is also refused.
        callStack.Push(this);

        if (MemberReferenceList != null && MemberReferenceList.Count > 0)
        {
          // When every name is empty, the generic parameters are created with a different naming
          // flag.
          bool allMemberNamesAreEmpty = MemberReferenceList.All(member => string.IsNullOrWhiteSpace(member.Name));

          foreach (MemberReference member in MemberReferenceList)
          {
            // first test for assembly references
            CIPAssembly assembly = _eds.GetAssembly(member.Name);
            if (assembly != null)
            {
              // Nested assemblies are resolved on demand, sharing the stack; any failure aborts
              // the whole resolution.
              if (assembly.AssemblyParameters == null && !assembly.ResolveMemberReferences(callStack))
              {
                // no need to go further.
                return false;
              }
                
              // clone the member parameters because multiple assemblies may contain the same parameter instance without knowing each other.
              List<AssemblyParameter> memberParameters = assembly.AssemblyParameters.Clone();
              member.UnshrinkedParamList = assembly.AssemblyParameters.Clone();
              // A member's bit size overrides the nested assembly's own size, e.g. 24 bits taken
              // from a 4-byte assembly.
              memberParameters.Resize(assembly.stName, (member.BitSize ?? assembly.Size * 8));
              
              // append the parameter list
              foreach (AssemblyParameter param in memberParameters)
              {
                offsetBitLength += param.AssemblyBitSize;
                assemblyParameters.Add(param);
              }
            }
            else
            {
              // A member that names a parameter, or nothing, gets an empty list here, so
              // EDSParameter still sees it.
              member.UnshrinkedParamList = new List<AssemblyParameter>();

              // test for single parameter reference.
              CIPParameter param = _eds.GetParam(member.Name);
              if (null != param)
              {
                // Two separate instances are created, so the resolved list and the template never
                // share a parameter.
                AssemblyParameter assemblyParameter = new AssemblyParameter(param, member);
                offsetBitLength += assemblyParameter.AssemblyBitSize;
                assemblyParameters.Add(assemblyParameter);
                member.UnshrinkedParamList.Add(new AssemblyParameter(param, member));
              }
              else
              {
                // if there is no parameter in the memberreference maybe we may create one.
                if (member.BitSize.HasValue && member.BitSize.Value > 0)
                {
                  int paramBitSize = member.BitSize.Value;
                  offsetBitLength += paramBitSize;
                  assemblyParameters.AddGenericParameters(stName, paramBitSize,!allMemberNamesAreEmpty);
                  member.UnshrinkedParamList.AddGenericParameters(stName, paramBitSize, !allMemberNamesAreEmpty);
                }
              }
            }
          }
        }
        else if(_Size != null)
        {
          // this case may occur when EDS-files are written, that contain assemblies with no parameters.
          assemblyParameters.AddGenericParameters(stName, _Size.Value * 8, false);
        }
        else
        {
            // An assembly with no members and no size resolves to size 0 with no parameters.
            this._Size = 0;
        }

        if (_Size != null)
        {
          // A known size takes precedence: the resolved parameters are cut or padded to it rather
          // than changing the size.
          assemblyParameters.Resize(stName, _Size.Value * 8);
        }
        else
        {
          // if size is not known, calculate it.
          _Size = (offsetBitLength + 7) / 8;
        }

        // all references were resolved
        this.AssemblyParameters = assemblyParameters;
        return true;
    }
    
    
    /// <summary>
    /// Gets or sets the size of the assembly.
    /// </summary>
    /// <value>The size.</value>
    public int Size
    {
      // An unknown size reads as 0.
      get { return _Size ?? 0; }
      set
      {
        // The field is assigned only after resizing. A shrink just truncates; a grow fills from
        // EDSParameter. Both assume AssemblyParameters is not null.
        if (value < this.Size)
        {
          // if the assembly needs to be shrinked, delete a parameter instances.
          AssemblyParameters.Resize(stName, value*8);
        }
        else if (value > this.Size)
        {
          // if the assembly needs to be resized, resize respecting the eds parameter do we have.
          AssemblyParameters.Resize(stName, value*8, EDSParameter);
        }
        _Size = value;
      }
    }
    
    /// <summary>
    /// Recalculates the size of an assembly e.g. when a parameter is removed from the
    /// assembly and you want to set the assemblies size to the new value.
    /// </summary>
    public void RecalculateSize()
    {
      int length = 0;
      // Rounds the bit sum up to bytes, e.g. 9 bits gives 2 bytes. The Size setter then resizes
      // when the value differs.
      foreach (AssemblyParameter parameter in AssemblyParameters)
      {
        length += parameter.AssemblyBitSize;
      }
      
      Size = (length + 7) / 8;
    }
    
    /// <summary>
    /// Loads the assembly parameters from the host parameter set of a connector.
    /// </summary>
    /// <param name="connector">Connector holding the parameters.</param>
    /// <param name="parameterID">Id of the first parameter.</param>
    /// <param name="connectionNumber">Number of the connection.</param>
    public void LoadParamNEntries(PELTELOR.ElreVia.DeviceObject.IConnector connector, long parameterID, ushort connectionNumber)
		{
			try
			{
        int iByteLength = 0;
        AssemblyParameters.Clear();
        // Parameter IDs are scanned upward until one is missing. Only IDs whose DriverSpecific
        // matches the connection number are taken; IDs that do not match are skipped, not treated
        // as the end.
        while (connector.HostParameterSet.Contains(parameterID))
        {
          PELTELOR.ElreVia.DeviceObject.IParameter16 parn = connector.HostParameterSet.GetParameter(parameterID) as PELTELOR.ElreVia.DeviceObject.IParameter16;
          if(parn != null)
          {
            if (parn.DriverSpecific.Equals(connectionNumber.ToString()))
            {
              AssemblyParameter Param = new AssemblyParameter();
              if (parn.SubElements.Contains("Name"))
              {
                Param.stParameterName = parn.SubElements["Name"].Value.Replace("'", "");
              }
              if (parn.SubElements.Contains("DataType"))
              {
                Param.Datatype = parn.SubElements["DataType"].Value.Replace("'", "").ParseCIPDataType();
              }
              if (parn.SubElements.Contains("DataSize"))
              {
                Param.DataSize = Convert.ToByte(parn.SubElements["DataSize"].Value);
              }
              if(parn.SubElements.Contains("BitSize"))
              {
                Param.AssemblyBitSize = Convert.ToInt32(parn.SubElements["BitSize"].Value);
                iByteLength += Param.AssemblyBitSize;
              }
              if(parn.SubElements.Contains("HelpString"))
              {
                Param.stHelpString = parn.SubElements["HelpString"].Value.Replace("'", "");
              }
              // stop loading when Assemblydata size is reached
              if (((iByteLength + 7) / 8) > Size)
              {
                break;
              }
              AssemblyParameters.Add(Param);
            }
          }
          parameterID++;
        }
			}
			catch
			{
        
			}
		}

    /// <summary>
    /// Update the name and the asm file reference for assemblies.
    /// </summary>
    /// <returns>success.</returns>
    public bool UpdateName(CIPEDSFile edsFile)
    {
      bool success = false;

      if (edsFile != null && !string.IsNullOrEmpty(AssemblyKey))
      {
        CIPAssembly eds_assembly_info = edsFile.GetAssembly(AssemblyKey);
        if (eds_assembly_info != null)
        {
          stName = eds_assembly_info.stName;
          success = true;
        }
      }
      return success;
    }

    /// <summary>
    /// Creates a generic assembly.
    /// </summary>
    /// <returns>The generic assembly.</returns>
    public static CIPAssembly CreateGenericAssembly(uint assemblyInstance, int size, string name)
    {
      CIPAssembly result = new CIPAssembly();
      result.stName = name;
      // Size is set before any parameters exist, so a positive size calls Resize on the initial
      // empty list.
      result.Size = size;
      // Instance 0 leaves the key null, so AssemblyInstance and Type then fall back to the link
      // path and to Assem.
      if(assemblyInstance != 0)
      {
        result._AssemblyKey = string.Format("{0}{1}", AssemblyType.Assem.ToKeyWord(), assemblyInstance);
      }
      result.IsGenericAssembly = true;
      return result;
    }
    
    /// <summary>
    /// Renames the generic parameters since the size may be changed in the device editor and the names should indicate the size of each byte.
    /// </summary>
    /// <param name="Name">Name of the parameter.</param>
    public void RenameGenericParameters(string Name)
    {
        int index = 0;
        // The index counts all parameters, not just generic ones, so a generic parameter's name
        // reflects its position.
        foreach (AssemblyParameter param in AssemblyParameters)
        {
            if (param.IsGenericParameter)
            {
                param.stParameterName = string.Format("{0}{1}", Name, index);
            }
            index++;
        }
    }
    
    /// <summary>
    /// Gets the Assembly content in EDS format.
    /// </summary>
    /// <param name="builder">Builder.</param>
    public void GetEDSContent(StringBuilder builder)
    {
        // Always written with the Assem prefix, even for Proxy or Proxied assemblies; an instance
        // that cannot be found leaves the number empty.
        builder.AppendLine(string.Format("Assem{0} = ", AssemblyInstance));
        builder.AppendLine(string.Format("\"{0}\",", stName));
        builder.AppendLine(string.Format("{0},", LinkPath));
        builder.AppendLine(string.Format("{0},", this.Size));
        builder.AppendLine(string.Format("0x{0},", uiDescriptor.ToString("X4")));
        // Writes fields 4 and 5 empty; the member pairs start at field 6, matching
        // ParseAssemblyLine.
        builder.AppendLine(",,");
        List<Pair<AssemblyParameter, int>> parameterList = new List<Pair<AssemblyParameter, int>>();

        foreach (AssemblyParameter param in AssemblyParameters)
        {
            // Consecutive generic parameters are merged into one nameless entry. They are also
            // merged into a named entry when that entry's bit size already covers its full data
            // size.
            if (param.IsGenericParameter)
            {
                if (parameterList.Count > 0)
                {
                    Pair<AssemblyParameter, int> pair = parameterList.Last();
                    if (pair.first != null)
                    {
                        AssemblyParameter prefParam = pair.first;
                        if (prefParam.AssemblyBitSize >= prefParam.DataSize * 8)
                        {
                            pair.second += param.AssemblyBitSize;
                            parameterList.RemoveAt(parameterList.Count - 1);
                            parameterList.Add(pair);
                        }
                        else
                        {
                            parameterList.Add(new Pair<AssemblyParameter, int>(null, param.AssemblyBitSize));
                        }
                    }
                    else
                    {
                        pair.second += param.AssemblyBitSize;
                        parameterList.RemoveAt(parameterList.Count - 1);
                        parameterList.Add(pair);
                    }
                }
                else
                {
                    parameterList.Add(new Pair<AssemblyParameter, int>(null, param.AssemblyBitSize));
                }

            }
            else
            {
                parameterList.Add(new Pair<AssemblyParameter, int>(param, param.AssemblyBitSize));
            }
        }
        
        for (int i = 0; i < parameterList.Count; i++)
        {
            Pair<AssemblyParameter,int> pair = parameterList[i];
            string first = pair.first != null ? pair.first.ParamKey : string.Empty;
            string second = pair.second.ToString();
            // When the bit size equals the parameter's data size, the size field is left empty, as
            // a named reference implies it.
            if (pair.first != null && (pair.first.DataSize * 8) == pair.second)
            {
                second = string.Empty;
            }
            builder.Append(string.Format("{0},{1}", second, first));
            if (i < parameterList.Count -1)
            {
                builder.AppendLine(",");
            }
        }
        // Each entry is written as "bits,key"; the last one ends with ';' instead of ','.
        builder.AppendLine(";");
    }
    
    /// <summary>
    /// Clone datas of assembly.
    /// </summary>
    /// <returns>a clone of an assembly</returns>
    public object Clone()
    {
        // A shallow copy; the link path and the parameters are copied again so that the clone can
        // be changed on its own.
        CIPAssembly assembly = MemberwiseClone() as CIPAssembly;
        if (this.LinkPath != null)
        {
            assembly.LinkPath = new EPath();
            assembly.LinkPath.Clone(this.LinkPath);
        }
        if (this.AssemblyParameters != null)
        {
            assembly.AssemblyParameters = new List<AssemblyParameter>(AssemblyParameters.Select(param => new AssemblyParameter(param)));
        }
        if (this.MemberReferenceList != null)
        {
            // Only the list is new; the MemberReference objects are shared with the original.
            assembly.MemberReferenceList = new List<MemberReference>(MemberReferenceList);
        }

        return assembly;
    }
    #endregion
  }
}
