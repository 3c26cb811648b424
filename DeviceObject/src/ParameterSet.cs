using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace PELTELOR.ElreVia.DeviceObject
{
    /// <summary>
    /// The parameters of a device or of a connector's host, in the order they were added.
    /// </summary>
    internal class ParameterSet : IParameterSet2
    {
        private readonly List<Parameter> _parameters = new List<Parameter>();
        private readonly List<ParameterSection> _sections = new List<ParameterSection>();

        internal ParameterSet(DeviceObject device, int nConnectorId)
        {
            Device = device;
            ConnectorId = nConnectorId;
        }

        internal DeviceObject Device { get; }

        internal int ConnectorId { get; }

        public IParameter GetParameter(long lParameterId)
        {
            return _parameters.FirstOrDefault(p => p.Id == lParameterId);
        }

        public bool Contains(long lParameterId)
        {
            return GetParameter(lParameterId) != null;
        }

        public IParameter AddParameter(long lParameterId, string stName, AccessRight onlineAccess, AccessRight offlineAccess, ChannelType channelType, string stType)
        {
            if (Contains(lParameterId))
                throw new ArgumentException("The parameter id " + lParameterId + " is in use.");
            Parameter parameter = new Parameter(this, lParameterId, stName, onlineAccess, offlineAccess, channelType, stType);
            _parameters.Add(parameter);
            AddComponents(parameter, stType);
            return parameter;
        }

        /// <summary>
        /// The components of a parameter of the type: the members of a structure of the device's
        /// types, or the elements of an array of such structures ("ARRAY [0..2] OF localTypes:S",
        /// named by their index, as are those of an array of a library's ("external:") type; in
        /// "localTypes:ARRAY [0..2] OF S" the element type is the device's "localTypes:S"; an array
        /// of elementary values keeps its value whole).
        /// </summary>
        private void AddComponents(Parameter parameter, string stType)
        {
            System.Text.RegularExpressions.Match array = System.Text.RegularExpressions.Regex.Match(stType ?? string.Empty,
                @"^(?:std:|(external:)|(localTypes:))?ARRAY\s*\[\s*(-?\d+)\s*\.\.\s*(-?\d+)\s*\]\s*OF\s+(.+)$", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
            string stElementType = array.Groups[2].Value + array.Groups[5].Value.Trim();
            if (array.Success && (array.Groups[1].Success || Device.TypeDefinitions.Types.ContainsKey(stElementType)))
            {
                for (int i = int.Parse(array.Groups[3].Value); i <= int.Parse(array.Groups[4].Value); i++)
                    AddComponents(parameter.AddComponent("[" + i + "]", stElementType), stElementType);
                return;
            }
            System.Xml.XmlElement type;
            if (Device.TypeDefinitions.Types.TryGetValue(stType, out type))
                DeviceDescription.AddComponents(parameter, type, Device.TypeDefinitions);
        }

        /// <summary>A copy of this set (parameters, sections) for the device.</summary>
        internal ParameterSet CopyTo(DeviceObject device)
        {
            ParameterSet copy = new ParameterSet(device, ConnectorId);
            copy._parameters.AddRange(_parameters.Select(p => p.CopyTo(copy)));
            copy._sections.AddRange(_sections);
            return copy;
        }

        /// <summary>Takes the parameters of the other set as DeviceObject.Update says.</summary>
        internal void Update(ParameterSet other, Func<IParameterSet, IParameter, IParameter, bool> merge, Func<IParameterSet, IParameter, bool> add)
        {
            foreach (Parameter parameter in other._parameters)
            {
                // A parameter keeps its value only where the user could set it; what the device
                // fixes (read only) comes from the new description.
                Parameter own = (Parameter)GetParameter(parameter.Id);
                if (own != null ? !merge(this, own, parameter) || (own.GetAccessRight(false) & AccessRight.Write) == 0 : add(this, parameter))
                {
                    if (own != null)
                        _parameters[_parameters.IndexOf(own)] = parameter.CopyTo(this);
                    else
                        _parameters.Add(parameter.CopyTo(this));
                }
            }
        }

        public IStringTable StringTable { get; } = new StringTable();

        public IParameter AddParameter(long lParameterId, IStringRef name, IStringRef description, AccessRight onlineAccess, AccessRight offlineAccess, ChannelType channelType, string stType, IParameterSection section)
        {
            Parameter parameter = (Parameter)AddParameter(lParameterId, StringRef.TextOf(name), onlineAccess, offlineAccess, channelType, stType);
            parameter.Describe(StringRef.TextOf(description), null, null, null, null);
            parameter.Section = section;
            return parameter;
        }

        public IParameterSection2[] GetTopLevelSections()
        {
            return _sections.ToArray();
        }

        public IParameterSection2 AddParameterSection(IStringRef name, IStringRef description, int nParentSectionIndex)
        {
            ParameterSection section = new ParameterSection(StringRef.TextOf(name), StringRef.TextOf(description));
            _sections.Add(section);
            return section;
        }

        /// <summary>Adds the parameter (a copy under another id) in place of one of its id.</summary>
        internal void Insert(Parameter parameter)
        {
            RemoveParameter(parameter.Id);
            _parameters.Add(parameter);
        }

        public void RemoveParameter(long lParameterId)
        {
            _parameters.RemoveAll(p => p.Id == lParameterId);
        }

        public int Count => _parameters.Count;

        public IDataElement this[int nIndex] => _parameters[nIndex];

        public bool IsSynchronized => false;

        public object SyncRoot => _parameters;

        public void CopyTo(Array array, int index)
        {
            ((ICollection)_parameters).CopyTo(array, index);
        }

        public IEnumerator GetEnumerator()
        {
            return _parameters.GetEnumerator();
        }
    }
}
