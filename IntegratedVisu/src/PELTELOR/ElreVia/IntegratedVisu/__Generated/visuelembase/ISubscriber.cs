namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
    /// <summary>
    /// Named in the base lists of the table, list, combo box, text editor, frame and alarm elements
    /// and as the type of a field that the program sets to null. No caller reads a
    /// member through it.
    /// </summary>
    public interface ISubscriber
    {
    }
}
