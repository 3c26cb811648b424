// Stand-in for the platform's bundled deflate library: zips a folder, handed on to SharpZipLib.
namespace PELTELOR.ElreVia.Compression.Zip
{
	public static class ZipUtil
	{
		public static bool ZipDirectory(string stDirectory, string stTargetFile, bool bRecursive)
		{
			new ICSharpCode.SharpZipLib.Zip.FastZip().CreateZip(stTargetFile, stDirectory, bRecursive, null);
			return true;
		}
	}
}
