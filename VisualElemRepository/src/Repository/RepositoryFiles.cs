/*
 * Supplies the file-system side of the element repository. It holds the names of the files in an
 * element folder and undoable actions that create folders and write format-info, description and
 * icon files. An installation runs each action through an UndoManager. The manager keeps completed
 * actions on a stack, so RestoreState can roll a failed installation back newest first, and Finish
 * drops them once all succeeded. VersionInfo reads back the "MAJOR.MINOR" text that
 * WriteFormatInfoFileAction writes, and LoadSaveHelper stores descriptions in the platform's XML
 * archive format.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using PELTELOR.ElreVia.Core.Objects;

namespace PELTELOR.ElreVia.RepositoryElementsResolver
{
    /// <summary>A folder of the element repository that elements are installed in.</summary>
    public class RepositorySource : VisualElemRepository.IRepositorySource
    {
        public RepositorySource(string stRootFolder)
        {
            RootFolder = stRootFolder;
        }

        public string RootFolder { get; }
    }
}

namespace PELTELOR.ElreVia.VisualElemRepository
{
    public interface IRepositoryProfile
    {
    }

    public class RepositoryProfile : IRepositoryProfile
    {
    }

    /// <summary>What a repository source holds: its elements and inputs.</summary>
    public class RepositoryContent
    {
        public RepositoryContent(IRepositorySource source, IVisualElementIdentification[] elements, IVisualElementInputInformation[] inputs)
        {
            Source = source;
            Elements = elements;
            Inputs = inputs;
        }

        public IRepositorySource Source { get; }

        public IVisualElementIdentification[] Elements { get; }

        public IVisualElementInputInformation[] Inputs { get; }
    }

    public abstract class FileSystemRepositorySourceWrapper
    {
        /// <summary>
        /// UTF-8 is used both for format-info files and for archived objects. VersionInfo must be
        /// given the same encoding to read them back.
        /// </summary>
        public static readonly Encoding ENCODING = Encoding.UTF8;
    }

    /// <summary>A repository source whose elements lie in folders: each with its description, icons and texts.</summary>
    public abstract class FileSystemRepositorySourceProfileWrapper : FileSystemRepositorySourceWrapper
    {
        /// <summary>The element's stored description (its VisualElementPersistentInfo).</summary>
        public const string ElementDescriptionFileName = "elementdescription";

        public const string SmallIconBase = "smallicon";

        public const string LargeIconBase = "largeicon";

        public const string PersistantTextsTable = "persistanttexts";

        protected static string IconFileName(int nIndex, bool bSmall)
        {
            // For example, index 2 with bSmall set gives "smallicon2.bmp", and index 0 for a large
            // icon gives "largeicon0.bmp".
            return string.Format("{0}{1}.bmp", bSmall ? SmallIconBase : LargeIconBase, nIndex);
        }

        protected abstract string ElementFolder(IVisualElementIdentification elem);

        protected abstract bool IsElementFolder(string stElementFolder);
    }

    /// <summary>A file-system change that an installation makes and takes back when it fails.</summary>
    internal interface IRepositoryAction
    {
        void Do();

        void Undo();
    }

    /// <summary>The actions of one installation: RestoreState takes them back, newest first; Finish forgets them.</summary>
    internal class UndoManager
    {
        private readonly Stack<IRepositoryAction> _done = new Stack<IRepositoryAction>();

        public void DoAction(IRepositoryAction action)
        {
            // The action is recorded only after Do returns. One that throws is never pushed, so
            // RestoreState does not call its Undo.
            action.Do();
            _done.Push(action);
        }

        public void RestoreState()
        {
            // Undoes newest first, so each Undo finds the state that its own Do left behind.
            while (_done.Count > 0)
                _done.Pop().Undo();
        }

        public void Finish()
        {
            // After Finish, the completed actions can no longer be rolled back.
            _done.Clear();
        }
    }

    internal class CreateFolderAction : IRepositoryAction
    {
        private readonly string _stFolder;

        public CreateFolderAction(string stFolder)
        {
            _stFolder = stFolder;
        }

        public void Do() => Directory.CreateDirectory(_stFolder);

        public void Undo()
        {
            // The folder is deleted recursively with all it contains. A folder that is already
            // gone is skipped.
            if (Directory.Exists(_stFolder))
                Directory.Delete(_stFolder, true);
        }
    }

    internal class CreateFileAction : IRepositoryAction
    {
        private readonly string _stFile;

        public CreateFileAction(string stFile)
        {
            _stFile = stFile;
        }

        /// <summary>
        /// Creates an empty file, truncating one that already exists.
        /// </summary>
        public void Do() => File.WriteAllBytes(_stFile, new byte[0]);

        public void Undo() => File.Delete(_stFile);
    }

    /// <summary>Writes a file; Undo puts back what it held before, or removes it.</summary>
    internal abstract class WriteFileAction : IRepositoryAction
    {
        private readonly string _stFile;
        private byte[] _previous;

        protected WriteFileAction(string stFile)
        {
            _stFile = stFile;
        }

        public void Do()
        {
            // The earlier content is captured at Do time for Undo. A file that didn't exist is
            // remembered as null, and Undo deletes it.
            _previous = File.Exists(_stFile) ? File.ReadAllBytes(_stFile) : null;
            // FileMode.Create truncates an existing file before Write fills it.
            using (FileStream fs = new FileStream(_stFile, FileMode.Create))
                Write(fs);
        }

        public void Undo()
        {
            if (_previous != null)
                File.WriteAllBytes(_stFile, _previous);
            else
                File.Delete(_stFile);
        }

        protected abstract void Write(Stream stream);
    }

    /// <summary>The format version of a folder of the repository: "MAJOR.MINOR".</summary>
    internal class WriteFormatInfoFileAction : WriteFileAction
    {
        private readonly int _nMajor;
        private readonly int _nMinor;

        public WriteFormatInfoFileAction(string stFile, int nMajor, int nMinor) : base(stFile)
        {
            _nMajor = nMajor;
            _nMinor = nMinor;
        }

        protected override void Write(Stream stream)
        {
            // Major 3 and minor 1 give the UTF-8 bytes of "3.1", which VersionInfo parses back
            // into the same numbers.
            byte[] bytes = FileSystemRepositorySourceWrapper.ENCODING.GetBytes(_nMajor + "." + _nMinor);
            stream.Write(bytes, 0, bytes.Length);
        }
    }

    /// <summary>Writes an element's description into its folder and its first icons where it has them.</summary>
    internal class WriteElementFolderAction : IRepositoryAction
    {
        private readonly List<IRepositoryAction> _writes = new List<IRepositoryAction>();

        public WriteElementFolderAction(string stRootFolder, IVisualElementIdentification element, UndoManager undoMan)
        {
            // An identification of any other class throws InvalidCastException here.
            VisualElementIdentification ident = (VisualElementIdentification)element;
            string stFolder = Htlm5ControlsFileSystemRepositorySourceWrapper.GetElementFolder(element);
            _writes.Add(new WriteObjectAction(Path.Combine(stFolder, FileSystemRepositorySourceProfileWrapper.ElementDescriptionFileName), ident.ForPersistency));
            // Only the first icon of each size is written. A null or empty array writes no icon
            // file.
            if (ident.SmallIcons != null && ident.SmallIcons.Length > 0)
                _writes.Add(new WriteIconAction(Path.Combine(stFolder, Htlm5ControlsFileSystemRepositorySourceWrapper.SmallIconBmp), ident.SmallIcons[0]));
            if (ident.LargeIcons != null && ident.LargeIcons.Length > 0)
                _writes.Add(new WriteIconAction(Path.Combine(stFolder, Htlm5ControlsFileSystemRepositorySourceWrapper.LargeIconBmp), ident.LargeIcons[0]));
        }

        /// <summary>
        /// Runs the writes in order: the description first, then the small icon, then the large
        /// icon.
        /// </summary>
        public void Do() => _writes.ForEach(w => w.Do());

        public void Undo() => _writes.ForEach(w => w.Undo());

        private class WriteObjectAction : WriteFileAction
        {
            private readonly object _obj;

            public WriteObjectAction(string stFile, object obj) : base(stFile)
            {
                _obj = obj;
            }

            protected override void Write(Stream stream) => LoadSaveHelper.SaveObject(_obj, stream);
        }

        private class WriteIconAction : WriteFileAction
        {
            private readonly System.Drawing.Icon _icon;

            public WriteIconAction(string stFile, System.Drawing.Icon icon) : base(stFile)
            {
                _icon = icon;
            }

            protected override void Write(Stream stream)
            {
                // The icon is converted to a temporary bitmap and saved as BMP; the bitmap is
                // disposed after saving.
                using (System.Drawing.Bitmap bmp = _icon.ToBitmap())
                    bmp.Save(stream, System.Drawing.Imaging.ImageFormat.Bmp);
            }
        }
    }

    /// <summary>A folder's format version, read from its format-info file; a missing or unreadable file throws.</summary>
    internal class VersionInfo
    {
        public VersionInfo(string stFile, Encoding encoding)
        {
            // Surrounding whitespace is trimmed first, so "3.1" gives Major 3 and Minor 1. Text
            // without a dot throws IndexOutOfRangeException, and text that isn't a number throws
            // FormatException.
            string[] parts = File.ReadAllText(stFile, encoding).Trim().Split('.');
            Major = int.Parse(parts[0]);
            Minor = int.Parse(parts[1]);
        }

        public int Major { get; }

        public int Minor { get; }
    }

    /// <summary>Stores objects of the repository in the platform's archive format.</summary>
    internal static class LoadSaveHelper
    {
        public static void SaveObject(object obj, Stream stream)
        {
            XmlArchiveWriter writer = new XmlArchiveWriter();
            writer.Initialize(stream, FileSystemRepositorySourceWrapper.ENCODING);
            // Writes with the same UTF-8 encoding that the format-info files use.
            writer.Save(obj);
        }

        public static object LoadObject(Stream stream)
        {
            XmlArchiveReader reader = new XmlArchiveReader();
            reader.Initialize(stream);
            // Returns the loaded object untyped, so callers cast it to the type they expect.
            return reader.Load();
        }
    }
}
