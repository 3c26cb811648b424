namespace PELTELOR.ElreVia.ConvertedIECCode.Compatibility
{
    /// <summary>How a parameter of a converted POU was declared in IEC.</summary>
    public enum POUVariableKind
    {
        Input,
        Output,
        InOut
    }
}
