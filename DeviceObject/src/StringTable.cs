namespace PELTELOR.ElreVia.DeviceObject
{
    /// <summary>
    /// The string table of a parameter set or device: the descriptions read here carry no
    /// translations, so a reference shows its default text; a device's table holds the texts of its
    /// description's Strings (namespace, id).
    /// </summary>
    internal class StringTable : IStringTable
    {
        private readonly System.Collections.Generic.Dictionary<string, string> _texts = new System.Collections.Generic.Dictionary<string, string>();

        internal void Add(string stNamespace, string stIdentifier, string stText)
        {
            _texts[stNamespace + ":" + stIdentifier] = stText;
        }

        public bool ResolveString(string stNamespace, string stIdentifier, string stDefault, out string stResult)
        {
            if (_texts.TryGetValue(stNamespace + ":" + stIdentifier, out stResult))
                return true;
            stResult = stDefault;
            return false;
        }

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
