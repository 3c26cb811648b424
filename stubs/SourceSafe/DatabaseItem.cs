// Stand-in for the version-control database's type library: an item of the folder database.
using System;
using System.IO;

namespace SourceSafeTypeLib
{
    internal class DatabaseItem : VSSItem
    {
        private readonly VSSDatabaseClass _db;
        private string _stPath;

        internal DatabaseItem(VSSDatabaseClass db, string stPath)
        {
            _db = db;
            _stPath = stPath;
        }

        private string File => _db.ToFile(_stPath);
        private bool IsProject => Directory.Exists(File);
        private string CheckoutMark => File + ".checkout";

        public string Name
        {
            get { return _stPath.Substring(_stPath.LastIndexOf('/') + 1); }
            set
            {
                int nSlash = _stPath.LastIndexOf('/');
                string stNewPath = (nSlash < 0 ? "" : _stPath.Substring(0, nSlash + 1)) + value;
                if (IsProject)
                    Directory.Move(File, _db.ToFile(stNewPath));
                else
                    System.IO.File.Move(File, _db.ToFile(stNewPath));
                _stPath = stNewPath;
            }
        }

        /// <summary>The folder set on this item, or the one of the nearest project above it with the rest of the path.</summary>
        public string LocalSpec
        {
            get
            {
                string stPath = _stPath, stRest = "";
                while (true)
                {
                    string stSpec;
                    if (_db.LocalSpecs.TryGetValue(stPath, out stSpec))
                        return stRest.Length == 0 ? stSpec : Path.Combine(stSpec, stRest.Replace('/', Path.DirectorySeparatorChar));
                    if (stPath.Length == 0)
                        return null;
                    int nSlash = stPath.LastIndexOf('/');
                    stRest = stPath.Substring(nSlash + 1) + (stRest.Length == 0 ? "" : "/" + stRest);
                    stPath = nSlash < 0 ? "" : stPath.Substring(0, nSlash);
                }
            }
            set { _db.LocalSpecs[_stPath] = value; }
        }

        private string Child(string stName)
        {
            return _stPath.Length == 0 ? stName : _stPath + "/" + stName;
        }

        private void RequireProject()
        {
            if (!IsProject)
                throw new InvalidOperationException(_stPath + " is a file, not a project.");
        }

        /// <summary>
        /// stComment is not stored in this stub, unlike SourceSafe, which records it with the new
        /// project in its history.
        /// </summary>
        public VSSItem NewSubproject(string stName, string stComment)
        {
            RequireProject();
            if (Directory.Exists(_db.ToFile(Child(stName))) || System.IO.File.Exists(_db.ToFile(Child(stName))))
                throw new InvalidOperationException("$/" + Child(stName) + " exists already.");
            Directory.CreateDirectory(_db.ToFile(Child(stName)));
            return new DatabaseItem(_db, Child(stName));
        }

        /// <summary>
        /// The stub ignores stComment and iFlags, while SourceSafe keeps the comment of an add in
        /// the item's history.
        /// </summary>
        public VSSItem Add(string stLocal, string stComment, int iFlags)
        {
            RequireProject();
            string stChild = Child(Path.GetFileName(stLocal));
            if (System.IO.File.Exists(_db.ToFile(stChild)))
                throw new InvalidOperationException("$/" + stChild + " exists already.");
            System.IO.File.Copy(stLocal, _db.ToFile(stChild));
            return new DatabaseItem(_db, stChild);
        }

        /// <summary>Places a copy of the file in this project; the stand-in keeps no link between shares.</summary>
        public void Share(VSSItem pIItem, string stComment, int iFlags)
        {
            RequireProject();
            DatabaseItem source = (DatabaseItem)pIItem;
            if (source.IsProject)
                throw new InvalidOperationException("Only files are shared.");
            System.IO.File.Copy(source.File, _db.ToFile(Child(source.Name)));
        }

        /// <summary>Shares are copies here already, so a branch only checks that the item is a file.</summary>
        public void Branch(string stComment, int iFlags)
        {
            if (IsProject)
                throw new InvalidOperationException("Only files are branched.");
        }

        public void Get(ref string stLocal, int iFlags)
        {
            string stTarget = LocalTarget(stLocal);
            if (IsProject)
            {
                CopyFolder(File, stTarget);
            }
            else
            {
                Directory.CreateDirectory(Path.GetDirectoryName(stTarget));
                System.IO.File.Copy(File, stTarget, true);
            }
            stLocal = stTarget;
        }

        public void Checkout(string stComment, string stLocal, int iFlags)
        {
            if (IsProject)
                throw new InvalidOperationException("Only files are checked out.");
            if (System.IO.File.Exists(CheckoutMark))
                throw new InvalidOperationException("The file is checked out by " + System.IO.File.ReadAllText(CheckoutMark) + ".");
            string stTarget = LocalTarget(stLocal);
            Directory.CreateDirectory(Path.GetDirectoryName(stTarget));
            System.IO.File.Copy(File, stTarget, true);
            System.IO.File.WriteAllText(CheckoutMark, _db.User);
        }

        /// <summary>
        /// The database file is simply overwritten and stComment dropped, while SourceSafe keeps
        /// each checked-in version with its comment, so older versions can still be fetched.
        /// </summary>
        public void Checkin(string stComment, string stLocal, int iFlags)
        {
            if (!System.IO.File.Exists(CheckoutMark) || System.IO.File.ReadAllText(CheckoutMark) != _db.User)
                throw new InvalidOperationException("The file is not checked out to " + _db.User + ".");
            System.IO.File.Copy(LocalTarget(stLocal), File, true);
            System.IO.File.Delete(CheckoutMark);
        }

        private string LocalTarget(string stLocal)
        {
            if (!string.IsNullOrEmpty(stLocal))
                return stLocal;
            string stSpec = LocalSpec;
            if (stSpec == null)
                throw new InvalidOperationException("No working folder is set for $/" + _stPath + ".");
            return stSpec;
        }

        private static void CopyFolder(string stSource, string stTarget)
        {
            Directory.CreateDirectory(stTarget);
            foreach (string stFile in Directory.GetFiles(stSource))
            {
                if (!stFile.EndsWith(".checkout"))
                    System.IO.File.Copy(stFile, Path.Combine(stTarget, Path.GetFileName(stFile)), true);
            }
            foreach (string stDir in Directory.GetDirectories(stSource))
                CopyFolder(stDir, Path.Combine(stTarget, Path.GetFileName(stDir)));
        }
    }
}
