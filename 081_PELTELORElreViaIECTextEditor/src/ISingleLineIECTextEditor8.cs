namespace PELTELOR.ElreVia.IECTextEditor
{
    /// <summary>
    /// The one-line IEC text editor, version 8.
    /// </summary>
    public interface ISingleLineIECTextEditor8 : ISingleLineIECTextEditor
    {
    }
}
