using System;
using System.Collections.Generic;
using PELTELOR.ElreVia.IniFiles;

namespace PELTELOR.ElreVia.DeviceEditorCANbusDevice
{
	/// <summary>
	/// Holds the object dictionary keyed by index, sorted ascending, and writes it out as EDS
	/// sections.
	/// </summary>
	public class CANObjectDirectory
	{
		private SortedList<uint, ISDOIndex> _liIndex = new SortedList<uint, ISDOIndex>();

		public SDOIndexWithSub CreateIndexWithSub(string stParameterName,
					uint uiIndex,
					uint uiObjectType)
		{
			SDOIndexWithSub sdoIndex = new SDOIndexWithSub(stParameterName, uiIndex, uiObjectType);
			// SortedList.Add throws if the index already exists, so each index can be created only
			// once.
			_liIndex.Add(sdoIndex.Index, sdoIndex);

			return sdoIndex;
		}

        /// <summary>
        /// Creates an index with the SortedList indexed by uiIndex
        /// </summary>
		public SDOIndex CreateIndex(string stParameterName,
					uint uiIndex,
					uint uiObjectType,
					CanTypeclass DataType,
					AccessType AccessType,
					string stDefaultValue,
					bool bPdoMapping,
					uint uiLowLimit,
					uint uiHighLimit)
		{
			SDOIndex sdoIndex = new SDOIndex(stParameterName, uiIndex, uiObjectType,
											DataType, AccessType, stDefaultValue, bPdoMapping, 
											uiLowLimit, uiHighLimit);
			_liIndex.Add(sdoIndex.Index, sdoIndex);

			return sdoIndex;
		}

		public SDOIndex CreateIndex(string stParameterName,
					uint uiIndex,
					uint uiObjectType,
					CanTypeclass DataType,
					AccessType AccessType,
					string stDefaultValue,
					bool bPdoMapping)
		{
			SDOIndex sdoIndex = new SDOIndex(stParameterName, uiIndex, uiObjectType,
											DataType, AccessType, stDefaultValue, bPdoMapping);
			_liIndex.Add(sdoIndex.Index, sdoIndex);

			return sdoIndex;
		}


		public SDOSubIndex CreateSubIndex(string stParameterName,
					uint uiIndex,
					uint uiSubIndex,
					uint uiObjectType,
					CanTypeclass DataType,
					AccessType AccessType,
					string stDefaultValue,
					bool bPdoMapping,
					ulong ulLowLimit,
					ulong ulHighLimit)
		{
			SDOSubIndex sdoIndex = new SDOSubIndex(stParameterName, uiIndex, uiSubIndex, uiObjectType,
											DataType, AccessType, stDefaultValue, bPdoMapping, 
											ulLowLimit, ulHighLimit);

			// A sub-index is attached only to a parent created with CreateIndexWithSub for the
			// same index. Without such a parent, the sub-index is returned but never exported.
			foreach (ISDOIndex index in _liIndex.Values)
			{
				if ((index is SDOIndexWithSub) && index.Index == sdoIndex.Index)
				{
					SDOIndexWithSub indexWithSub = index as SDOIndexWithSub;
					indexWithSub.AddSubIndex(sdoIndex);
				}
			}

			return sdoIndex;
		}

		public SDOSubIndex CreateSubIndex(string stParameterName,
					uint uiIndex,
					uint uiSubIndex,
					uint uiObjectType,
					CanTypeclass DataType,
					AccessType AccessType,
					string stDefaultValue,
					bool bPdoMapping)
		{
			SDOSubIndex sdoIndex = new SDOSubIndex(stParameterName, uiIndex, uiSubIndex, uiObjectType,
											DataType, AccessType, stDefaultValue, bPdoMapping);

			foreach (ISDOIndex index in _liIndex.Values)
			{
				if ((index is SDOIndexWithSub) && index.Index == sdoIndex.Index)
				{
					SDOIndexWithSub indexWithSub = index as SDOIndexWithSub;
					indexWithSub.AddSubIndex(sdoIndex);
				}
			}

			return sdoIndex;
		}

