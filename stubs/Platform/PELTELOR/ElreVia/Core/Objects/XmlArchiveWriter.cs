// Stand-in for the IDE platform: writes an object graph as an XML archive (format in XmlArchive.cs).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text;
using System.Xml;
using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.Core.Objects
{
    [TypeGuid("{0AC4FA61-B0F0-45ad-AC61-149FAA314427}")]
    public class XmlArchiveWriter : IArchiveWriter4, IArchiveWriter2
    {
        private Stream _stream;
        private Encoding _encoding;

        public bool ForceNonGenericCollectionSerialization { get; set; }

        public void Initialize(Stream stream, Encoding encoding)
        {
            _stream = stream ?? throw new ArgumentNullException(nameof(stream));
            _encoding = encoding ?? Encoding.UTF8;
        }

        /// <summary>XML archives write their strings and types in place: the tables they share stay empty.</summary>
        public ISharedDataStorage CreateSharedDataStorage() => new SharedDataStorage();

        public void Save(object obj, ISharedDataStorage sharedDataStorage) => Save(obj);

        public void Save(IArchivable2 obj, ISharedDataStorage sharedDataStorage, Components.Profile profile, IArchiveReporter reporter) => Save(obj);

        public void Save(object obj)
        {
            if (_stream == null)
                throw new InvalidOperationException("The archive writer is not initialized.");
            using (XmlWriter writer = XmlWriter.Create(_stream, new XmlWriterSettings { Encoding = _encoding, Indent = true, CloseOutput = false }))
            {
                writer.WriteStartElement("Archive");
                WriteValue(writer, obj);
                writer.WriteEndElement();
            }
        }

        private static void WriteValue(XmlWriter writer, object value)
        {
            if (value == null)
            {
                writer.WriteElementString("Null", string.Empty);
                return;
            }
            Type type = value.GetType();
            if (value is string)
            {
                writer.WriteElementString("String", (string)value);
            }
            else if (type.IsPrimitive || type.IsEnum || value is Guid || value is decimal || value is DateTime)
            {
                writer.WriteStartElement("Value");
                writer.WriteAttributeString("type", type.AssemblyQualifiedName);
                writer.WriteString(value is DateTime ? ((DateTime)value).ToString("o") : Convert.ToString(value, CultureInfo.InvariantCulture));
                writer.WriteEndElement();
            }
            else if (value is IDictionary)
            {
                writer.WriteStartElement("Dictionary");
                writer.WriteAttributeString("type", type.AssemblyQualifiedName);
                foreach (DictionaryEntry entry in (IDictionary)value)
                {
                    writer.WriteStartElement("Entry");
                    WriteValue(writer, entry.Key);
                    WriteValue(writer, entry.Value);
                    writer.WriteEndElement();
                }
                writer.WriteEndElement();
            }
            else if (value is IList)
            {
                writer.WriteStartElement("List");
                writer.WriteAttributeString("type", type.AssemblyQualifiedName);
                foreach (object item in (IList)value)
                    WriteValue(writer, item);
                writer.WriteEndElement();
            }
            else if (XmlArchive.KeepsCopy(value))
            {
                writer.WriteStartElement("Copy");
                lock (XmlArchive.Copies)
                {
                    writer.WriteAttributeString("index", XmlArchive.Copies.Count.ToString(CultureInfo.InvariantCulture));
                    XmlArchive.Copies.Add((ICloneable)((ICloneable)value).Clone());
                }
                writer.WriteEndElement();
            }
            else
            {
                writer.WriteStartElement("Object");
                writer.WriteAttributeString("type", type.AssemblyQualifiedName);
                TypeGuidAttribute typeGuid = TypeGuidAttribute.FromType(type);
                if (typeGuid != null)
                    writer.WriteAttributeString("guid", typeGuid.Guid.ToString("B"));
                foreach (KeyValuePair<string, FieldInfo> field in XmlArchive.StoredFields(type))
                {
                    writer.WriteStartElement("Field");
                    writer.WriteAttributeString("name", field.Key);
                    WriteValue(writer, field.Value.GetValue(value));
                    writer.WriteEndElement();
                }
                foreach (KeyValuePair<string, PropertyInfo> property in XmlArchive.StoredProperties(type))
                {
                    writer.WriteStartElement("Field");
                    writer.WriteAttributeString("name", property.Key);
                    WriteValue(writer, property.Value.GetValue(value, null));
                    writer.WriteEndElement();
                }
                writer.WriteEndElement();
            }
        }
    }
}
