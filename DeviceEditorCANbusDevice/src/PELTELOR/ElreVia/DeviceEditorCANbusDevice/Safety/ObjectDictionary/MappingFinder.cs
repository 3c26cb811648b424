/*
 * Indexes each simple object, and each sub-object of a structured object, in a CANObjectDictionary
 * by a normalized parameter name. The normalization puts a plain entry and its inverse counterpart
 * under the same key. GetMatchingSRDOMappingObject normalizes a given object's name the same way
 * and picks another object from that key's list with the same data type. The index is filled only
 * in the constructor, so objects added to the dictionary afterwards are not found.
 */
namespace PELTELOR.ElreVia.DeviceEditorCANbusDevice.Safety.ObjectDictionary
{
#region Using Directives

    using global::System.Collections.Generic;
    using global::System.Linq;
    using global::System.Text.RegularExpressions;

    using PELTELOR.ElreVia.DeviceEditorCANbusDevice.ObjectDictionary;
#endregion

    public class MappingFinder
    {
        /// <summary>
        /// Each list keeps the dictionary's enumeration order, so when several objects share a key
        /// the earliest one that passes the filter wins.
        /// </summary>
        Dictionary<string, List<ISimpleObject>> _dObjectsByName = new Dictionary<string,List<ISimpleObject>>();

        public MappingFinder(CANObjectDictionary OD)
        {
            foreach(IODObject Object in OD)
            {
                if (Object is IStructuredObject)
                {
                    foreach(ISimpleObject SubObject in (Object as IStructuredObject).SubObjectList)
                    {
                        string strKey = NormalizeName(SubObject.ParameterName);
                        if (!_dObjectsByName.ContainsKey(strKey))
                        {
                            _dObjectsByName[strKey] = new List<ISimpleObject>() { SubObject };
                        }
                        else
                        {
                            _dObjectsByName[strKey].Add(SubObject);
                        }
                    }
                }
                else if (Object is ISimpleObject)
                {
                    string strKey = NormalizeName(Object.ParameterName);
                    if (!_dObjectsByName.ContainsKey(strKey))
                    {
                        _dObjectsByName[strKey] = new List<ISimpleObject>() { (Object as ISimpleObject) };
                    }
                    else
                    {
                        _dObjectsByName[strKey].Add((Object as ISimpleObject));
                    }
                }
            }
        }

        private static string NormalizeName(string strName)
        {
            // Keeps only digits, lowercase letters and '/', then strips direction words.
            // 'inverted' and 'inversed' are removed before 'inverse' and 'invers' so no suffix is
            // left behind. Example: 'Speed Inverted' becomes 'speedinverted' and then 'speed', the
            // same key as 'Speed_Plain'.
            return Regex.Replace(strName.ToLowerInvariant(), "[^0-9a-z/s]", string.Empty).Replace("plain", string.Empty).Replace("inverted", string.Empty).Replace("inversed", string.Empty).Replace("inverse", string.Empty).Replace("invers", string.Empty);
        }

        public ISimpleObject GetMatchingSRDOMappingObject(ISimpleObject Object, InformationDirection Direction)
        {
            ISimpleObject MatchingObject = null;
            if (Object != null)
            {
                string strKey = NormalizeName(Object.ParameterName);

                List<ISimpleObject> lMatchingObjects = null;

                if (_dObjectsByName.TryGetValue(strKey, out lMatchingObjects))
                {
                    // First throws when the key exists but no candidate qualifies. A candidate
                    // must differ in index or subindex, match the data type and, for RX, be
                    // writeable. For a direction other than RX or TX, nothing qualifies.
                    MatchingObject = lMatchingObjects.First((item) => ((item.Index != Object.Index) || (item.SubIndex != Object.SubIndex)) && (item.DataType == Object.DataType) && 
                        ((Direction == InformationDirection.RX && item.AccessType.IsWriteable()) || 
                         (Direction == InformationDirection.TX))
                    );
                }
            }
            return MatchingObject;
        }
    }
}
