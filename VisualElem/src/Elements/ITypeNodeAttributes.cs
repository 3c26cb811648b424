namespace PELTELOR.ElreVia.VisualElem
{
    /// <summary>The attributes that an element's description gives a node, with their values.</summary>
    public interface ITypeNodeAttributes
    {
        bool HasAttribute(string stName);

        /// <summary>The attribute's value; null where the node lacks it.</summary>
        string GetAttributeValue(string stName);
    }

    /// <summary>The attributes of a node whose description gives none (no description names node attributes yet).</summary>
    public class TypeNodeAttributes : ITypeNodeAttributes
    {
        public static readonly TypeNodeAttributes Empty = new TypeNodeAttributes();

        public bool HasAttribute(string stName) => false;

        public string GetAttributeValue(string stName) => null;
    }
}
