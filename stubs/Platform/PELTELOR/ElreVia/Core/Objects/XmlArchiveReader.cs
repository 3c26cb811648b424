// Stand-in for the IDE platform: reads an object graph from an XML archive (format in XmlArchive.cs).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml;
using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.Core.Objects
{
    [TypeGuid("{786C81E3-E4AF-43b8-A8E3-C458229C1E85}")]
    public class XmlArchiveReader : IArchiveReader
    {
        private Stream _stream;

        public bool ThrowIfTypeIsMissing { get; set; } = true;

        public void Initialize(Stream stream)
        {
            _stream = stream ?? throw new ArgumentNullException(nameof(stream));
        }

        public object Load()
        {
            if (_stream == null)
                throw new InvalidOperationException("The archive reader is not initialized.");
            XmlDocument doc = new XmlDocument();
            doc.Load(_stream);
            if (doc.DocumentElement == null || doc.DocumentElement.Name != "Archive")
                throw new FormatException("The stream holds no archive.");
            XmlElement root = doc.DocumentElement.ChildNodes.OfType<XmlElement>().FirstOrDefault();
            return root == null ? null : ReadValue(root);
        }

        private Type GetType(XmlElement e)
        {
            Type type = null;
            string stGuid = e.GetAttribute("guid");
            if (stGuid.Length > 0)
                type = ComponentManager.Singleton?.GetType(new Guid(stGuid));
            type = type ?? XmlArchive.FindType(e.GetAttribute("type"));
            if (type == null && ThrowIfTypeIsMissing)
                throw new TypeLoadException("The archive names a type that is not loaded: " + e.GetAttribute("type"));
            return type;
        }

        private object ReadValue(XmlElement e)
        {
            List<XmlElement> children = e.ChildNodes.OfType<XmlElement>().ToList();
            switch (e.Name)
            {
                case "Null":
                    return null;
                case "String":
                    return e.InnerText;
                case "Value":
                {
                    Type type = GetType(e);
                    if (type == null)
                        return null;
                    if (type.IsEnum)
                        return Enum.Parse(type, e.InnerText);
                    if (type == typeof(Guid))
                        return new Guid(e.InnerText);
                    if (type == typeof(DateTime))
                        return DateTime.Parse(e.InnerText, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind);
                    return Convert.ChangeType(e.InnerText, type, CultureInfo.InvariantCulture);
                }
                case "List":
                {
                    Type type = GetType(e);
                    if (type == null)
                        return null;
                    List<object> items = children.Select(ReadValue).ToList();
                    if (type.IsArray)
                    {
                        Array array = Array.CreateInstance(type.GetElementType(), items.Count);
                        for (int i = 0; i < items.Count; i++)
                            array.SetValue(items[i], i);
                        return array;
                    }
                    IList list = (IList)Activator.CreateInstance(type, true);
                    foreach (object item in items)
                        list.Add(item);
                    return list;
                }
                case "Dictionary":
                {
                    Type type = GetType(e);
                    if (type == null)
                        return null;
                    IDictionary dictionary = (IDictionary)Activator.CreateInstance(type, true);
                    foreach (XmlElement entry in children)
                    {
                        XmlElement[] pair = entry.ChildNodes.OfType<XmlElement>().ToArray();
                        object key = ReadValue(pair[0]);
                        if (key != null)
                            dictionary[key] = ReadValue(pair[1]);
                    }
                    return dictionary;
                }
                case "Object":
                {
                    Type type = GetType(e);
                    if (type == null)
                        return null;
                    object obj = Activator.CreateInstance(type, true);
                    Dictionary<string, FieldInfo> fields = XmlArchive.StoredFields(type).GroupBy(f => f.Key).ToDictionary(g => g.Key, g => g.First().Value);
                    Dictionary<string, PropertyInfo> properties = XmlArchive.StoredProperties(type).GroupBy(p => p.Key).ToDictionary(g => g.Key, g => g.First().Value);
                    foreach (XmlElement field in children)
                    {
                        FieldInfo info;
                        PropertyInfo property;
                        XmlElement value = field.ChildNodes.OfType<XmlElement>().FirstOrDefault();
                        if (fields.TryGetValue(field.GetAttribute("name"), out info) && value != null)
                            info.SetValue(obj, ReadValue(value));
                        else if (properties.TryGetValue(field.GetAttribute("name"), out property) && value != null)
                            property.SetValue(obj, ReadValue(value), null);
                    }
                    (obj as GenericObject2)?.AfterDeserialize();
                    return obj;
                }
                case "Copy":
                    lock (XmlArchive.Copies)
                        return XmlArchive.Copies[int.Parse(e.GetAttribute("index"), CultureInfo.InvariantCulture)].Clone();
                default:
                    throw new FormatException("Unknown archive element <" + e.Name + ">.");
            }
        }
    }
}
