using System.Xml;
using PELTELOR.ElreVia.Utilities;

namespace PELTELOR.ELREVIA.PLCopenXMLCommon
{
    /// <summary>One piece of vendor data of an element: its name (a URI), how unknown data is handled and its content.</summary>
    public interface IData
    {
        string Name { get; }
        HandleUnknown HandleUnknown { get; }
        XmlDocument Content { get; }
    }

    /// <summary>The vendor data of an element (PLCopen "addData"): each under its name.</summary>
    public class AddData
    {
        private readonly LDictionary<string, XmlDocument> _data;
        private readonly LDictionary<string, string> _handleUnknown = new LDictionary<string, string>();

        public AddData(LDictionary<string, XmlDocument> data)
        {
            _data = data ?? new LDictionary<string, XmlDocument>();
        }

        /// <summary>The data of the name, or null.</summary>
        public XmlDocument this[string stName]
        {
            get
            {
                XmlDocument doc;
                return _data.TryGetValue(stName, out doc) ? doc : null;
            }
        }

        public void AddNewData(string stName, string stHandleUnknown, XmlDocument content)
        {
            _data[stName] = content;
            _handleUnknown[stName] = stHandleUnknown;
        }

        public void WriteXml(XmlWriter w)
        {
            if (_data.Count == 0)
                return;
            w.WriteStartElement("addData");
            foreach (var entry in _data)
            {
                w.WriteStartElement("data");
                w.WriteAttributeString("name", entry.Key);
                string stHandle;
                w.WriteAttributeString("handleUnknown", _handleUnknown.TryGetValue(entry.Key, out stHandle) ? stHandle.ToLowerInvariant() : "implementation");
                entry.Value?.DocumentElement?.WriteTo(w);
                w.WriteEndElement();
            }
            w.WriteEndElement();
        }
    }
}
