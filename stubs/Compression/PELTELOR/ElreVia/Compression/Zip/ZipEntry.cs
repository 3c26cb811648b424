// Stand-in for the platform's bundled deflate library: an entry of a zip archive, handed on to SharpZipLib.
using System;

namespace PELTELOR.ElreVia.Compression.Zip
{
	public class ZipEntry
	{
		internal ZipEntry(ICSharpCode.SharpZipLib.Zip.ZipEntry entry)
		{
			Entry = entry;
		}

		internal ICSharpCode.SharpZipLib.Zip.ZipEntry Entry { get; }

		/// <summary>The entry's path in the archive, folders separated by '/'.</summary>
		public string Name => Entry.Name;

		public bool IsDirectory => Entry.IsDirectory;

		public DateTime DateTime => Entry.DateTime;
	}
}
