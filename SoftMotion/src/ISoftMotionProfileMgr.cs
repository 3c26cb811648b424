using System;
using System.Collections.Generic;

namespace PELTELOR.ElreVia.SoftMotion
{
	/// <summary>
	/// The soft-motion versions that the installation holds.
	/// </summary>
	public interface ISoftMotionProfileMgr
	{
		/// <summary>The installed versions, oldest first.</summary>
		IEnumerable<Version> AvailableVersions { get; }
	}
}
