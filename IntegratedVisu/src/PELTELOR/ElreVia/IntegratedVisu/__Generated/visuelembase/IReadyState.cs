namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
    /// <summary>
    /// An interface of the dialog elements (DateTimeElement6 and ComboBoxInteger name it as a base; the converted program
    /// holds one). No caller reads a member through it.
    /// </summary>
    public interface IReadyState
    {
    }
}
