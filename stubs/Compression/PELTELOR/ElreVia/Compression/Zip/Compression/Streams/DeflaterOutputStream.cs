// Stand-in for the platform's bundled deflate library: the deflating write stream, handed on to SharpZipLib.
using System.IO;

namespace PELTELOR.ElreVia.Compression.Zip.Compression.Streams
{
	public class DeflaterOutputStream : ICSharpCode.SharpZipLib.Zip.Compression.Streams.DeflaterOutputStream
	{
		public DeflaterOutputStream(Stream baseOutputStream) : base(baseOutputStream)
		{
		}
	}
}
