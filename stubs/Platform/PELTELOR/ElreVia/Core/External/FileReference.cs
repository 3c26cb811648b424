// Stand-in for the IDE platform: a reference to an external file: it watches the file and tells when it is written.
using System;
using System.IO;
namespace PELTELOR.ElreVia.Core.External
{
    public class FileReference : IFileReference
    {
        private readonly string _stPath;
        private FileSystemWatcher _watcher;

        public FileReference(string stPath)
        {
            _stPath = Path.GetFullPath(stPath);
            if (!File.Exists(_stPath))
                throw new FileNotFoundException("The file '" + _stPath + "' does not exist.", _stPath);
            _watcher = new FileSystemWatcher(Path.GetDirectoryName(_stPath), Path.GetFileName(_stPath));
            _watcher.Changed += (s, e) => DataChanged?.Invoke(this, new FileReferenceEventArgs(this));
            _watcher.EnableRaisingEvents = true;
        }

        public string GetAbsolutePath(bool bRelativeToProject) => _stPath;

        public DateTime LastModification => File.GetLastWriteTime(_stPath);

        public event EventHandler<FileReferenceEventArgs> DataChanged;

        public void Release(Guid ownerGuid)
        {
            _watcher?.Dispose();
            _watcher = null;
        }
    }
}
