namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtexteditor
{
    /// <summary>
    /// A type that the text editor record Ldu names (a parameter of Initialize, and the field kxo, kept and copied).
    /// None is created, no member is read, and nothing but null is assigned.
    /// </summary>
    public interface Kqv
    {
    }
}
