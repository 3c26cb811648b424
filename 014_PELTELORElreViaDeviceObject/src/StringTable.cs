namespace PELTELOR.ElreVia.DeviceObject
{
    /// <summary>
    /// The string table of a parameter set: the descriptions read here carry no translations, so a
    /// reference shows its default text.
    /// </summary>
    internal class StringTable : IStringTable
    {
        public IStringRef CreateStringRef(string stNamespace, string stIdentifier, string stDefault)
        {
            return new StringRef(stDefault);
        }
    }

    /// <summary>A text of the string table.</summary>
    internal class StringRef : IStringRef
    {
        internal StringRef(string stText)
        {
            Text = stText ?? string.Empty;
        }

        internal string Text { get; }

        internal static string TextOf(IStringRef stringRef)
        {
            return (stringRef as StringRef)?.Text ?? string.Empty;
        }
    }
}
