using System.Runtime.CompilerServices;

// ReSharper disable once CheckNamespace
namespace PELTELOR.ENI.ENIClient
{
    public class ENIParam
    {
        // Provides setting & getting of parameter members and their values.

        private string _stName;
        private string _stValue;
        private System.Collections.Generic.List<byte[]> _valueChunks;
        private System.Collections.ArrayList _structMembers;

        // Constructs an ENIParam object with the specified name.
        public ENIParam(string stName)
        {
            if (stName == null)
                throw new System.ArgumentNullException(nameof(stName));
            _stName = stName;
        }

        // Gets the name of the ENI parameter.
        public string Name //! needs threadsafe
        {
            get
            {
                lock (this)
                {
                    return _stName;
                }
            }
        }

        // Gets the BOOL value of the ENIParam object.
        // Returns 'false' if no BOOL value is available for this object.
        public bool GetBoolValue(out bool bValue) //! needs threadsafe
        {
            lock (this)
            {
                if (_stValue != null && string.Compare(_stValue, "true", true) == 0)
                {
                    bValue = true;
                    return true;
                }
                if (_stValue != null && string.Compare(_stValue, "false", true) == 0)
                {
                    bValue = false;
                    return true;
                }
                bValue = false;
                return false;
            }
        }

        // Sets the BOOL value of the ENIParam object to 'bValue'.
        public void SetBoolValue(bool bValue) //! needs threadsafe
        {
            lock (this)
            {
                _stValue = bValue ? "true" : "false";
            }
        }

        // Gets the I1 value of the ENIParam object.
        // Returns 'false' if no I1 value is available for this object.
        public bool GetI1Value(out sbyte nValue) //! needs threadsafe
        {
            lock (this)
            {
                nValue = 0;
                long lValue;
                if (!GetIntegerValue(out lValue))
                    return false;
                if (lValue < System.SByte.MinValue || lValue > System.SByte.MaxValue)
                    return false;
                nValue = (sbyte) lValue;
                return true;
            }
        }

        // Sets the I1 value of the ENIParam object to 'nValue'.
        public void SetI1Value(sbyte nValue) //! needs threadsafe
        {
            lock (this)
            {
                _stValue = nValue.ToString(System.Globalization.CultureInfo.InvariantCulture);
            }
        }

        // Gets the I2 value of the ENIParam object.
        // Returns 'false' if no I2 value is available for this object.
        public bool GetI2Value(out short nValue) //! needs threadsafe
        {
            lock (this)
            {
                nValue = 0;
                long lValue;
                if (!GetIntegerValue(out lValue))
                    return false;
                if (lValue < System.Int16.MinValue || lValue > System.Int16.MaxValue)
                    return false;
                nValue = (short) lValue;
                return true;
            }
        }

        // Sets the I2 value of the ENIParam object to 'nValue'.
        public void SetI2Value(short nValue) //! needs threadsafe
        {
            lock (this)
            {
                _stValue = nValue.ToString(System.Globalization.CultureInfo.InvariantCulture);
            }
        }

        // Gets the I4 value of the ENIParam object.
        // Returns 'false' if no I4 value is available for this object.
        public bool GetI4Value(out int nValue) //! needs threadsafe
        {
            lock (this)
            {
                nValue = 0;
                long lValue;
                if (!GetIntegerValue(out lValue))
                    return false;
                if (lValue < System.Int32.MinValue || lValue > System.Int32.MaxValue)
                    return false;
                nValue = (int) lValue;
                return true;
            }
        }

        // Sets the I4 value of the ENIParam object to 'nValue'.
        public void SetI4Value(int nValue) //! needs threadsafe
        {
            lock (this)
            {
                _stValue = nValue.ToString(System.Globalization.CultureInfo.InvariantCulture);
            }
        }

        // Gets the I8 value of the ENIParam object.
        // Returns 'false' if no I8 value is available for this object.
        public bool GetI8Value(out long nValue) //! needs threadsafe
        {
            lock (this)
            {
                nValue = 0;
                long lValue;
                if (!GetIntegerValue(out lValue))
                    return false;
                if (lValue < System.Int64.MinValue || lValue > System.Int64.MaxValue)
                    return false;
                nValue = lValue;
                return true;
            }
        }

