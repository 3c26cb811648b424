namespace PELTELOR.ElreVia.ConvertedIECCode
{
    /// <summary>A converted structure or block that copies itself with all its members.</summary>
    public interface IDeepCopy
    {
        object __getDeepCopy(IGlobalContext globalContext);
    }
}
