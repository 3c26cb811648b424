using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace PELTELOR.ElreVia.ProfinetIO.IM
{
    /// <summary>
    /// The I&amp;M fields of an IO device as read from its records I&amp;M1 (0xAFF1), I&amp;M2 (0xAFF2) and
    /// I&amp;M3 (0xAFF3): a block header (type 0x0021-0x0023, length, version 1.0) and the fields as
    /// visible strings padded with blanks. A field can be changed when its record was read; the
    /// records of changed fields are written back.
    /// </summary>
    internal class IMWriteableAdapter
    {
        internal const ushort IM1Index = 0xAFF1, IM2Index = 0xAFF2, IM3Index = 0xAFF3;

        /// <summary>Per field its record, offset and length in the record's data.</summary>
        private static readonly Dictionary<IMProperty, Tuple<ushort, int, int>> s_fields = new Dictionary<IMProperty, Tuple<ushort, int, int>>
        {
            { IMProperty.Function, Tuple.Create(IM1Index, 0, 32) },
            { IMProperty.Location, Tuple.Create(IM1Index, 32, 22) },
            { IMProperty.Date, Tuple.Create(IM2Index, 0, 16) },
            { IMProperty.Description, Tuple.Create(IM3Index, 0, 54) },
        };

        private const int HeaderLength = 6;

        private readonly Dictionary<ushort, byte[]> _records = new Dictionary<ushort, byte[]>();
        private readonly Dictionary<IMProperty, string> _values = new Dictionary<IMProperty, string>();

        /// <summary>Takes a record as the device answered it; false if it is no I&amp;M block of that index.</summary>
        internal bool SetRecord(ushort index, byte[] record)
        {
            int nLength = s_fields.Values.Where(f => f.Item1 == index).Sum(f => f.Item3);
            if (record.Length < HeaderLength + nLength || (record[0] << 8 | record[1]) != 0x0020 + (index - 0xAFF0) || (record[2] << 8 | record[3]) != 2 + nLength)
                return false;
            _records[index] = record;
            return true;
        }

        internal bool CanUpdate(IMProperty property) => _records.ContainsKey(s_fields[property].Item1);

        internal bool IsUpdated(IMProperty property) => CanUpdate(property) && _values.ContainsKey(property) && _values[property] != Read(property);

        /// <summary>The records of the changed fields, with the values set in them.</summary>
        internal Dictionary<ushort, byte[]> UpdatedRecords()
        {
            Dictionary<ushort, byte[]> records = new Dictionary<ushort, byte[]>();
            foreach (IMProperty property in s_fields.Keys.Where(IsUpdated))
            {
                Tuple<ushort, int, int> field = s_fields[property];
                if (!records.ContainsKey(field.Item1))
                    records[field.Item1] = (byte[])_records[field.Item1].Clone();
                Encoding.ASCII.GetBytes(_values[property].PadRight(field.Item3).Substring(0, field.Item3)).CopyTo(records[field.Item1], HeaderLength + field.Item2);
            }
            return records;
        }

        private string Read(IMProperty property)
        {
            Tuple<ushort, int, int> field = s_fields[property];
            byte[] record;
            return _records.TryGetValue(field.Item1, out record) ? Encoding.ASCII.GetString(record, HeaderLength + field.Item2, field.Item3).TrimEnd(' ', '\0') : string.Empty;
        }

        private string Get(IMProperty property) => _values.ContainsKey(property) ? _values[property] : Read(property);

        internal string Function { get => Get(IMProperty.Function); set => _values[IMProperty.Function] = value; }

        internal string Location { get => Get(IMProperty.Location); set => _values[IMProperty.Location] = value; }

        internal string Date { get => Get(IMProperty.Date); set => _values[IMProperty.Date] = value; }

        internal string Description { get => Get(IMProperty.Description); set => _values[IMProperty.Description] = value; }
    }
}
