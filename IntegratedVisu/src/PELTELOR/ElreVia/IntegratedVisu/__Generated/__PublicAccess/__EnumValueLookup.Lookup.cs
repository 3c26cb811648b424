/*
 * Resolves an enumeration value from its type name and value name. The class's own _mapping is
 * checked first under the key "Type.Value". Only on a miss are the registered extension lookups
 * asked in turn, and the first non-null answer wins; null means no source knows the pair.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated
{
	using PELTELOR.ElreVia.IntegratedVisu.__Generated.__PublicAccess;


// Default Enum type lookup:


	namespace __PublicAccess
	{
		public sealed partial class __EnumValueLookup : PELTELOR.ElreVia.ConvertedIECCode.IEnumValueLookup2
		{
			public void AddExtensionInstance(string stExtension, PELTELOR.ElreVia.ConvertedIECCode.IEnumValueLookup enumValueLookup)
			{
				if (_extensionInstances == null)
					_extensionInstances = new System.Collections.Hashtable();
				// A repeated extension name is ignored, so the first registration stays.
				if (!_extensionInstances.ContainsKey(stExtension))
					_extensionInstances.Add(stExtension, enumValueLookup);
			}

			public object GetEnumValue(string stEnumTypeName, string stEnumValue)
			{
				string key = stEnumTypeName + "." + stEnumValue;
				if (_mapping.ContainsKey(key))
				{
					return _mapping[key];
				}
				else
				{
					if (_extensionInstances != null)
					{
						object retObj;
						foreach (PELTELOR.ElreVia.ConvertedIECCode.IEnumValueLookup lookup in _extensionInstances.Values)
						{
							retObj = lookup.GetEnumValue(stEnumTypeName, stEnumValue);
							if (retObj != null)
								return retObj;
						}
					}
					return null;
				}
			}
		}
	}
}
