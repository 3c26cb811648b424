/*
 * Loads CANopen object dictionary records from comma-separated CODB files into a dictionary of
 * main entries keyed by object index, each holding its sub entries keyed by sub index. Records
 * with at least 23 fields describe an entry, and shorter records are "$destination=source"
 * assignments that make one index a copy of another. Assignments stay pending in a second
 * dictionary until the destination's first sub entry arrives or until ResolveObjectAssignments
 * clones every pending source. ReadCODBFile calls ResolveObjectAssignments first, so assignments
 * from an earlier file are turned into entries before the next file's records can override them.
 */
using System;
using System.Linq;
using System.Collections.Generic;

using PELTELOR.ElreVia.Utilities;
using PELTELOR.ElreVia.DeviceEditorCANbusDevice.ObjectDictionary;
using PELTELOR.ElreVia.DeviceEditorCANbusDevice.ObjectDictionary.CODB.CSVReader;

namespace PELTELOR.ElreVia.DeviceEditorCANbusDevice.ObjectDictionary.CODB
{
    public class CODBReader
    {
        /// <summary>
        /// Main entries by index; an entry read with a sub index is stored only inside its main
        /// entry's lChilds, never here directly.
        /// </summary>
        private LDictionary<uint, CODBEntry> _dtCODBEntries;
        public LDictionary<uint, CODBEntry> CODBEntries
        {
            get
            {
                return this._dtCODBEntries;
            }
        }

        /// <summary>
        /// Pending assignments, destination index to source index; an entry leaves this map once a
        /// cloned object for its destination has been stored.
        /// </summary>
        private LDictionary<uint, uint> _dtObjectAssignment;
        public LDictionary<uint, uint> ObjectAssignment
        {
            get
            {
                return _dtObjectAssignment;
            }
        }

        public CODBReader()
        {
            this.Clear();
        }

        /// <summary>
        /// Replaces both dictionaries with new instances, so dictionaries already obtained through
        /// the properties keep their old contents.
        /// </summary>
        public void Clear()
        {
            _dtCODBEntries = new LDictionary<uint, CODBEntry>();
            _dtObjectAssignment = new LDictionary<uint, uint>();
        }

        /// <summary>
        /// Returns true when at least one record threw, not on success. A sub entry whose index is
        /// neither stored nor assigned, or whose assignment source is not stored yet, is silently
        /// not stored.
        /// </summary>
        public bool ReadCODBFile(string stFilePath)
        {
            // Set by any failing record; the loop goes on with the next record, so one bad line
            // does not stop the rest of the file.
            bool bAborted = false;

            //Resolve assignment from current file
            ResolveObjectAssignments();

            using (CsvReader reader = new CsvReader(stFilePath))
            {
                reader.TrimColumns = true;

                while (reader.ReadNextRecord())
                {
                    CODBEntry entry = null;
                    CODBEntry mainEntry = null;
                    try
                    {
                        //Valid line (single entry or sub entry) has 23 or 24 Fields
                        if (reader.FieldCount >= 23)
                        {
                            entry = this.ReadLine(reader);
                            // Index already known: a main record replaces the stored entry
                            // wholesale, including its children, while a sub record replaces or
                            // adds one child.
                            if (_dtCODBEntries.TryGetValue(entry.uiIndex, out mainEntry))
                            {
                                //Index already in the database
                                if (entry.iSubIndex == -1)
                                {
                                    // Replace with current one
									_dtCODBEntries[entry.uiIndex] = entry;
                                    continue;
                                }

                                //Try to get reference field
                                CODBEntry refEntry = null;
                                // A later record with the same index and sub index overwrites the
                                // earlier one, so the last file loaded wins per sub entry.
                                if (mainEntry.lChilds.TryGetValue((uint)entry.iSubIndex, out refEntry))
                                {
                                    mainEntry.lChilds[(uint)entry.iSubIndex] = entry;
                                }
                                else
                                {
                                    mainEntry.lChilds.Add((uint)entry.iSubIndex, entry);
                                }
                                continue;
                            }

                            // Index not present, add now

                            // If its a single entry just add
                            if (entry.iSubIndex == -1)
                            {
                                // A main record for a new index; sub records that follow attach to
                                // it through the branch above.
                                this._dtCODBEntries.Add(entry.uiIndex, entry);
                                continue;
                            }

                            // Is method has sub fields
                            // If Main Index is in (already added) assignment list?
                            if (_dtObjectAssignment.ContainsKey(entry.uiIndex))
                            {
                                // Check if assigned object is in database
                                if (_dtCODBEntries.TryGetValue(_dtObjectAssignment[entry.uiIndex], out mainEntry))
                                {
                                    //Clone list items from assigned list
                                    CODBEntry clone = (CODBEntry)mainEntry.Clone();
                                    //Set right index
                                    clone.uiIndex = entry.uiIndex;

                                    // Insert the current entry
                                    if (clone.lChilds.ContainsKey((uint)entry.iSubIndex))
                                    {
                                        clone.lChilds[(uint)entry.iSubIndex] = entry;
                                    }
                                    else
                                    {
                                        clone.lChilds.Add((uint)entry.iSubIndex, entry);
                                    }

                                    // Example: after "$1801=1800", the first 1801 record with sub
                                    // index 2 stores a clone of 1800 with child 2 replaced.
                                    // Removing the assignment keeps ResolveObjectAssignments from
                                    // adding 1801 a second time.
                                    _dtCODBEntries.Add(entry.uiIndex, clone);
                                    _dtObjectAssignment.Remove(entry.uiIndex);
                                }
                            }
                        }
                        //Assignment line
                        else
                        {
                            // Only the first assignment for a destination is kept; later ones for
                            // the same destination are ignored.
                            ObjectAssignment assignment = ReadObjectAssignment(reader);
                            //Check if index is already a normal index or assigned
                            if (!_dtObjectAssignment.ContainsKey(assignment.uiDestinationIndex))
                                _dtObjectAssignment.Add(assignment.uiDestinationIndex, assignment.uiSourceIndex);
                        }
                    }
                    catch
                    {
                        // Errors from ReadLine, ReadObjectAssignment or the dictionary calls all
                        // land here, so a malformed field costs only its own record.
                        bAborted = true;
                    }
                }
            }
            return bAborted;
        }