        // Sets the I8 value of the ENIParam object to 'nValue'.
        public void SetI8Value(long nValue) //! needs threadsafe
        {
            lock (this)
            {
                _stValue = nValue.ToString(System.Globalization.CultureInfo.InvariantCulture);
            }
        }

        // Gets the UI1 value of the ENIParam object.
        // Returns 'false' if no UI1 value is available for this object.
        public bool GetUI1Value(out byte nValue) //! needs threadsafe
        {
            lock (this)
            {
                nValue = 0;
                ulong ulValue;
                if (!GetUnsignedIntegerValue(out ulValue))
                    return false;
                if (ulValue < System.Byte.MinValue || ulValue > System.Byte.MaxValue)
                    return false;
                nValue = (byte) ulValue;
                return true;
            }
        }

        // Sets the UI1 value of the ENIParam object to 'nValue'.
        public void SetUI1Value(byte nValue) //! needs threadsafe
        {
            lock (this)
            {
                _stValue = nValue.ToString(System.Globalization.CultureInfo.InvariantCulture);
            }
        }

        // Gets the UI2 value of the ENIParam object.
        // Returns 'false' if no UI2 value is available for this object.
        public bool GetUI2Value(out ushort nValue) //! needs threadsafe
        {
            lock (this)
            {
                nValue = 0;
                ulong ulValue;
                if (!GetUnsignedIntegerValue(out ulValue))
                    return false;
                if (ulValue < System.UInt16.MinValue || ulValue > System.UInt16.MaxValue)
                    return false;
                nValue = (ushort) ulValue;
                return true;
            }
        }

        // Sets the UI2 value of the ENIParam object to 'nValue'.
        public void SetUI2Value(ushort nValue) //! needs threadsafe
        {
            lock (this)
            {
                _stValue = nValue.ToString(System.Globalization.CultureInfo.InvariantCulture);
            }
        }

        // Gets the UI4 value of the ENIParam object.
        // Returns 'false' if no UI4 value is available for this object.
        public bool GetUI4Value(out uint nValue) //! needs threadsafe
        {
            lock (this)
            {
                nValue = 0;
                ulong ulValue;
                if (!GetUnsignedIntegerValue(out ulValue))
                    return false;
                if (ulValue < System.UInt32.MinValue || ulValue > System.UInt32.MaxValue)
                    return false;
                nValue = (uint) ulValue;
                return true;
            }
        }

        // Sets the UI4 value of the ENIParam object to 'nValue'.
        public void SetUI4Value(uint nValue) //! needs threadsafe
        {
            lock (this)
            {
                _stValue = nValue.ToString(System.Globalization.CultureInfo.InvariantCulture);
            }
        }

        // Gets the UI8 value of the ENIParam object.
        // Returns 'false' if no UI8 value is available for this object.
        public bool GetUI8Value(out ulong nValue) //! needs threadsafe
        {
            lock (this)
            {
                nValue = 0;
                ulong ulValue;
                if (!GetUnsignedIntegerValue(out ulValue))
                    return false;
                if (ulValue < System.UInt64.MinValue || ulValue > System.UInt64.MaxValue)
                    return false;
                nValue = ulValue;
                return true;
            }
        }

        // Sets the UI8 value of the ENIParam object to 'nValue'.
        public void SetUI8Value(ulong nValue) //! needs threadsafe
        {
            lock (this)
            {
                _stValue = nValue.ToString(System.Globalization.CultureInfo.InvariantCulture);
            }
        }

        // Gets the R4 value of the ENIParam object.
        // Returns 'false' if no R4 value is available for this object.
        public bool GetR4Value(out float fValue) //! needs threadsafe
        {
            lock (this)
            {
                fValue = 0.0f;
                double dValue;
                if (!GetRealValue(out dValue))
                    return false;
                if (dValue < System.Single.MinValue || dValue > System.Single.MaxValue)
                    return false;
                fValue = (float) dValue;
                return true;
            }
        }

        // Sets the R4 value of the ENIParam object to 'fValue'.
        public void SetR4Value(float fValue) //! needs threadsafe
        {
            lock (this)
            {
                _stValue = fValue.ToString(System.Globalization.CultureInfo.InvariantCulture);
            }
        }

