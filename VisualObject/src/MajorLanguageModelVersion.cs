namespace PELTELOR.ElreVia.VisualObject
{
    /// <summary>The major version of the generated visualisation FB interface.</summary>
    public enum MajorLanguageModelVersion
    {
        Version_0,
        Version_1
    }
}
