// Stand-in for the IDE platform: writes an object graph to a stream.
using System.IO;
using System.Text;

namespace PELTELOR.ElreVia.Core.Objects
{
    public interface IArchiveWriter
    {
        void Initialize(Stream stream, Encoding encoding);

        void Save(object obj);
    }
}