        /// <summary>
        /// Clones each pending source under its destination index, then clears all pending
        /// assignments whether or not the clone could be added.
        /// </summary>
        public void ResolveObjectAssignments()
        {
            //Create all objects from assignments
            foreach (KeyValuePair<uint, uint> kvAssignment in _dtObjectAssignment)
            {
                try
                {
                    // Any exception from the lookup, the clone or the add is swallowed, so that
                    // assignment is dropped without an entry.
                    CODBEntry clone = (CODBEntry)_dtCODBEntries[kvAssignment.Value].Clone();
                    // The setter also rewrites the index of every cloned child.
                    clone.uiIndex = kvAssignment.Key;
                    _dtCODBEntries.Add(clone.uiIndex, clone);
                }
                catch
                {
                }
            }
            //We created all objects
            _dtObjectAssignment.Clear();
        }

        /// <summary>
        /// Maps the first 23 fields by position; any conversion or attribute error throws out to
        /// ReadCODBFile's catch.
        /// </summary>
        private CODBEntry ReadLine(CsvReader reader)
        {
            CODBEntry entry = new CODBEntry();
            string stParameterValue;
            int i, iIndex0, iIndex1;
            
            for (i = 0; i < 23; i++)
            {
                stParameterValue = reader.Fields[i];
                switch (i)
                {
                    case 0:  //Index
                        // Parsed as a hex 16-bit value, so text above FFFF or not hex throws.
                        entry.uiIndex = Convert.ToUInt16(stParameterValue, 16);
                        break;
                    case 1: //SubIndex
                        // A blank sub index leaves iSubIndex at -1, which marks the record as a
                        // main entry.
                        if (String.IsNullOrWhiteSpace(stParameterValue)) break;
                        entry.iSubIndex = Convert.ToByte(stParameterValue, 16);
                        break;
                    case 2: //ObjectName
                        entry.stParameterName = stParameterValue;
                        break;
                    case 3: //ObjectKind
                        // Compared case-sensitively, unlike the attribute fields, so "Mandatory"
                        // throws.
                        if (stParameterValue.Equals("mandatory"))
                            entry.eObjectKind = ObjectKind.MANDATORY;
                        else if (stParameterValue.Equals("optional"))
                            entry.eObjectKind = ObjectKind.OPTIONAL;
                        else if (stParameterValue.Equals("conditional"))
                            entry.eObjectKind = ObjectKind.CONDITIONAL;
                        else
                            throw new Exception("Invalid Objekt Kind!");
                        break;
                    case 4: //Units
                        entry.stUnit = stParameterValue;
                        break;
                    case 5: //ObjectType
                        entry.stObjectType = stParameterValue;
                        break;
                    case 6: //ObjectTypeAttribute
                        entry.eObjectTypeAttribute = ValueAttributeExtension.ParseString(stParameterValue);
                        break;
                    case 7: //DataType
                        entry.stDataType = stParameterValue;
                        break;
                    case 8: //DataTypeAttribute
                        entry.eDataTypeAttribute = ValueAttributeExtension.ParseString(stParameterValue);
                        break;
                    case 9: //Access
                        entry.stAccessType = stParameterValue;
                        break;
                    case 10: //AccessAttribute
                        entry.eAccessTypeAttribute = ValueAttributeExtension.ParseString(stParameterValue);
                        break;
                    case 11: //MinimumElements
                        entry.stMinElements = stParameterValue;
                        break;
                    case 12: //MinimumElementsAttribute
                        entry.eMinElementsAttribute = ValueAttributeExtension.ParseString(stParameterValue);
                        break;
                    case 13: //MaximumElements
                        entry.stMaxElements = stParameterValue;
                        break;
                    case 14: //MaximumElementsAttribute
                        entry.eMaxElementsAttribute = ValueAttributeExtension.ParseString(stParameterValue);
                        break;
                    case 15: //LowLimit
                        entry.stLowLimit = stParameterValue;
                        break;
                    case 16: //LowLimitAttribute
                        entry.eLowLimitAttribute = ValueAttributeExtension.ParseString(stParameterValue);
                        break;
                    case 17: //HighLimit
                        entry.stHighLimit = stParameterValue;
                        break;
                    case 18: //HighLimitAttribute
                        entry.eHighLimitAttribute = ValueAttributeExtension.ParseString(stParameterValue);
                        break;
                    case 19: // Default
                        entry.stDefaultValue = stParameterValue;
                        break;
                    case 20: //DefaultValueAttribute
                        entry.eDefaultValueAttribute = ValueAttributeExtension.ParseString(stParameterValue);
                        // For a limited attribute such as "d[1,2,3]", '[' is at 1 and ']' at 7, so
                        // iIndex1 is 6 and Substring(2, 5) gives "1,2,3", split into three values.
                        // "d[]" fails the iIndex1 <= iIndex0 check and leaves the list empty.
                        if (entry.eDefaultValueAttribute == ValueAttribute.LIMITED)
                        {
                            iIndex0 = stParameterValue.IndexOf('[');
                            iIndex1 = stParameterValue.IndexOf(']') - 1;
                            if (iIndex0 < 0 || iIndex1 < 0 || iIndex1 <= iIndex0)
                                break;
                            stParameterValue = stParameterValue.Substring(iIndex0 + 1, iIndex1 - iIndex0);
                            entry.lDefaultValues = stParameterValue.Split(',').ToLList();
                        }
                        break;
                    case 21: //PDO_Mapable
                        // Only the exact lower-case "y" counts as mappable.
                        entry.bPDOMappable = stParameterValue.Equals("y");
                        break;
                    case 22: //PDO_MapableAttribute
                        entry.ePDOMappableAttribute = ValueAttributeExtension.ParseString(stParameterValue);
                        break;
                    default:
                        break;
                }
            }
            //On Index 24 the condition must be specified
            if (reader.FieldCount >= 24)
                entry.stCondition = reader.Fields[23];

            return entry;
        }

