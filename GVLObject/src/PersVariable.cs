using System.Collections.Generic;

namespace PELTELOR.ElreVia.GVLObject
{
    /// <summary>
    /// A variable of a persistent list as its stored order keeps it: its declaration as text, and its
    /// size and type CRC, by which a changed layout is seen.
    /// </summary>
    public class PersVariable
    {
        public string SourcePosition = string.Empty;
        public string[] Attributes = new string[0];
        public List<string> AttributesValue = new List<string>();
        public string Initial = string.Empty;
        public string Name = string.Empty;
        public string Type = string.Empty;
        public string Address = string.Empty;
        public string Comment;
        public string TypeUserdef = string.Empty;
        public int TypeSize;
        public uint TypeCRC;

        public override string ToString() => Name + " : " + Type;
    }
}
