using System.Collections;
using System.Collections.Generic;
using Lorvolin.GMCProgrammer.GM.GMCAMObject;
using PELTELOR.ElreVia.CAMObject;

namespace Lorvolin.GMProgrammer.GMCAMObject
{
	/// <summary>
	/// The content of an OEM cam as its editor takes and gives it back: dimension, period, points,
	/// segments, continuity requirements, tappet tracks, compile settings and rotary-knife profiles.
	/// </summary>
	public class CAMDataContent : IGMCAMDataContent
	{
		public CAMDataContent(string name, CAMArea dimension, bool periodic, double period, ArrayList points, ArrayList segments,
			uint continuityRequirements, ArrayList tappetTracks, CAMProperty properties, Dictionary<string, List<double>> profiledatas)
		{
			Name = name;
			Dimension = dimension;
			Periodic = periodic;
			Period = period;
			Points = points;
			Segments = segments;
			ContinuityRequirements = continuityRequirements;
			TappetTracks = tappetTracks;
			Properties = properties;
			Profiledatas = profiledatas;
		}

		public string Name { get; set; }

		public CAMArea Dimension { get; set; }

		ICAMArea IGMCAMDataContent.Dimension
		{
			get { return Dimension; }
			set { Dimension = (CAMArea)value; }
		}

		public bool Periodic { get; set; }

		public double Period { get; set; }

		public ArrayList Points { get; set; }

		public ArrayList Segments { get; set; }

		public uint ContinuityRequirements { get; set; }

		public ArrayList TappetTracks { get; set; }

		public CAMProperty Properties { get; set; }

		public Dictionary<string, List<double>> Profiledatas { get; set; }
	}
}
