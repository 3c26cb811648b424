// Stand-in for the platform's bundled deflate library: the inflating read stream, handed on to SharpZipLib.
using System.IO;

namespace PELTELOR.ElreVia.Compression.Zip.Compression.Streams
{
	public class InflaterInputStream : ICSharpCode.SharpZipLib.Zip.Compression.Streams.InflaterInputStream
	{
		public InflaterInputStream(Stream baseInputStream) : base(baseInputStream)
		{
		}
	}
}
