using System.Drawing;

namespace PELTELOR.ElreVia.UnitConversionObject
{
    /// <summary>
    /// Makes conversion types of one kind; the editor offers them in the order of their index.
    /// </summary>
    public interface IConversionTypeFactory
    {
        int Index { get; }
        string Name { get; }
        Icon SmallIcon { get; }
        IConversionType CreateConversionType();
    }
}
