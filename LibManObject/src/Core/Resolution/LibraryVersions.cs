using System;
using PELTELOR.ElreVia.Core;

namespace PELTELOR.ElreVia.LibManObject
{
	/// <summary>The version of a library's display name: an exact version or "*".</summary>
	public abstract class AbstractVersion : IVersion
	{
		public abstract Version ToVersion();

		/// <summary>"*" is the newest version; else an exact version (a FormatException when it is none).</summary>
		public static AbstractVersion Parse(string stVersion)
		{
			stVersion = stVersion.Trim();
			return stVersion == "*" ? (AbstractVersion)new NewestVersion() : new ExactVersion(Version.Parse(stVersion));
		}
	}

	/// <summary>The version of a library's display name: one exact version.</summary>
	public class ExactVersion : AbstractVersion
	{
		private readonly Version _version;

		public ExactVersion(Version version)
		{
			_version = version;
		}

		public override Version ToVersion() => _version;

		public override string ToString() => _version.ToString();
	}

	/// <summary>The version "*" of a library's display name: the newest installed one (no version of its own).</summary>
	public class NewestVersion : AbstractVersion
	{
		public override Version ToVersion() => null;

		public override string ToString() => "*";
	}
}
