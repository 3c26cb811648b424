using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.SoftMotion
{
	/// <summary>
	/// The installed soft-motion versions: one folder a version (named by it) in the folder
	/// "SoftMotion" beside the program.
	/// </summary>
	[TypeGuid("{9D3E7B21-4C86-4A5F-B1E0-2F8C6A4D7E39}")]
	public class SoftMotionProfileMgr : ISoftMotionProfileMgr
	{
		public IEnumerable<Version> AvailableVersions
		{
			get
			{
				string stFolder = Path.Combine(ComponentManager.Singleton.RootFolder, "SoftMotion");
				if (!Directory.Exists(stFolder))
					return new Version[0];
				return Directory.GetDirectories(stFolder)
					.Select(d => Path.GetFileName(d))
					.Where(stName => Version.TryParse(stName, out _))
					.Select(Version.Parse)
					.OrderBy(v => v)
					.ToList();
			}
		}
	}
}
