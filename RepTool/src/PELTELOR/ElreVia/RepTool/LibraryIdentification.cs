namespace PELTELOR.ElreVia.RepTool
{
    /// <summary>A library as its project information names it, with the name of its file.</summary>
    class LibraryIdentification
    {
        internal LibraryIdentification(string stTitle, string stCompany, string stVersion, string stLibraryName)
        {
            Title = stTitle;
            Company = stCompany;
            Version = stVersion;
            LibraryName = stLibraryName;
        }

        internal string Title { get; }
        internal string Company { get; }
        internal string Version { get; }
        internal string LibraryName { get; }
    }
}