        // Gets the R8 value of the ENIParam object.
        // Returns 'false' if no R8 value is available for this object.
        public bool GetR8Value(out double fValue) //! needs threadsafe
        {
            lock (this)
            {
                fValue = 0.0;
                double dValue;
                if (!GetRealValue(out dValue))
                    return false;
                if (dValue < System.Double.MinValue || dValue > System.Double.MaxValue)
                    return false;
                fValue = (double) dValue;
                return true;
            }
        }

        // Sets the R8 value of the ENIParam object to 'fValue'.
        public void SetR8Value(double dValue) //! needs threadsafe
        {
            lock (this)
            {
                _stValue = dValue.ToString(System.Globalization.CultureInfo.InvariantCulture);
            }
        }

        // Gets the CHAR value of the ENIParam object.
        // Returns 'false' if no CHAR value is available for this object.
        public bool GetCharValue(out char cValue) //! needs threadsafe
        {
            lock (this)
            {
                if (_stValue != null && _stValue.Length == 1)
                {
                    cValue = _stValue[0];
                    return true;
                }
                cValue = '\0';
                return false;
            }
        }

        // Sets the CHAR value of the ENIParam object to 'cValue'.
        public void SetCharValue(char cValue) //! needs threadsafe
        {
            lock (this)
            {
                _stValue = new string(cValue, 1);
            }
        }

        // Gets the STRING value of the ENIParam object.
        // Returns 'false' if no STRING value is available for this object.
        public bool GetStringValue(out string stValue) //! needs threadsafe
        {
            lock (this)
            {
                stValue = _stValue;
                return true;
            }
        }

        // Sets the STRING value of the ENIParam object to 'stValue'.
        public void SetStringValue(string stValue) //! needs threadsafe
        {
            lock (this)
            {
                if (stValue == null)
                    throw new System.ArgumentNullException(nameof(stValue));
                _stValue = stValue;
            }
        }

        // Gets the TIME value of the ENIParam object.
        // Returns 'false' if no TIME value is available for this object.
        // The returned DateTime value will be in UTC.
        public bool GetTimeValue(out System.DateTime dtValue) //! needs threadsafe
        {
            lock (this)
            {
                if (_stValue == null || _stValue.Length < 24)
                {
                    dtValue = System.DateTime.MinValue;
                    return false;
                }
                string stDay = _stValue.Substring(5, 2);
                string stMonth = _stValue.Substring(8, 3);
                string stYear = _stValue.Substring(12, 4);
                string stHour = _stValue.Substring(17, 2);
                string stMinute = _stValue.Substring(20, 2);
                string stSecond = _stValue.Substring(23, 2);
                try
                {
                    int nYear = System.Int32.Parse(stYear);
                    int nMonth = -1;
                    int nDay = System.Int32.Parse(stDay);
                    int nHour = System.Int32.Parse(stHour);
                    int nMinute = System.Int32.Parse(stMinute);
                    int nSecond = System.Int32.Parse(stSecond);
                    switch (stMonth.ToLower())
                    {
                        case "jan":
                            nMonth = 1;
                            break;
                        case "feb":
                            nMonth = 2;
                            break;
                        case "mar":
                            nMonth = 3;
                            break;
                        case "apr":
                            nMonth = 4;
                            break;
                        case "may":
                            nMonth = 5;
                            break;
                        case "jun":
                            nMonth = 6;
                            break;
                        case "jul":
                            nMonth = 7;
                            break;
                        case "aug":
                            nMonth = 8;
                            break;
                        case "sep":
                            nMonth = 9;
                            break;
                        case "oct":
                            nMonth = 10;
                            break;
                        case "nov":
                            nMonth = 11;
                            break;
                        case "dec":
                            nMonth = 12;
                            break;
                    }
                    dtValue = new System.DateTime(nYear, nMonth, nDay, nHour, nMinute, nSecond);
                    return true;
                }
                catch
                {
                    dtValue = System.DateTime.MinValue;
                    return false;
                }
            }
        }

