using System;
using System.Linq;
using Lorvolin.GMCProgrammer.GM.GMCAMObject;
using PELTELOR.ElreVia.CAMObject;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Objects;

namespace Lorvolin.GMProgrammer.GMCAMObject
{
	/// <summary>
	/// "Add object" of the OEM cam: the default profile (Poly5, Line, Poly5 over 0..360). Batch
	/// arguments: the compile type (VARTABLE, VARTABLESECOND or XYVA; VARTABLE when not given) and
	/// for the tables the number of their points (one of the OEM's sizes; 256 when not given).
	/// </summary>
	[TypeGuid("{8F1D1B99-6E16-4207-9745-0CA1EDD6BBE9}")]
	public class GMCAMObjectFactory : IObjectFactory
	{
		public string Name => "GM Cam";

		public string Description => "An electronic cam of segments (Line, Poly3, Poly5, spline 4-3-4, floating trapezoid, rotary knife).";

		public string ObjectBaseName => "GMCam";

		public Type ObjectType => typeof(GMCAMObject);

		public bool AcceptsParentObject(IObject parentObject) => Common.AcceptsParentObject(parentObject);

		public IObject Create() => Create(new string[0]);

		public IObject Create(string[] stBatchArguments)
		{
			CAMCompileType compileType = CAMCompileType.VARTABLE;
			if (stBatchArguments.Length > 0 && (!Enum.TryParse(stBatchArguments[0], true, out compileType) || compileType == CAMCompileType.POLYNOMIAL))
				throw new ArgumentException("The compile type is VARTABLE, VARTABLESECOND or XYVA: " + stBatchArguments[0]);
			string stPoints = stBatchArguments.Length > 1 ? stBatchArguments[1] : "256";
			if (!CommonData.CamPropertyPoints.Contains(stPoints))
				throw new ArgumentException("A cam table has " + string.Join(", ", CommonData.CamPropertyPoints) + " points: " + stPoints);
			GMCAMObject cam = new GMCAMObject();
			cam.Properties.CompileType = compileType;
			cam.Properties.Points = int.Parse(stPoints);
			return cam;
		}

		public void ObjectCreated(int nProjectHandle, Guid guidObject)
		{
		}
	}
}
