/*
 * Wraps a Visual SourceSafe database opened through the SourceSafeTypeLib automation library.
 * Paths given relative to a configured base project are mapped both onto SourceSafe paths and onto
 * local working-folder paths. The constructor opens the database and binds the base project to the
 * working folder, and every later call relies on that. Folder and file creation look up the parent
 * project and, when asked, first create missing ancestor projects one level at a time. Lookups
 * that are allowed to fail go through SafeGetItem, which turns any error into null.
 */
namespace PELTELOR.ElreVia.RepTool
{
    using System;
    using System.Diagnostics;
    using System.IO;
    using System.Text;
    using SourceSafeTypeLib;

    public class SourceSafeConnection
    {
        private VSSDatabaseClass m_ssdb;
        private SourceSafeOptions m_sso;

        /// <summary>
        /// An exception from Open or from the base-path lookup leaves the constructor, so no
        /// instance exists without an open database.
        /// </summary>
        public SourceSafeConnection(SourceSafeOptions sso)
        {
            if (sso == null)
            {
                throw new ArgumentNullException("sso");
            }
            m_sso = sso;
            m_ssdb = new VSSDatabaseClass();
            m_ssdb.Open(m_sso.IniFile,
                m_sso.User, m_sso.Password);
            // Must come after Open, because it looks up the base project in the opened database.
            SetWorkingFolder();
        }

        public void CreateNewFolder(string stRelativePath, bool bRecursiveUpwards)
        {
            // With bRecursiveUpwards false, a missing parent project yields null and the exception
            // below; with true, the missing projects are created first.
            IVSSItem parent = AssureParentItem(bRecursiveUpwards, stRelativePath);
            if (parent == null)
            {
                throw new InvalidOperationException(
                    string.Format("Directory {0} not existing",
                    GetSourceSafeDirectory(stRelativePath)));
            }
            string sItem = GetSourceSafeItem(stRelativePath);

            parent.NewSubproject(sItem, "");
        }

        public bool Exists(string stRelativePath)
        {
            // Any lookup error counts as absence, not only a missing item.
            return SafeGetItem(GetSourceSafePath(stRelativePath)) != null;
        }

        public void ShareAndBranch(string stExistingRelativePath, string stNewRelativePath, string stComment)
        {
            string stExistingPath = GetSourceSafePath(stExistingRelativePath);
            string stNewPath = GetSourceSafePath(stNewRelativePath);
            string stNewParent = GetSourceSafeDirectory(stNewPath);
            VSSItem source = m_ssdb.get_VSSItem(stExistingPath, false);
            VSSItem dest = m_ssdb.get_VSSItem(stNewParent, false);
            // The existing item is shared into the new path's parent project, and the item then
            // found at the new path is branched so it gets its own history.
            dest.Share(source, stComment, 0);
            IVSSItem item = m_ssdb.get_VSSItem(stNewPath, false);
            item.Branch(stComment, 0);
        }

        public void CreateNewFile(string stRelativePath, string stComment, bool bRecursiveUpwards)
        {
            IVSSItem parent = AssureParentItem(bRecursiveUpwards, stRelativePath);
            if (parent == null)
            {
                throw new InvalidOperationException(
                    string.Format("Directory {0} not existing",
                    GetSourceSafeDirectory(stRelativePath)));
            }
            // The file is added from the working folder, so it must already exist there at the
            // same relative path.
            string stLocalPath = GetLocalPath(stRelativePath);
            parent.Add(stLocalPath, stComment, 0);
        }

        public void Rename(string stSource, string stDest)
        {
            string dirSource = GetSourceSafeDirectory(GetSourceSafePath(stSource));
            string dirDest = GetSourceSafeDirectory(GetSourceSafePath(stDest));
            // Only renames inside one directory are accepted, compared case-insensitively; any
            // other directory pair throws.
            if (0 != string.Compare(dirDest, dirSource, StringComparison.OrdinalIgnoreCase))
            {
                throw new NotSupportedException("A move operation is not yet implemented");
            }
            IVSSItem item = m_ssdb.get_VSSItem(GetSourceSafePath(stSource), false);
            item.Name = GetSourceSafeItem(stDest);
        }

        public void GetLatestVersion(string stRelativePath)
        {
            IVSSItem item = m_ssdb.get_VSSItem(GetSourceSafePath(stRelativePath), false);
            string stLocalCopy = string.Empty;
            // stLocalCopy is passed by reference and is not read afterwards.
            item.Get(ref stLocalCopy, 0);
        }

