// Stand-in for the platform's bundled deflate library: the entries of a zip archive read from a stream, handed on to SharpZipLib.
using System.Collections;
using System.Collections.Generic;
using System.IO;

namespace PELTELOR.ElreVia.Compression.Zip
{
	public class ZipFile : IEnumerable<ZipEntry>
	{
		private readonly ICSharpCode.SharpZipLib.Zip.ZipFile _zip;

		/// <summary>The stream must be seekable.</summary>
		public ZipFile(Stream stream)
		{
			try
			{
				_zip = new ICSharpCode.SharpZipLib.Zip.ZipFile(stream, true);
			}
			catch (ICSharpCode.SharpZipLib.Zip.ZipException e)
			{
				throw new ZipException(e.Message, e);
			}
		}

		public Stream GetInputStream(ZipEntry entry) => _zip.GetInputStream(entry.Entry);

		public IEnumerator<ZipEntry> GetEnumerator()
		{
			foreach (ICSharpCode.SharpZipLib.Zip.ZipEntry entry in _zip)
				yield return new ZipEntry(entry);
		}

		IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
	}
}
