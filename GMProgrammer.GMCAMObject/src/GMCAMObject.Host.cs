using System.Collections.Generic;
using System.Xml;
using Lorvolin.GMCProgrammer.GM.GMCAMObject;
using PELTELOR.ElreVia.CAMObject;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.TextDocument;

namespace Lorvolin.GMProgrammer.GMCAMObject
{
	/// <summary>
	/// What the platform asks of the cam beside its own members: the texts of its language model
	/// (the global variables, and the registering program where the compiler version has one) and
	/// the links between its points and segments after it is read from an archive.
	/// </summary>
	public partial class GMCAMObject
	{
		public ITextDocument[] GetSourceDocuments()
		{
			XmlDocument lm = new XmlDocument();
			lm.LoadXml(GetLanguageModel());
			List<ITextDocument> documents = new List<ITextDocument>();
			foreach (XmlElement element in lm.SelectNodes("//interface|//body"))
				documents.Add(new TextDocument(new UniqueIdGenerator(), element.InnerText.Trim('\r', '\n')));
			return documents.ToArray();
		}

		public override void AfterDeserialize()
		{
			// each segment owns the two points 2n and 2n+1 of the point list
			for (int i = 0; i < _segments.Count && 2 * i + 1 < _points.Count; i++)
				((IGMCAMSegment)_segments[i]).SetPointNotUpdate((ICAMPoint)_points[2 * i], (ICAMPoint)_points[2 * i + 1]);
			UpdateSegmentForSpline(true, false);
			UpdateSegments();
		}
	}
}
