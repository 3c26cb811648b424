using System;
using PELTELOR.ElreVia.Core;

namespace PELTELOR.ElreVia.LibManObject
{
	/// <summary>The version of a library's display name: one exact version.</summary>
	public class ExactVersion : IVersion
	{
		private readonly Version _version;

		public ExactVersion(Version version)
		{
			_version = version;
		}

		public Version ToVersion() => _version;

		public override string ToString() => _version.ToString();
	}

	/// <summary>The version "*" of a library's display name: the newest installed one (no version of its own).</summary>
	public class NewestVersion : IVersion
	{
		public Version ToVersion() => null;

		public override string ToString() => "*";
	}
}
