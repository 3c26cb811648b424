using System;
using System.Globalization;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Objects;

namespace PELTELOR.ElreVia.CAMObject
{
	/// <summary>
	/// "Add object" for cams: below an application of a motion-enabled device, or in a library.
	/// Batch arguments are the points, each X:Y or X:Y:V:A.
	/// </summary>
	[TypeGuid("{9C3E5F27-1B84-4A6D-8E09-3F7A2C5D1B68}")]
	public class CAMObjectFactory : IObjectFactory
	{
		public string Name => "Cam";

		public string Description => "An electronic cam: points and the polynomial segments between them.";

		public string ObjectBaseName => "Cam";

		public Type ObjectType => typeof(CAMObject);

		public bool AcceptsParentObject(IObject parentObject) => Common.AcceptsParentObject(parentObject);

		/// <summary>A new cam over the default range, from 0 to 360 in both axes.</summary>
		public IObject Create() => Create(new[] { "0:0", "360:360" });

		public IObject Create(string[] stBatchArguments)
		{
			CAMObject cam = new CAMObject();
			foreach (string stPoint in stBatchArguments)
			{
				string[] parts = stPoint.Split(':');
				double[] values = new double[4];
				if (parts.Length < 2 || parts.Length > 4)
					throw new ArgumentException("A point is X:Y or X:Y:V:A: " + stPoint);
				for (int i = 0; i < parts.Length; i++)
				{
					if (!double.TryParse(parts[i], NumberStyles.Float, CultureInfo.InvariantCulture, out values[i]))
						throw new ArgumentException("Not a number: " + parts[i] + " in " + stPoint);
				}
				if (!cam.InsertPoint(values[0], values[1], values[2], values[3], 0.0))
					throw new ArgumentException("Two points at the master position " + parts[0] + ".");
			}
			return cam;
		}

		public void ObjectCreated(int nProjectHandle, Guid guidObject)
		{
		}
	}
}
