using Lorvolin.GMCProgrammer.GM.GMCAMObject;
using PELTELOR.ElreVia.CAMObject;

namespace Lorvolin.GMProgrammer.GMCAMObject
{
	/// <summary>
	/// Makes the OEM cam's segments by their type names; a name that is no segment type gives a
	/// segment whose type is still to be chosen.
	/// </summary>
	public class CAMSegmentManager : IGMCAMSegmentManager
	{
		public IGMCAMSegment CreateGMSegment(string cst, IGMCAMPoint start, IGMCAMPoint end)
		{
			switch (cst)
			{
				case "Line":
					return new CAMSegLine(start, end);
				case "Poly3":
					return new CAMSegPoly3(start, end);
				case "Poly5":
					return new CAMSegPoly5(start, end);
				case "Spline 4-3-4 beginning seg":
				case "Spline 4-3-4":
				case "Spline 4-3-4 end seg":
					return new CAMSegSpln434(cst, start, end);
				case "Floating Trapezoid":
					return new CAMSegFT(start, end);
				case "Rotary knife A":
					return new CAMSegRotaryKnifeA(start, end);
				default:
					return new CAMSegUnknown(start, end);
			}
		}

		public ICAMSegment CreateSegment(string stSegmentType, ICAMPoint start, ICAMPoint end)
		{
			return CreateGMSegment(stSegmentType, (IGMCAMPoint)start, (IGMCAMPoint)end);
		}
	}
}
