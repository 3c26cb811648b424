/*
 * Models one device or connector parameter, whose value is stored as IEC literal text. The type
 * comes from the description with its "std:" prefix removed. It decides the starting value, the
 * bit size, and the check that every default or new value must pass: integer ranges, BOOL
 * literals, reals and integer arrays, then the Min/Max range. A channel parameter gets an I/O
 * mapping plus child components for its array elements or bits, whose bit offsets follow from the
 * sizes before them. Value changes are reported to the device of the owning set.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.Core.Online;

namespace PELTELOR.ElreVia.DeviceObject
{
    /// <summary>
    /// A parameter of a device or connector. Its value is kept as IEC literal text; a new value must
    /// be writable offline, fit the parameter's IEC type and lie in its range where it has one.
    /// </summary>
    internal class Parameter : IParameter21, IParameter5, IParameter12, IParameter8, IDataElement8
    {
        /// <summary>
        /// Bounds per IEC integer type, with the minimum at index 0 and the maximum at index 1.
        /// Decimal holds even long.MinValue and ulong.MaxValue, so one comparison serves every
        /// type. Keys match case-insensitively, so "int" finds INT.
        /// </summary>
        private static readonly Dictionary<string, decimal[]> s_integerRanges = new Dictionary<string, decimal[]>(StringComparer.OrdinalIgnoreCase)
        {
            { "SINT", new decimal[] { sbyte.MinValue, sbyte.MaxValue } },
            { "USINT", new decimal[] { 0, byte.MaxValue } },
            { "BYTE", new decimal[] { 0, byte.MaxValue } },
            { "INT", new decimal[] { short.MinValue, short.MaxValue } },
            { "UINT", new decimal[] { 0, ushort.MaxValue } },
            { "WORD", new decimal[] { 0, ushort.MaxValue } },
            { "DINT", new decimal[] { int.MinValue, int.MaxValue } },
            { "UDINT", new decimal[] { 0, uint.MaxValue } },
            { "DWORD", new decimal[] { 0, uint.MaxValue } },
            { "LINT", new decimal[] { long.MinValue, long.MaxValue } },
            { "ULINT", new decimal[] { 0, ulong.MaxValue } },
            { "LWORD", new decimal[] { 0, ulong.MaxValue } },
        };

        /// <summary>
        /// The owning set: its device receives the change notices, and its connector id is passed
        /// along with them.
        /// </summary>
        private ParameterSet _set;
        private readonly string _stType;
        private AccessRight _onlineAccess;
        private AccessRight _offlineAccess;
        private string _stValue;
        /// <summary>
        /// The components of an array, bit string or bit field, in order; that order gives their
        /// bit offsets.
        /// </summary>
        private List<Parameter> _components = new List<Parameter>();
        /// <summary>
        /// Null for a top-level parameter. For a component it points to the parent, which is what
        /// value changes report and offsets count within.
        /// </summary>
        private Parameter _parent;

        internal Parameter(ParameterSet set, long lId, string stName, AccessRight onlineAccess, AccessRight offlineAccess, ChannelType channelType, string stType)
        {
            _set = set;
            Id = lId;
            Identifier = stName ?? string.Empty;
            _onlineAccess = onlineAccess;
            _offlineAccess = offlineAccess;
            ChannelType = channelType;
            // "std:" names the namespace of the IEC standard types.
            _stType = Regex.Replace((stType ?? string.Empty).Trim(), "^std:", string.Empty);
            // The starting value depends on the type alone, so the prefix must be stripped first.
            // Describe may replace it with the description's default.
            _stValue = TypeDefault();
            if (channelType != ChannelType.None)
            {
                // The mapping must be set before the elements are added, because AddComponent
                // gives components the channel type only when IoMapping is non-null.
                IoMapping = new IoMapping();
                AddChannelElements();
            }
        }

        /// <summary>The elements of a channel, each mapped on its own: an array's elements, a bit
        /// string's bits (BYTE, WORD, DWORD, LWORD), the N bits of the local type TBitFieldN.</summary>
        private void AddChannelElements()
        {
            Match array = Regex.Match(_stType, @"^ARRAY\s*\[\s*(-?\d+)\s*\.\.\s*(-?\d+)\s*\]\s*OF\s+(.+)$", RegexOptions.IgnoreCase);
            if (array.Success)
            {
                // The bounds are inclusive: ARRAY[0..3] OF INT gets components [0] to [3], each an
                // INT. A lower bound above the upper one gives no components.
                for (long i = long.Parse(array.Groups[1].Value); i <= long.Parse(array.Groups[2].Value); i++)
                    AddComponent("[" + i + "]", array.Groups[3].Value.Trim());
            }
            else if (Regex.IsMatch(_stType, "^L?D?WORD$|^BYTE$|^localTypes:TBitField\\d+$", RegexOptions.IgnoreCase))
            {
                Match bitField = Regex.Match(_stType, "TBitField(\\d+)$");
                // The bit count is the N of TBitFieldN, or otherwise the size of the bit string.
                // WORD gives Bit0 to Bit15, and localTypes:TBitField5 gives Bit0 to Bit4.
                for (int nBit = 0; nBit < (bitField.Success ? int.Parse(bitField.Groups[1].Value) : BitSize(_stType)); nBit++)
                    AddComponent("Bit" + nBit, "BOOL");
            }
        }

        public bool BidirectionalOutput { get; set; }

        /// <summary>The text for the device's driver ("driverSpecific" in the description), empty when none.</summary>
        public string DriverSpecific { get; set; } = string.Empty;

        /// <summary>Whether the parameter goes to the device with the download.</summary>
        public bool Download { get; private set; } = true;

        public void SetDownload(bool bDownload)
        {
            Download = bDownload;
        }

        /// <summary>Sets what the description tells besides name and type; the default becomes the value.</summary>
        internal void Describe(string stDescription, string stUnit, string stMin, string stMax, string stDefault)
        {
            Description = stDescription ?? string.Empty;
            Unit = stUnit ?? string.Empty;
            // Min and max are set before the default is checked, so the default must lie in the
            // new range. A default that fails Check throws and leaves value and default unchanged,
            // but the description, unit and range set just before remain.
            MinValue = stMin;
            MaxValue = stMax;
            if (stDefault != null)
            {
                Check(stDefault);
                DefaultValue = stDefault;
                _stValue = stDefault;
            }
        }

        public long Id { get; private set; }

        public void SetParameterId(long lParameterId)
        {
            // The copy with the new id is inserted into the same set. Its direct components take
            // the same id, because components share their parent's id.
            Parameter copy = CopyTo(_set);
            copy.Id = lParameterId;
            copy._components.ForEach(c => c.Id = lParameterId);
            _set.Insert(copy);
        }

        public void SetAccessRight(bool bOnline, AccessRight accessRight)
        {
            if (bOnline)
                _onlineAccess = accessRight;
            else
                _offlineAccess = accessRight;
        }

        public ChannelType ChannelType { get; }

        public AccessRight GetAccessRight(bool bOnline)
        {
            return bOnline ? _onlineAccess : _offlineAccess;
        }

        public string Identifier { get; private set; }
        public IParameterSection Section { get; internal set; }

        public void MoveToSection(IParameterSection section)
        {
            Section = section;
        }

        /// <summary>
        /// Null when the device's connectors are not a ConnectorCollection.
        /// </summary>
        public IConnector GetAssociatedConnector => _set.Device?.Connectors is ConnectorCollection connectors ? connectors.GetById(_set.ConnectorId) : null;
        /// <summary>The id of the parameter whose value the device reports as this one's online value; null: its own.</summary>
        internal long? OnlineSourceId { get; set; }
        /// <summary>The variable of the device's instance that is the online value, on the controller; null: none.</summary>
        internal string OnlineVariable { get; set; }

        /// <summary>A copy of this parameter (description, value, section) that belongs to the set.</summary>
        internal Parameter CopyTo(ParameterSet set)
        {
            // MemberwiseClone copies fields shallowly. The components are then copied in turn and
            // pointed at the new parent. A channel gets a fresh, empty mapping instead of sharing
            // the old one.
            Parameter copy = (Parameter)MemberwiseClone();
            copy._set = set;
            copy._components = _components.Select(c => c.CopyTo(set)).ToList();
            copy._components.ForEach(c => c._parent = copy);
            if (IoMapping != null)
                copy.IoMapping = new IoMapping();
            return copy;
        }

        /// <summary>Adds a component of a structured parameter; its changes are changes of this parameter.</summary>
        internal Parameter AddComponent(string stName, string stType)
        {
            // A component shares its parent's id and access rights. It is a channel element only
            // if the parent has a mapping.
            Parameter component = new Parameter(_set, Id, stName, _onlineAccess, _offlineAccess, IoMapping == null ? ChannelType.None : ChannelType, stType) { _parent = this };
            _components.Add(component);
            return component;
        }

        public bool CanWatch => true;
        public IOnlineVarRef CreateWatch()
        {
            IMetaObject meta = _set.Device.MetaObject;
            // With an online variable and a meta object, the watch is on the device's name, a dot
            // and the variable, in the project's active application; device Drive with variable
            // xReady gives Drive.xReady. Otherwise a ParameterWatch reads the parameter named by
            // OnlineSourceId, or this one when that id is null.
            if (OnlineVariable != null && meta != null)
            {
                Guid application = SystemInstances.Engine.Projects.GetProjectByHandle(meta.ProjectHandle).ActiveApplication;
                return SystemInstances.OnlineMgr.CreateWatch(SystemInstances.LanguageModelMgr.GetVarReference(application, meta.Name + "." + OnlineVariable));
            }
            return new ParameterWatch(this, OnlineSourceId == null ? this : _set.GetParameter(OnlineSourceId.Value) as Parameter, _set.Device);
        }

        public IOnlineVarRef2 CreateWatch(bool bClientControlled)
        {
            // The flag is not used.
            return (IOnlineVarRef2)CreateWatch();
        }

        public void SetName(IStringRef name)
        {
            Identifier = StringRef.TextOf(name);
        }

        /// <summary>
        /// Adds back the prefix that the constructor strips; BaseType and GetTypeString give the
        /// bare type.
        /// </summary>
        public string ParamType => "std:" + _stType;

        public void SetUnit(IStringRef unit)
        {
            Unit = StringRef.TextOf(unit);
        }

        public void SetDescription(IStringRef description)
        {
            Description = StringRef.TextOf(description);
        }

        /// <summary>The bit offset in the parent element: the sizes of the elements before it.</summary>
        public long GetBitOffset()
        {
            // Sums the sizes of the siblings before this one. Bit3 of a WORD sits at 3, and
            // element [2] of ARRAY[0..2] OF INT sits at 32; a top-level parameter sits at 0.
            return _parent == null ? 0 : _parent._components.TakeWhile(c => c != this).Sum(c => c.GetBitSize());
        }
        public long LanguageModelPositionId => -1;
        public long EditorPositionId => -1;
        public bool HasBaseType => true;

        public string VisibleName => Identifier;

        public string Description { get; private set; } = string.Empty;

        public string Unit { get; private set; } = string.Empty;

        public string[] FilterFlags => new string[0];

        public string UserComment { get; set; }

        public bool HasSubElements => _components.Count > 0;

        /// <summary>
        /// A range applies only when both bounds are set, and Check uses it only when both also
        /// parse as numbers.
        /// </summary>
        public bool IsRangeType => MinValue != null && MaxValue != null;

        public bool IsEnumeration => false;

        /// <summary>
        /// Null, not an empty collection, when there are no components.
        /// </summary>
        public IDataElementCollection SubElements => HasSubElements ? new DataElementCollection(_components.ToArray<IDataElement>()) : null;

        /// <summary>Its own identifier finds the parameter itself, a component's identifier that component.</summary>
        public IDataElement this[string stIdentifier] => stIdentifier == Identifier ? this : _components.FirstOrDefault(c => c.Identifier == stIdentifier);

        public string MinValue { get; private set; }

        public string MaxValue { get; private set; }

        public string DefaultValue { get; private set; }

        public void SetMinValue(string stValue) => MinValue = stValue;

        public void SetMaxValue(string stValue) => MaxValue = stValue;

        public void SetDefaultValue(string stValue) => DefaultValue = stValue;

        /// <summary>The descriptions read here declare structures, no unions.</summary>
        public bool IsUnion => false;

        public string Value
        {
            get { return _stValue; }
            set
            {
                if (value == null)
                    throw new ArgumentNullException(nameof(value));
                // The access rights are the user's (the parameter page lets him edit only what he may
                // write); the plug-ins set the values of their read-only parameters themselves.
                value = value.Trim();
                // The value is trimmed before the check and the comparison, so " 5 " equals a
                // stored "5" and raises no notice. An invalid value throws before anything
                // changes.
                Check(value);
                if (value == _stValue)
                    return;
                _stValue = value;
                // A component reports its parent rather than itself, together with the set's
                // connector id.
                _set.Device.OnParameterChanged(_set.ConnectorId, _parent ?? this);
            }
        }

        public IEnumerationValue EnumerationValue
        {
            get { return null; }
            // The setter always throws, since IsEnumeration is always false.
            set { throw new InvalidOperationException(string.Format("The parameter '{0}' is no enumeration.", Identifier)); }
        }

        public string BaseType => _stType;

        public string GetTypeString()
        {
            return _stType;
        }

        public ICustomItemList CustomItems { get; } = new CustomItemList();

        /// <summary>The mapping of a channel and of each of its elements; null for other parameters.</summary>
        public IIoMapping IoMapping { get; private set; }

        public long GetBitSize()
        {
            // A parameter with components gets its size from their sum, so ARRAY[1..4] OF INT
            // gives 64 with or without components.
            if (HasSubElements)
                return _components.Sum(c => c.GetBitSize());
            return BitSize(_stType);
        }

        private static long BitSize(string stType)
        {
            Match array = Regex.Match(stType, @"^ARRAY\s*\[\s*(-?\d+)\s*\.\.\s*(-?\d+)\s*\]\s*OF\s+(.+)$", RegexOptions.IgnoreCase);
            // Element count times element size: ARRAY[1..4] OF INT gives (4 - 1 + 1) * 16 = 64.
            if (array.Success)
                return (long.Parse(array.Groups[2].Value) - long.Parse(array.Groups[1].Value) + 1) * BitSize(array.Groups[3].Value.Trim());
            Match str = Regex.Match(stType, @"^STRING\s*(?:\(\s*(\d+)\s*\))?$", RegexOptions.IgnoreCase);
            if (str.Success)
                return ((str.Groups[1].Success ? long.Parse(str.Groups[1].Value) : 80) + 1) * 8;
            switch (stType.ToUpperInvariant())
            {
                case "BOOL": return 1;
                case "SINT": case "USINT": case "BYTE": return 8;
                case "INT": case "UINT": case "WORD": return 16;
                case "DINT": case "UDINT": case "DWORD": case "REAL": return 32;
                case "LINT": case "ULINT": case "LWORD": case "LREAL": return 64;
                // Any other type counts 0 bits.
                default: return 0;
            }
        }

        private string TypeDefault()
        {
            // BOOL starts as FALSE and integers and reals as 0; every other type starts as empty
            // text.
            if (string.Equals(_stType, "BOOL", StringComparison.OrdinalIgnoreCase))
                return "FALSE";
            if (s_integerRanges.ContainsKey(_stType) || IsReal)
                return "0";
            return string.Empty;
        }

        private bool IsReal => string.Equals(_stType, "REAL", StringComparison.OrdinalIgnoreCase) || string.Equals(_stType, "LREAL", StringComparison.OrdinalIgnoreCase);

        /// <summary>Throws an ArgumentException when the text does not fit the type or the range; an
        /// array of integers, "[a, b, ...]", needs one element an index, each fitting the element type.</summary>
        private void Check(string stValue)
        {
            decimal[] bounds;
            decimal number;
            Match array = Regex.Match(_stType, @"^ARRAY\s*\[\s*(-?\d+)\s*\.\.\s*(-?\d+)\s*\]\s*OF\s+(.+)$", RegexOptions.IgnoreCase);
            // Only arrays whose element type is an integer are checked here. They return before
            // the Min/Max test.
            if (array.Success && s_integerRanges.TryGetValue(array.Groups[3].Value.Trim(), out bounds))
            {
                // The outer brackets are dropped and the text is split at commas. For ARRAY[0..2]
                // OF USINT, "[1, 2, 3]" passes. "[1, 2]" has too few elements and "[1, 2, 300]"
                // exceeds 255, so both throw.
                string[] elements = stValue.TrimStart('[').TrimEnd(']').Split(',');
                if (elements.Length != long.Parse(array.Groups[2].Value) - long.Parse(array.Groups[1].Value) + 1
                    || Array.Exists(elements, e => !TryParseInteger(e.Trim(), out number) || number < bounds[0] || number > bounds[1]))
                    throw new ArgumentException(string.Format("'{0}' is no {1} value for the parameter '{2}'.", stValue, _stType, Identifier));
                return;
            }
            if (string.Equals(_stType, "BOOL", StringComparison.OrdinalIgnoreCase))
            {
                // the IEC literals of BOOL: TRUE, FALSE, 1 and 0
                if (!string.Equals(stValue, "TRUE", StringComparison.OrdinalIgnoreCase) && !string.Equals(stValue, "FALSE", StringComparison.OrdinalIgnoreCase) && stValue != "1" && stValue != "0")
                    throw new ArgumentException(string.Format("'{0}' is no BOOL value for the parameter '{1}'.", stValue, Identifier));
                // BOOL values skip the range test.
                return;
            }
            if (s_integerRanges.TryGetValue(_stType, out bounds))
            {
                if (!TryParseInteger(stValue, out number) || number < bounds[0] || number > bounds[1])
                    throw new ArgumentException(string.Format("'{0}' is no {1} value for the parameter '{2}'.", stValue, _stType, Identifier));
            }
            else if (IsReal)
            {
                if (!decimal.TryParse(stValue, NumberStyles.Float, CultureInfo.InvariantCulture, out number))
                    throw new ArgumentException(string.Format("'{0}' is no {1} value for the parameter '{2}'.", stValue, _stType, Identifier));
            }
            else
            {
                // Strings, arrays of non-integers and all other types are not checked at all.
                return;
            }
            decimal min, max;
            // The range is tested only when both bounds parse. For an INT with min "0" and max
            // "100", "16#FF" is a valid INT, but 255 > 100 throws ArgumentOutOfRangeException.
            if (IsRangeType && TryParseNumber(MinValue, out min) && TryParseNumber(MaxValue, out max) && (number < min || number > max))
                throw new ArgumentOutOfRangeException(null, string.Format("The parameter '{0}' takes values from {1} to {2}.", Identifier, MinValue, MaxValue));
        }

        private static bool TryParseNumber(string stValue, out decimal number)
        {
            // Integer syntax is tried first, so bounds may be written as based literals. Then a
            // plain decimal with optional fraction and exponent is tried.
            return TryParseInteger(stValue, out number) || decimal.TryParse(stValue, NumberStyles.Float, CultureInfo.InvariantCulture, out number);
        }

        /// <summary>Reads an IEC integer literal: decimal, or 2#, 8#, 16# with digits; '_' may separate digits.</summary>
        private static bool TryParseInteger(string stValue, out decimal number)
        {
            number = 0;
            if (string.IsNullOrEmpty(stValue))
                return false;
            string stText = stValue.Replace("_", string.Empty);
            int nHash = stText.IndexOf('#');
            if (nHash < 0)
                return decimal.TryParse(stText, NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out number);
            int nBase;
            // The base must be 2, 8 or 16, and digits must follow the '#'. "8#" fails, and so does
            // "-16#FF", because -16 is no allowed base.
            if (!int.TryParse(stText.Substring(0, nHash), out nBase) || (nBase != 2 && nBase != 8 && nBase != 16) || nHash == stText.Length - 1)
                return false;
            foreach (char c in stText.Substring(nHash + 1).ToUpperInvariant())
            {
                int nDigit = "0123456789ABCDEF".IndexOf(c);
                if (nDigit < 0 || nDigit >= nBase)
                    return false;
                // Digits accumulate from the most significant one, and lowercase digits work after
                // ToUpperInvariant. "16#1F" gives 1 * 16 + 15 = 31, and "2#1010_0001" loses its
                // underscore and gives 161.
                number = number * nBase + nDigit;
            }
            return true;
        }
    }
}
