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

		/// <summary>A new entry to write; a name that ends in '/' is a folder.</summary>
		public ZipEntry(string name)
		{
			Entry = new ICSharpCode.SharpZipLib.Zip.ZipEntry(name);
		}

		internal ICSharpCode.SharpZipLib.Zip.ZipEntry Entry { get; }

		/// <summary>The entry's path in the archive, folders separated by '/'.</summary>
		public string Name => Entry.Name;

		public bool IsDirectory => Entry.IsDirectory;

		public DateTime DateTime
		{
			get => Entry.DateTime;
			set => Entry.DateTime = value;
		}

		public long Size
		{
			get => Entry.Size;
			set => Entry.Size = value;
		}

		public long Crc
		{
			get => Entry.Crc;
			set => Entry.Crc = value;
		}
	}
}