        public void Checkout(string stRelativePath)
        {
            try
            {
                IVSSItem item = m_ssdb.get_VSSItem(GetSourceSafePath(stRelativePath), false);
                item.Checkout(null, null, 0x100000C8);
            }
            catch (Exception ex)
            {
                // Any failure is rethrown with the relative path in the message and the original
                // kept as the inner exception.
                throw new Exception(
                    string.Format("The item \"{0}\" could not be checked out, reason: {1}",
                    stRelativePath, ex.Message), ex);
            }
        }

        public void Checkin(string stRelativePath, string stComment)
        {
            try
            {
                IVSSItem item = m_ssdb.get_VSSItem(GetSourceSafePath(stRelativePath), false);
                item.Checkin(stComment, null, 0x100000C8);
            }
            catch (Exception ex)
            {
                throw new Exception(
                    string.Format("The item \"{0}\" could not be checked in, reason: {1}",
                    stRelativePath, ex.Message), ex);
            }
        }

        private IVSSItem AssureParentItem(bool bRecursiveUpwards, string stRelativePath)
        {
            // Despite its name this holds the item's own full path; its directory, the parent,
            // comes next.
            string parentPath = GetSourceSafePath(stRelativePath);
            string parentDir = GetSourceSafeDirectory(parentPath);
            IVSSItem parent = SafeGetItem(parentDir);
            if (bRecursiveUpwards && parent == null)
            {
                parent = CreateDirectoryRecursively(stRelativePath);
            }
            return parent;
        }

        private void SetWorkingFolder()
        {
            IVSSItem tool = m_ssdb.get_VSSItem(m_sso.BasePath, false);
            tool.LocalSpec = m_sso.WorkingFolder;
        }

        private IVSSItem CreateDirectoryRecursively(string stRelativePath)
        {
            // Example: "a/b/c.txt" splits into a, b, c.txt; the last segment is the item itself
            // and is skipped by the loop bound.
            string[] arSegments = stRelativePath.Split(new char[] { '/', '\\' });
            for (int i = 0; i < arSegments.Length - 1; i++)
            {
                StringBuilder checkingPath = new StringBuilder();
                StringBuilder sbParent = new StringBuilder();
                // For i = 1 this builds checkingPath "a/b" and sbParent "a"; for i = 0 sbParent
                // stays empty, so its path is the base project itself.
                for (int j = 0; j <= i; j++)
                {
                    checkingPath.Append(arSegments[j]);
                    if (j < i)
                    {
                        checkingPath.Append('/');
                        sbParent.Append(arSegments[j]);
                        if (j < i - 1)
                        {
                            sbParent.Append('/');
                        }
                    }
                }
                string sCheckingPath = GetSourceSafePath(checkingPath.ToString());
                IVSSItem checkingItem = SafeGetItem(sCheckingPath);
                if (checkingItem == null)
                {
                    string stParentPath = GetSourceSafePath(sbParent.ToString());
                    // The parent exists here, either found earlier or created in the previous
                    // iteration, since levels are handled from the top down.
                    IVSSItem parent = m_ssdb.get_VSSItem(stParentPath, false);
                    Debug.Assert(
                        parent != null);
                    parent.NewSubproject(arSegments[i], "");
                }
            }
            return m_ssdb.get_VSSItem(
                GetSourceSafeDirectory(
                GetSourceSafePath(stRelativePath)),
                false);
        }

        private string GetSourceSafePath(string stRelativePath)
        {
            // An empty relative path yields BasePath itself, which the first loop iteration above
            // relies on.
            return Path.Combine(m_sso.BasePath, stRelativePath);
        }

        private string GetLocalPath(string stRelativePath)
        {
            return Path.Combine(m_sso.WorkingFolder, stRelativePath);
        }

        private string GetSourceSafeItem(string stRelativePath)
        {
            // Backslash wins whenever present, so in "a/b\c/d" the result is "c/d".
            int pos = stRelativePath.LastIndexOf('\\');
            if (pos == -1)
            {
                pos = stRelativePath.LastIndexOf('/');
            }
            return stRelativePath.Substring(pos + 1);
        }

        private string GetSourceSafeDirectory(string stPath)
        {
            int pos = stPath.LastIndexOfAny(new char[] { '\\', '/' });
            // A path without any separator gives -1 here, and Substring then throws.
            return stPath.Substring(0, pos);
        }

        private IVSSItem SafeGetItem(string stPath)
        {
            try
            {
                // Every exception is swallowed, so connection errors also look like a missing
                // item.
                return m_ssdb.get_VSSItem(stPath, false);
            }
            catch
            {
                return null;
            }
        }

    }
}