        /// <summary>
        /// Expects field 0 like "$1801=1800": the '$' is stripped from the destination and both
        /// sides are read as hex 16-bit values. Without '=', indexes[1] throws.
        /// </summary>
        private ObjectAssignment ReadObjectAssignment(CsvReader reader)
        {
            ObjectAssignment assigment = new ObjectAssignment();
            //Check file style (with hash)
            if (!reader.Fields[0].StartsWith("$"))
                throw new Exception("No valid assignment!");

            string[] indexes = reader.Fields[0].Split(new char[] { '=' }, StringSplitOptions.RemoveEmptyEntries);
            assigment.uiDestinationIndex = Convert.ToUInt16(indexes[0].Substring(1), 16);
            assigment.uiSourceIndex = Convert.ToUInt16(indexes[1], 16);

            return assigment;
        }
    }

    /// <summary>
    /// One assignment record; the destination index becomes a copy of the source index.
    /// </summary>
    public class ObjectAssignment
    {
        public uint uiSourceIndex;
        public uint uiDestinationIndex;
    }

    /// <summary>
    /// An object dictionary record; a main entry has iSubIndex -1 and its sub entries in lChilds.
    /// </summary>
    public class CODBEntry : ICloneable
    {
        private uint _uiIndex;
        public uint uiIndex
        {
            get { return _uiIndex; }
            // Pushes the new index down to every child, recursively through their setters, so a
            // cloned object and all its sub entries carry the destination index.
            set 
            { 
                _uiIndex = value;
                foreach (CODBEntry child in this.lChilds.Values)
                {
                    child.uiIndex = value;
                }
            }
        }

