// Stand-in for the version-control database's type library: the database, kept in the folder of its
// ini file. "$/a/b" is the folder or file "data/a/b" below it; a checked-out file has a mark
// "data/a/b.checkout" holding the user; the local folders set on items are kept while it is open.
using System;
using System.Collections.Generic;
using System.IO;

namespace SourceSafeTypeLib
{
    public class VSSDatabaseClass
    {
        internal string Root { get; private set; }
        internal string User { get; private set; }
        internal readonly Dictionary<string, string> LocalSpecs = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        public void Open(string stIniFile, string stUser, string stPassword)
        {
            if (!File.Exists(stIniFile))
                throw new FileNotFoundException("The database's ini file does not exist.", stIniFile);
            if (string.IsNullOrEmpty(stUser))
                throw new ArgumentException("The database needs a user name.");
            Root = Path.Combine(Path.GetDirectoryName(Path.GetFullPath(stIniFile)), "data");
            Directory.CreateDirectory(Root);
            User = stUser;
        }

        public VSSItem get_VSSItem(string stSpec, bool bDeleted)
        {
            if (Root == null)
                throw new InvalidOperationException("The database is not open.");
            string stPath = Normalize(stSpec);
            if (!Directory.Exists(ToFile(stPath)) && !File.Exists(ToFile(stPath)))
                throw new FileNotFoundException("The database has no item " + stSpec + ".");
            return new DatabaseItem(this, stPath);
        }

        /// <summary>"$/a\b/" becomes "a/b"; "$" or "$/" the root "".</summary>
        internal static string Normalize(string stSpec)
        {
            string stPath = stSpec.Replace('\\', '/').Trim();
            if (stPath.StartsWith("$"))
                stPath = stPath.Substring(1);
            return string.Join("/", stPath.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries));
        }

        internal string ToFile(string stPath)
        {
            return stPath.Length == 0 ? Root : Path.Combine(Root, stPath.Replace('/', Path.DirectorySeparatorChar));
        }
    }
}