        // Sets the TIME value of the ENIParam object to 'dtValue'.
        // 'dtValue' shall be in UTC.
        public void SetTimeValue(System.DateTime dtValue) //! needs threadsafe
        {
            lock (this)
            {
                string stDayOfWeek = dtValue.DayOfWeek.ToString().Substring(0, 3);
                string stMonth = null;
                switch (dtValue.Month)
                {
                    case 1:
                        stMonth = "Jan";
                        break;
                    case 2:
                        stMonth = "Feb";
                        break;
                    case 3:
                        stMonth = "Mar";
                        break;
                    case 4:
                        stMonth = "Apr";
                        break;
                    case 5:
                        stMonth = "May";
                        break;
                    case 6:
                        stMonth = "Jun";
                        break;
                    case 7:
                        stMonth = "Jul";
                        break;
                    case 8:
                        stMonth = "Aug";
                        break;
                    case 9:
                        stMonth = "Sep";
                        break;
                    case 10:
                        stMonth = "Oct";
                        break;
                    case 11:
                        stMonth = "Nov";
                        break;
                    case 12:
                        stMonth = "Dec";
                        break;
                }
                _stValue = string.Format("{0}, {1:00} {2} {3:0000} {4:00}:{5:00}:{6:00} GMT", stDayOfWeek, dtValue.Day,
                    stMonth, dtValue.Year, dtValue.Hour, dtValue.Minute, dtValue.Second);
            }
        }

        // Gets the BLOB contained in the ENIParam object.
        // Returns 'false' if this object does not contain a BLOB.
        public bool GetBlobValueChunks(out System.Collections.Generic.List<byte[]> valueChunks) //! needs threadsafe
        {
            lock (this)
            {
                if (_valueChunks != null)
                {
                    valueChunks = _valueChunks;
                    return true;
                }
                valueChunks = null;
                return false;
            }
        }

        // Sets the BLOB contained in the ENIParam object.
        public void SetBlobValueChunks(System.Collections.Generic.List<byte[]> valueChunks) //! needs threadsafe
        {
            lock (this)
            {
                _valueChunks = valueChunks;
                _stValue = null;
            }
        }

        // Gets the number of member ENIParam objects contained in the ENIParam object.
        // Members are used if the parameter is a structure. If the parameter is not a
        // structure StructMemberCount returns 0.
        public int StructMemberCount //! needs threadsafe
        {
            get
            {
                lock (this)
                {
                    if (_structMembers != null)
                        return _structMembers.Count;
                    return 0;
                }
            }
        }

        // Gets the member ENIParam object specified by 'nIndex'.
        // Throws an ArgumentOutOfRangeException if this object does not contain members.
        public ENIParam GetStructMember(int nIndex) //! needs threadsafe
        {
            lock (this)
            {
                if (_structMembers == null)
                    throw new System.ArgumentOutOfRangeException(nameof(nIndex));
                return (ENIParam) _structMembers[nIndex];
            }
        }

        // Gets the member ENIParam object specified by 'nIndex'.
        // Throws an ArgumentOutOfRangeException if this object does not contain members.
        public ENIParam this[int nIndex] //! needs threadsafe
        {
            get
            {
                lock (this)
                {
                    return GetStructMember(nIndex);
                }
            }
        }

        // Gets the index of the member ENIParam with the name 'stName'.
        // Returns -1 if no ENIParam could be found.
        public int FindStructMember(string stName) //! needs threadsafe
        {
            lock (this)
            {
                if (stName == null)
                    throw new System.ArgumentNullException(nameof(stName));
                if (_structMembers == null)
                    return -1;
                for (int i = 0; i < _structMembers.Count; i++)
                {
                    ENIParam param = (ENIParam) _structMembers[i];
                    if (string.Compare(param.Name, stName, true) == 0)
                        return i;
                }
                return -1;
            }
        }

        // Adds the member 'param' to the ENIParam object.
        public void AddStructMember(ENIParam param) //! needs threadsafe
        {
            lock (this)
            {
                if (param == null)
                    throw new System.ArgumentNullException(nameof(param));
                if (_structMembers == null)
                    _structMembers = new System.Collections.ArrayList();
                _structMembers.Add(param);
            }
        }

        // Inserts the member param 'param' before the particular member 'nIndex'.
        public void InsertStructMember(int nIndex, ENIParam param) //! needs threadsafe
        {
            lock (this)
            {
                if (param == null)
                    throw new System.ArgumentNullException(nameof(param));
                if (_structMembers == null)
                    _structMembers = new System.Collections.ArrayList();
                _structMembers.Insert(nIndex, param);
            }
        }

        // Removes the member parameter 'nIndex' from the parameter collection.
        public void RemoveStructMember(int nIndex) //! needs threadsafe
        {
            lock (this)
            {
                if (_structMembers == null)
                    return;
                _structMembers.RemoveAt(nIndex);
                if (_structMembers.Count == 0)
                    _structMembers = null;
            }
        }

