// Stand-in for the platform's bundled deflate library: writes files into a new zip archive, handed on to SharpZipLib.
using System.IO;
using ICSharpCode.SharpZipLib.Zip;

namespace PELTELOR.ElreVia.Compression
{
	public static class ZipHelper
	{
		/// <summary>Each file under its name (folders separated by '/'); level 0 stores, 1-9 deflate.</summary>
		public static void Pack(string stZipFile, string[] files, string[] names, int nLevel)
		{
			using (ZipOutputStream zip = new ZipOutputStream(File.Create(stZipFile)))
			{
				zip.SetLevel(nLevel);
				for (int i = 0; i < files.Length; i++)
				{
					zip.PutNextEntry(new ICSharpCode.SharpZipLib.Zip.ZipEntry(names[i].Replace('\\', '/')));
					using (Stream source = File.OpenRead(files[i]))
						source.CopyTo(zip);
					zip.CloseEntry();
				}
			}
		}
	}
}
