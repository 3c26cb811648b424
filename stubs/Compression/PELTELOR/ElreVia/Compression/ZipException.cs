// Stand-in for the platform's bundled deflate library: a file that is no zip archive, or a broken one.
using System;

namespace PELTELOR.ElreVia.Compression
{
	public class ZipException : Exception
	{
		public ZipException(string stMessage, Exception inner) : base(stMessage, inner)
		{
		}
	}
}
