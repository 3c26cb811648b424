namespace PELTELOR.ELREVIA.PLCopenXMLCommon
{
    /// <summary>The edge that a contact, variable or pin reacts to (PLCopen "edge").</summary>
    public enum EdgeModifier
    {
        None,
        Rising,
        Falling
    }

    /// <summary>What a coil, variable or pin keeps (PLCopen "storage").</summary>
    public enum StorageModifier
    {
        None,
        Set,
        Reset
    }

    /// <summary>What an importer does with additional data it does not know.</summary>
    public enum HandleUnknown
    {
        Preserve,
        Discard,
        Implementation
    }
}
