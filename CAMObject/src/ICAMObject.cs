using System.Collections;
using PELTELOR.ElreVia.Core.Objects;

namespace PELTELOR.ElreVia.CAMObject
{
	/// <summary>
	/// A cam object: points, the segments between them, and the master/slave range.
	/// </summary>
	public interface ICAMObject : IObject
	{
		string Name { get; }
		ICAMArea Dimension { get; }
		bool Periodic { get; set; }
		double Period { get; set; }
		int NumberOfPoints { get; }
		int NumberOfSegments { get; }
		ICAMPoint GetPoint(int n);
		ICAMSegment GetSegment(int n);
		bool InsertPoint(double x, double y, double v, double a, double j);
		bool DeleteObject(object o);
		double CalcSlaveValue(double x);
		ICAMDataContent GetCAMDataContent();
		void SetCAMDataContent(ICAMDataContent cdc);
	}

	public interface ICAMObject2 : ICAMObject
	{
		ICAMSegmentManager CAMSegmentManager { get; }
	}

	public interface ICAMObject3 : ICAMObject2
	{
	}

	/// <summary>
	/// The content of a cam, handed between the object and its editor.
	/// </summary>
	public interface ICAMDataContent
	{
	}

	/// <summary>
	/// Decides where a cam object may be created; every implementation is asked.
	/// </summary>
	public interface ICAMObjectPermission
	{
		bool AllowCreationBelow(IObject parentObj);
	}
}
