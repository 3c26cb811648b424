namespace PELTELOR.ElreVia.MethodObject
{
    /// <summary>A method of a POU: a code object below a function block or program.</summary>
    public interface IPOUMethodObject
    {
    }
}
