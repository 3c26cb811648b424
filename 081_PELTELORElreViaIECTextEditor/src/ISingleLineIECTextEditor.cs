namespace PELTELOR.ElreVia.IECTextEditor
{
    /// <summary>
    /// A one-line IEC text editor that other editors embed to edit an expression or a variable.
    /// </summary>
    public interface ISingleLineIECTextEditor
    {
    }
}
