using System;
using System.Collections;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace PELTELOR.ElreVia.DeviceEditorCANbus
{
	// This class is used iterate an object directory to find objects 
	// by there normalized name.
	public class MappingFinder
	{
		private Dictionary<string, ArrayList> _dObjectsByName = new Dictionary<string, ArrayList>();

		public MappingFinder(Dictionary<int, ArrayList> lOD)
		{
			// Iterate the process data objects:
			foreach (ArrayList lIndex in lOD.Values)
			{
				// Each list holds the subindex objects of one index; the break leaves only this
				// inner list, so the outer loop goes on with the next index.
				foreach (ODObject SDOData in lIndex)
				{
					// Objects below index 0x2000 are skipped.
					if (SDOData.uiIndex < 0x2000)
					{
						// Only process data area objects.
						break;
					}

					// Objects whose names normalize to the same key are grouped under one entry,
					// in directory order.
					string norm = NormalizeName(SDOData.sName);
					if (!_dObjectsByName.ContainsKey(norm))
					{
						_dObjectsByName.Add(norm, new ArrayList());
					}
					_dObjectsByName[norm].Add(SDOData);
				}
			}
		}

		/// <summary>
		/// Lowercases, keeps only digits, lowercase letters, '/' and 's', then strips the polarity
		/// words; "inverted" and "inversed" are removed before "inverse" and "invers" so no
		/// leftover letters remain. Example: "Input_1 Inverted" becomes "input1".
		/// </summary>
		private string NormalizeName(string strName)
		{
			string strResult = strName.ToLowerInvariant();

			//Normalize name
			strResult = Regex.Replace(strResult, @"[^0-9a-z/s]", String.Empty);
			strResult = strResult.Replace("plain", String.Empty);
			strResult = strResult.Replace("inverted", String.Empty);
			strResult = strResult.Replace("inversed", String.Empty);
			strResult = strResult.Replace("inverse", String.Empty);
			strResult = strResult.Replace("invers", String.Empty);

			return strResult;
		}


		// Use only for SRDO mapping objects!
		// Searches for a Mapping Object with the name normalized (lowercase, non-alphanumeric characters)
		// "plain" and "inverted" are removed as well.
		// If a match is found and it is from another index we found the object.
		// If we don't find such an object we return null. 
		public ODObject GetMatchingSRDOMappingObject(ODObject Object)
		{
			ODObject m_SDOData = null;
			if (Object != null)
			{
				// Throws if the object's name is null, because NormalizeName lowercases it first.
				string norm = NormalizeName(Object.sName);
			
				ArrayList list;
				if (_dObjectsByName.TryGetValue(norm, out list))
				{
					// The first candidate in directory order that passes the test is returned;
					// later matches are ignored.
					foreach (ODObject val in list)
					{
						// For SRDOs we can't map an object just to the same address!
						if (val.uiIndex != Object.uiIndex || (val.usSubIndex != Object.usSubIndex && Object.eDataType == val.eDataType))
						{
							m_SDOData = val;
							break;
						}
					}
				}
			}
			return m_SDOData;
		}
	}
}
