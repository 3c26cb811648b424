// Stand-in for the platform's bundled deflate library: a zip archive written to a stream, handed on to SharpZipLib.
using System.IO;

namespace PELTELOR.ElreVia.Compression.Zip
{
	public class ZipOutputStream : ICSharpCode.SharpZipLib.Zip.ZipOutputStream
	{
		public ZipOutputStream(Stream baseOutputStream)
			: base(baseOutputStream)
		{
		}

		public void PutNextEntry(ZipEntry entry) => PutNextEntry(entry.Entry);
	}
}
