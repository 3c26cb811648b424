namespace PELTELOR.ElreVia.RepTool
{
    /// <summary>
    /// Where a release goes: the repository and its credentials, and the folders of the checked-out
    /// working copy (the delivery branch, the tags and the trunk).
    /// </summary>
    class SubversionOptions
    {
        internal SubversionOptions(string stRepository, string stUser, string stPassword, string stWorkingCopy, string stTags, string stTrunk)
        {
            Repository = stRepository;
            User = stUser;
            Password = stPassword;
            WorkingCopy = stWorkingCopy;
            Tags = stTags;
            Trunk = stTrunk;
        }

        internal string Repository { get; }
        internal string User { get; }
        internal string Password { get; }
        internal string WorkingCopy { get; }
        internal string Tags { get; }
        internal string Trunk { get; }
    }
}
