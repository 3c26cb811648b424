using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace PELTELOR.ElreVia.DeviceEditorCANbusDevice.ObjectDictionary.CODB.CSVReader
{
    /// <summary>
    /// Reads a comma-separated file record by record. A field in double quotes may hold commas,
    /// line breaks and doubled quotes.
    /// </summary>
    public class CsvReader : IDisposable
    {
        private readonly TextReader _reader;

        public CsvReader(string stFilePath)
        {
            _reader = new StreamReader(stFilePath, Encoding.Default, true);
            Fields = new string[0];
        }

        /// <summary>Trims the white space around each field.</summary>
        public bool TrimColumns { get; set; }

        /// <summary>The fields of the record last read.</summary>
        public string[] Fields { get; private set; }

        public int FieldCount => Fields.Length;

        /// <summary>Reads the next record; false at the end of the file.</summary>
        public bool ReadNextRecord()
        {
            if (_reader.Peek() < 0)
                return false;
            List<string> fields = new List<string>();
            StringBuilder field = new StringBuilder();
            bool bQuoted = false;
            while (true)
            {
                int c = _reader.Read();
                if (c < 0)
                    break;
                if (bQuoted)
                {
                    if (c == '"')
                    {
                        if (_reader.Peek() == '"')
                            field.Append((char)_reader.Read());
                        else
                            bQuoted = false;
                    }
                    else
                        field.Append((char)c);
                }
                else if (c == '"')
                    bQuoted = true;
                else if (c == ',')
                {
                    fields.Add(Field(field));
                    field.Clear();
                }
                else if (c == '\n')
                    break;
                else if (c != '\r')
                    field.Append((char)c);
            }
            fields.Add(Field(field));
            Fields = fields.ToArray();
            return true;
        }

        private string Field(StringBuilder field)
        {
            return TrimColumns ? field.ToString().Trim() : field.ToString();
        }

        public void Dispose()
        {
            _reader.Dispose();
        }
    }
}
