using System;

namespace PELTELOR.ElreVia.CAMObject
{
	/// <summary>
	/// Creates the segments of the standard cam.
	/// </summary>
	public class CAMSegmentManager : ICAMSegmentManager
	{
		public virtual ICAMSegment CreateSegment(string stSegmentType, ICAMPoint start, ICAMPoint end)
		{
			if (stSegmentType == "Poly5")
				return new CAMSegPoly5(start, end);
			throw new ArgumentException("Unknown segment type: " + stSegmentType);
		}
	}
}