		/// <summary>
		/// Writes the three object lists and then one section for every object, in ascending index
		/// order.
		/// </summary>
		public void Export(IniFile iniFile, string stSectionSuffix)
		{

			string stSection;

			// Mandatory Parameters: index 0x1000 and 0x1001 and 0x1018
			stSection = "MandatoryObjects";
			iniFile.AddSection(stSection);
			uint uiCountOfMandatoryIndex = 0;

			// Device Type 0x1000
			if (_liIndex.ContainsKey(0x1000)) uiCountOfMandatoryIndex++;
			// Error Register 0x1001
			if (_liIndex.ContainsKey(0x1001)) uiCountOfMandatoryIndex++;
			// Identify Object 0x1018
			if (_liIndex.ContainsKey(0x1018)) uiCountOfMandatoryIndex++;

			// The count is written before the checks below, so a missing 0x1000 or 0x1001 throws
			// after the section has already been started.
			iniFile.AddEntry(stSection, "SupportedObjects", uiCountOfMandatoryIndex.ToString());

			// Device Type 0x1000
			uint uiIndexNumber = 1;
			if (_liIndex.ContainsKey(0x1000))
			{
				iniFile.AddEntry(stSection, uiIndexNumber.ToString(), "0x1000");
				uiIndexNumber++;
			}
			else throw new Exception("Index 0x1000 is necessary!");

			// Error Register 0x1001
			if (_liIndex.ContainsKey(0x1001))
			{
				iniFile.AddEntry(stSection, uiIndexNumber.ToString(), "0x1001");
				uiIndexNumber++;
			}
			else throw new Exception("Index 0x1001 is necessary!");

			// Identity Object 0x1018
			if (_liIndex.ContainsKey(0x1018))
			{
				iniFile.AddEntry(stSection, uiIndexNumber.ToString(), "0x1018");
				uiIndexNumber++;
			}

			// create one index in between 0x1000 and 0x1FFF
			// except 0x1018
			// count the other parameter without 0x1018, 0x1000 and 0x1001
			uint uiCountOfOptionalIndex = 0;
			foreach (ISDOIndex index in _liIndex.Values)
			{
				// Optional objects are 0x1002 to 0x1FFF, except 0x1018, which is already listed as
				// mandatory.
				if ((index.Index >= 0x1002) && (index.Index<0x2000) && 
                    (index.Index != 0x1018))
				{
					uiCountOfOptionalIndex++;
				}
			}

			stSection = "OptionalObjects";
			iniFile.AddSection(stSection);
			iniFile.AddEntry(stSection, "SupportedObjects", uiCountOfOptionalIndex.ToString());

			uiIndexNumber = 1;
			// create one index in between 0x1000 and 0x1FFF
			// except 0x1018
			// count the other parameter without 0x1018, 0x1000 and 0x1001
			foreach (ISDOIndex index in _liIndex.Values)
			{
				if ((index.Index >= 0x1002) && (index.Index < 0x2000) && 
                    (index.Index != 0x1018))
				{
					iniFile.AddEntry(stSection, uiIndexNumber.ToString(), EDSHelper.ConvertStringAsHex(index.Index, 4));
					uiIndexNumber++;
				}
			}

			stSection = "ManufacturerObjects";
            uint uiCountOfManufacturerIndex = 0;

            // counts all objects which are manufacturer objects
            foreach (ISDOIndex index in _liIndex.Values)
            {
                // Manufacturer objects are 0x2000 to 0x5FFF. Objects at 0x6000 and above still get
                // their own section but appear in none of these lists.
                if ((index.Index >= 0x2000) && (index.Index < 0x6000))
                {
                    uiCountOfManufacturerIndex++;
                }
            }

            iniFile.AddSection(stSection);
            iniFile.AddEntry(stSection, "SupportedObjects", uiCountOfManufacturerIndex.ToString());

            uiIndexNumber = 1;
			// create one index in between 0x2000 and 0x5FFF
            foreach (ISDOIndex index in _liIndex.Values)
            {
                if ((index.Index >= 0x2000) && (index.Index < 0x6000))
                {
                    iniFile.AddEntry(stSection, uiIndexNumber.ToString(), EDSHelper.ConvertStringAsHex(index.Index, 4));
                    uiIndexNumber++;
                }
            }

			// Each object writes its own section, and sub-indices add their own sections from
			// inside their parent's export.
			foreach (ISDOIndex index in _liIndex.Values)
			{
				index.Export(iniFile, stSectionSuffix);
			}
		}

	}

	/// <summary>
    /// Represents an object directory with more than one SDOSubIndex and is uniquely identified with an index.
	/// </summary>
	public class SDOIndexWithSub : ISDOIndex
	{
		UInt32	_uiIndex;
		string	_stParameterName = string.Empty;
		UInt32	_uiObjectType;
		ObjectFlags _eObjFlags;

		public uint Index
		{
			get { return _uiIndex; }
		}

		public ObjectFlags ObjFlags
		{
			get{ return _eObjFlags;}
			set{_eObjFlags = value;}
		}

		SortedList<uint, ISDOIndex> _liSubIndex = new SortedList<uint, ISDOIndex>();

		///	needed for indices with sub indices
		public SDOIndexWithSub(string stParameterName,
								uint uiIndex,
								uint uiObjectType)
		{
			_stParameterName = stParameterName;
			_uiIndex = uiIndex;
			_uiObjectType = uiObjectType;
		}


