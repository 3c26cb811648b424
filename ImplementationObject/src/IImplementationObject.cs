namespace PELTELOR.ElreVia.ImplementationObject
{
    /// <summary>The implementation (body) of a POU in one of the IEC languages.</summary>
    public interface IImplementationObject
    {
    }
}
