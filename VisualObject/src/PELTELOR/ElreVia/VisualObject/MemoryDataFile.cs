/*
 * Pairs a file name with a stream of that file's content. The byte-array constructor wraps
 * non-empty data in a ChunkedMemoryStream and leaves Stream null for null or empty data. The
 * stream constructor stores the given stream as is and asserts in debug builds that neither
 * argument is null.
 */
using System.IO;
using System.Windows.Forms;
using System.Diagnostics;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Event;
using PELTELOR.ElreVia.Core.Messages;
using PELTELOR.ElreVia.Core.ProjectHandling;
using PELTELOR.ElreVia.Core.Properties;
using PELTELOR.ElreVia.EditorControl;
using PELTELOR.ElreVia.ExternalFileObject;
using PELTELOR.ElreVia.ImagePoolObject;
using PELTELOR.ElreVia.LanguageModelUtilitiesPlugin;
using PELTELOR.ElreVia.ObjectManager;
using PELTELOR.ElreVia.Utilities;
using PELTELOR.ElreVia.VisualElemRepository;
using File = System.IO.File;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.Core.Export;

namespace PELTELOR.ElreVia.VisualObject
{
    class MemoryDataFile
    {
        private string _stFileName = string.Empty;
        private Stream _stream;

        /// <summary>
        /// CollectExtensions passes file content here, so an empty file gives a MemoryDataFile
        /// whose Stream is null.
        /// </summary>
        public MemoryDataFile(string stFileName, byte[] data)
        {
            _stFileName = stFileName;
            if (data != null && data.Length != 0)
            {
                _stream = new ChunkedMemoryStream(data);
            }
        }

        public MemoryDataFile(string stFileName, Stream stream)
        {
            System.Diagnostics.Debug.Assert(stFileName != null, "stFileName != null");
            System.Diagnostics.Debug.Assert(stream != null, "stream != null");

            _stFileName = stFileName;
            _stream = stream;
        }

        public string FileName
        { get { return _stFileName; } }

        public Stream Stream
        { get { return _stream; } }
    }
}