        public string stParameterName;
        public string stUnit;
        public string stObjectType;
        public ValueAttribute eObjectTypeAttribute;
        public string stDataType;
        public ValueAttribute eDataTypeAttribute;
        public string stAccessType;
        public ValueAttribute eAccessTypeAttribute;
        public string stMinElements;
        public ValueAttribute eMinElementsAttribute;
        public string stMaxElements;
        public ValueAttribute eMaxElementsAttribute;
        public string stLowLimit;
        public ValueAttribute eLowLimitAttribute;
        public string stHighLimit;
        public ValueAttribute eHighLimitAttribute;
        /// <summary>
        /// -1 means main entry; ReadLine sets 0 to 255 for sub entries.
        /// </summary>
        public int iSubIndex = -1;
        public string stDefaultValue;
        public LList<string> lDefaultValues = new LList<string>();
        public ValueAttribute eDefaultValueAttribute;
        public bool bPDOMappable;
        public ValueAttribute ePDOMappableAttribute;
        public string stCondition;
        public ObjectKind eObjectKind;

        /// <summary>
        /// Children keyed by their own iSubIndex, kept sorted by sub index.
        /// </summary>
        public SortedList<uint, CODBEntry> lChilds = new SortedList<uint, CODBEntry>();
        /// <summary>
        /// Deep copy of the child tree; other reference fields such as lDefaultValues are shared
        /// between original and clone.
        /// </summary>
        public object Clone()
        {
            var tmpChilds = lChilds;
            // Nulled during MemberwiseClone so the clone does not share this list, then restored
            // before the children are copied.
            this.lChilds = null;

            CODBEntry clone = (CODBEntry)this.MemberwiseClone();
            this.lChilds = tmpChilds;

            clone.lChilds = new SortedList<uint, CODBEntry>();
            
            foreach (CODBEntry child in this.lChilds.Values)
            {
                // Each child is cloned recursively and keyed again by its iSubIndex.
                clone.lChilds.Add((uint)child.iSubIndex, (CODBEntry)child.Clone());
            }

            return clone;
        }
    }

    public static class ValueAttributeExtension
    {
        /// <summary>
        /// Parses a string and returns the appropriate enum
        /// </summary>
        /// <param name="stValue">String that contains the attribute</param>
        /// <returns>The indicated ValueAttribute</returns>
        public static ValueAttribute ParseString(string stValue)
        {
            // Matching ignores surrounding whitespace and case.
            stValue = stValue.Trim().ToLowerInvariant();
            switch (stValue)
            {
                case "m":
                    return ValueAttribute.MANDATORY;
                case "n":
                    return ValueAttribute.EMPTY;
                case "d":
                    return ValueAttribute.OPTIONAL;
                default:
                    // Any other text starting with "d", such as "d[0,1]", is treated as a limited
                    // value list; ReadLine then reads the bracketed part of a default value
                    // attribute.
                    if (stValue.StartsWith("d"))
                        return ValueAttribute.LIMITED;
                    // An empty field counts as optional, the same as "d".
                    if (string.IsNullOrEmpty(stValue))
                        return ValueAttribute.OPTIONAL;
                    // Any other value throws, which makes ReadCODBFile skip the whole record.
                    throw new Exception("Unknown ValueAttribute!");
            }
        }
    }
}