		/// <summary>
		/// Export Value for Index and Subindex
		/// </summary>
		public void Export(IniFile iniFile, string stSectionSuffix)
		{
			// The section name is the index in hex without a prefix, for example 0x1018 gives
			// "1018".
			string stSection = _uiIndex.ToString("X") + stSectionSuffix;
			iniFile.AddSection(stSection);
			// The count includes sub-index 0, so 0x1018 with sub-indices 0 to 3 reports 4.
			iniFile.AddEntry(stSection, "SubNumber", _liSubIndex.Count.ToString());

			iniFile.AddEntry(stSection, "ParameterName", _stParameterName);
			iniFile.AddEntry(stSection, "ObjectType", EDSHelper.ConvertStringAsHex(_uiObjectType, 2));
			// Flags are written only when they differ from VAR, so an object left at VAR writes no
			// ObjFlags entry.
			if (_eObjFlags != ObjectFlags.VAR) iniFile.AddEntry(stSection, "ObjFlags", ((uint)_eObjFlags).ToString());

			foreach (SDOSubIndex subIndex in _liSubIndex.Values)
			{
				subIndex.Export(iniFile, stSectionSuffix);
			}
		}

		public void AddSubIndex(SDOSubIndex subIndex)
		{
			// Keyed by sub-index and sorted, so they export in ascending order. A duplicate
			// sub-index throws.
			_liSubIndex.Add(subIndex.SubIndex, subIndex);
		}
	}

    /// <summary>
    /// Represents SDO directory index.
    /// </summary>
	public class SDOIndex : ISDOIndex
	{
		UInt32	_uiIndex;
		string	_stParameterName = string.Empty;
		UInt32	_uiObjectType;
		CanTypeclass	_DataType = CanTypeclass.BOOLEAN;
		AccessType	_AccessType;
		string	_stDefaultValue = string.Empty;
		bool	_bPdoMapping;
		bool	_bNoLimits;
		UInt64	_ulLowLimit;
		UInt64	_ulHighLimit;
		ObjectFlags _eObjFlags;

		/// <summary>
		/// Constructor to create an SDO Index without limits.
		/// </summary>
		/// <param name="stParameterName">Parameter Name</param>
		/// <param name="uiIndex">Index</param>
		/// <param name="uiObjectType">Type of the object</param>
		/// <param name="DataType">Datatype</param>
		/// <param name="AccessType">Access Type</param>
		/// <param name="stDefaultValue">Default Value</param>
		/// <param name="bPdoMapping">PDO Mappable</param>
		public SDOIndex(	string stParameterName,
						uint uiIndex,
						uint uiObjectType,
						CanTypeclass DataType,
						AccessType AccessType,
						string stDefaultValue,
						bool bPdoMapping)
		{
			_stParameterName = stParameterName;
			_uiIndex = uiIndex;
			_uiObjectType = uiObjectType;
			_DataType = DataType;
			_AccessType = AccessType;
			_stDefaultValue = stDefaultValue;
			_bPdoMapping = bPdoMapping;
			// Only this constructor sets the no-limits flag, so these objects write no LowLimit or
			// HighLimit.
			_bNoLimits = true;
		}

		/// <summary>
		/// Constructor to create an SDO Index with limits.
		/// </summary>
		/// <param name="stParameterName">Parameter Name</param>
		/// <param name="uiIndex">Index</param>
		/// <param name="uiObjectType">Type of the object</param>
		/// <param name="DataType">Datatype</param>
		/// <param name="AccessType">Access Type</param>
		/// <param name="stDefaultValue">Default Value</param>
		/// <param name="bPdoMapping">PDO Mappable</param>
		/// <param name="ulLowLimit">Low limit</param>
		/// <param name="ulHighLimit">High limit</param>
		public SDOIndex(	string stParameterName,
						uint uiIndex,
						uint uiObjectType,
						CanTypeclass DataType,
						AccessType AccessType,
						string stDefaultValue,
						bool bPdoMapping,
						ulong ulLowLimit,
						ulong ulHighLimit)

		{
			_stParameterName = stParameterName;
			_uiIndex = uiIndex;
			_uiObjectType = uiObjectType;
			_DataType = DataType;
			_AccessType = AccessType;
			_stDefaultValue = stDefaultValue;
			_bPdoMapping = bPdoMapping;
			_ulLowLimit = ulLowLimit;
			_ulHighLimit = ulHighLimit;
		}

		public ObjectFlags ObjFlags
		{
			get { return _eObjFlags;}
			set { _eObjFlags = value; }
		}

		public uint Index
		{
			get { return _uiIndex; }
		}