        // Writes this object's ENI parameters to 'xmlWriter'.
        internal void ToXml(System.Xml.XmlWriter xmlWriter) //! needs threadsafe
        {
            lock (this)
            {
                if (xmlWriter == null)
                    throw new System.ArgumentNullException(nameof(xmlWriter));

                xmlWriter.WriteStartElement(_stName);
                if (_structMembers == null || _structMembers.Count == 0)
                {
                    if (_valueChunks != null)
                    {
                        foreach (var chunk in _valueChunks)
                            xmlWriter.WriteBase64(chunk, 0, chunk.Length);
                    }
                    else
                    {
                        xmlWriter.WriteString(_stValue);
                    }
                }
                else //! complex element
                {
                    foreach (ENIParam param in _structMembers)
                        param.ToXml(xmlWriter);
                }
                xmlWriter.WriteEndElement();
            }
        }

        // Reads this object's ENI parameters from 'reader'.
        internal void FromXml(System.Xml.XmlReader reader, bool bBase64) //! needs threadsafe
        {
            lock (this)
            {
                if (reader == null)
                    throw new System.ArgumentNullException(nameof(reader));

                _stName = reader.Name;
                _stValue = null;
                _structMembers = null;
                if (reader.IsEmptyElement)
                    return;
                while (reader.Read())
                {
                    switch (reader.NodeType)
                    {
                        case System.Xml.XmlNodeType.Element:
                        {
                            ENIParam param = new ENIParam(string.Empty);
                            param.FromXml(reader, false);
                            AddStructMember(param);
                        }
                            break;
                        case System.Xml.XmlNodeType.Text:
                        case System.Xml.XmlNodeType.CDATA:
                            if (bBase64)
                            {
                                using (PELTELOR.ElreVia.Utilities.ChunkedMemoryStream stream = new PELTELOR.ElreVia.Utilities.ChunkedMemoryStream())
                                {
                                    const int BUFSIZE = 32 * 1024;
                                    // max chunk size for reading Base64 is software dependent
                                    byte[] ab = new byte[BUFSIZE];
                                    int count;
                                    while ((count = reader.ReadContentAsBase64(ab, 0, ab.Length)) > 0)
                                        stream.Write(ab, 0, count);

                                    _valueChunks = stream.GetDataChunks();
                                }
                                if (reader.NodeType == System.Xml.XmlNodeType.EndElement)
                                    return;
                            }
                            else
                            {
                                _stValue = reader.Value;
                            }
                            break;
                        default:
                            if (reader.NodeType == System.Xml.XmlNodeType.EndElement)
                                return;
                            break;
                    }
                }
            }
        }

        // Gets the I8 value of the ENIParam object as a long value.
        // Returns 'false' if no I8 value is available for this object.
        private bool GetIntegerValue(out long nValue)
        {
            lock (this) // called from GetI1Value, GetI2Value, GetI4Value, GetI8Value with members locked already - still need to lock anyway because private member – better safe than sorry... //! needs threadsafe
            {
                try
                {
                    nValue = System.Int64.Parse(_stValue, System.Globalization.CultureInfo.InvariantCulture);
                    return true;
                }
                catch
                {
                    nValue = 0;
                    return false;
                }
            }
        }

        // Gets the UI8 value of the ENIParam object as a ulong value.
        // Returns 'false' if no UI8 value is available for this object.
        private bool GetUnsignedIntegerValue(out ulong nValue)
        {
            lock (this) // analog //! needs threadsafe
            {
                try
                {
                    nValue = System.UInt64.Parse(_stValue, System.Globalization.CultureInfo.InvariantCulture);
                    return true;
                }
                catch
                {
                    nValue = 0;
                    return false;
                }
            }
        }

        // Gets the R8 value of the ENIParam object as a double value.
        // Returns 'false' if no R8 value is available for this object.
        private bool GetRealValue(out double dValue)
        {
            lock (this) // analog //! needs threadsafe
            {
                try
                {
                    dValue = System.Double.Parse(_stValue, System.Globalization.CultureInfo.InvariantCulture);
                    return true;
                }
                catch
                {
                    dValue = 0.0;
                    return false;
                }
            }
        }
    }
}