		public void Export(IniFile iniFile, string stSectionSuffix)
		{
			string stSection = _uiIndex.ToString("X") + stSectionSuffix;
			iniFile.AddSection(stSection);

			iniFile.AddEntry(stSection, "ParameterName", _stParameterName);
			iniFile.AddEntry(stSection, "ObjectType", EDSHelper.ConvertStringAsHex(_uiObjectType, 2));
			iniFile.AddEntry(stSection, "DataType", EDSHelper.ConvertDataTypeclass(_DataType));
            iniFile.AddEntry(stSection, "AccessType", EDSHelper.ConvertAccessType(_AccessType));
			// An empty default value is omitted rather than written as an empty entry.
			if(_stDefaultValue!=string.Empty ) iniFile.AddEntry(stSection, "DefaultValue", _stDefaultValue);
			iniFile.AddEntry(stSection, "PDOMapping", _bPdoMapping ? "1" : "0");
			if (!_bNoLimits)
			{
				// Width 1 writes the limits without leading zero padding.
				iniFile.AddEntry(stSection, "LowLimit", EDSHelper.ConvertStringAsHex(_ulLowLimit, 1));
				iniFile.AddEntry(stSection, "HighLimit", EDSHelper.ConvertStringAsHex(_ulHighLimit, 1));
			}

            if (_eObjFlags != ObjectFlags.VAR) iniFile.AddEntry(stSection, "ObjFlags", ((uint)_eObjFlags).ToString());
		}
	}

    /// <summary>
    /// Represents SDO directory sub index.
    /// </summary>
	public class SDOSubIndex : ISDOIndex
	{
        /// <summary>
        /// A sub-index reuses SDOIndex for its fields and its export, and stores only the sub-index
        /// number in addition.
        /// </summary>
        SDOIndex sdoIndex;
		UInt32 _uiSubIndex;

		public ObjectFlags ObjFlags
		{
			get{ return sdoIndex.ObjFlags; }
            set { sdoIndex.ObjFlags = value; }
		}

		public uint Index
		{
            get { return sdoIndex.Index; }
		}

		public uint SubIndex
		{
			get{ return _uiSubIndex; }
		}


		/// <summary>
		/// Constructor to create an SDO Subindex without limits.
		/// </summary>
		/// <param name="stParameterName">Parameter Name</param>
		/// <param name="uiIndex">Index</param>
        /// <param name="uiSubIndex">SubIndex</param>
		/// <param name="uiObjectType">Type of the object</param>
		/// <param name="DataType">Datatype</param>
		/// <param name="AccessType">Access Type</param>
		/// <param name="stDefaultValue">Default Value</param>
		/// <param name="bPdoMapping">PDO Mappable</param>
		public SDOSubIndex(	string stParameterName,
						uint uiIndex,
                        uint uiSubIndex,
						uint uiObjectType,
						CanTypeclass DataType,
						AccessType AccessType,
						string stDefaultValue,
						bool bPdoMapping)
		{
            sdoIndex = new SDOIndex(stParameterName, uiIndex, uiObjectType, DataType, AccessType, 
                                    stDefaultValue, bPdoMapping);
            _uiSubIndex = uiSubIndex;
		}

		/// <summary>
		/// Constructor to create an SDO Subindex with limits.
		/// </summary>
		/// <param name="stParameterName">Parameter Name</param>
		/// <param name="uiIndex">Index</param>
        /// <param name="uiSubIndex">SubIndex</param>
		/// <param name="uiObjectType">Type of the object</param>
		/// <param name="DataType">Datatype</param>
		/// <param name="AccessType">Access Type</param>
		/// <param name="stDefaultValue">Default Value</param>
		/// <param name="bPdoMapping">PDO Mappable</param>
		/// <param name="ulLowLimit">Low limit</param>
		/// <param name="ulHighLimit">High limit</param>
		public SDOSubIndex(	string stParameterName,
						uint uiIndex,
                        uint uiSubIndex,
						uint uiObjectType,
						CanTypeclass DataType,
						AccessType AccessType,
						string stDefaultValue,
						bool bPdoMapping,
						ulong ulLowLimit,
						ulong ulHighLimit)
		
		{
            sdoIndex = new SDOIndex(stParameterName, uiIndex, uiObjectType, DataType, AccessType, 
                                    stDefaultValue, bPdoMapping, ulLowLimit, ulHighLimit);
            _uiSubIndex = uiSubIndex;
		}


		public void Export(IniFile iniFile, string stSectionSuffix)
		{
            // The passed suffix is kept and extended, so sub-index 2 of 0x1018 is written to section
            // "1018sub2" when the suffix is empty.
            stSectionSuffix = stSectionSuffix + "sub" + _uiSubIndex.ToString("X");
            sdoIndex.Export(iniFile, stSectionSuffix);
		}

	}
}
