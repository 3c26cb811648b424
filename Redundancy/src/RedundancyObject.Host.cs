using System.Collections.Generic;
using System.Xml;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.TextDocument;

namespace PELTELOR.ElreVia.Redundancy
{
	/// <summary>
	/// What the platform asks of the redundancy object beside its own members: the texts of its
	/// language model, each interface and body of its POUs and global variables.
	/// </summary>
	public partial class RedundancyObject
	{
		// The language model reads the application's precompile context, which asks every object of
		// the application for its texts again: while it is built, this object has none.
		private bool _bGenerating;

		public ITextDocument[] GetSourceDocuments()
		{
			if (_bGenerating)
				return new ITextDocument[0];
			XmlDocument lm = new XmlDocument();
			_bGenerating = true;
			try
			{
				lm.LoadXml(GetLanguageModel());
			}
			finally
			{
				_bGenerating = false;
			}
			List<ITextDocument> documents = new List<ITextDocument>();
			foreach (XmlElement element in lm.SelectNodes("//interface|//body"))
				documents.Add(new PELTELOR.ElreVia.TextDocument.TextDocument(new UniqueIdGenerator(), element.InnerText.Trim('\r', '\n', ' ')));
			return documents.ToArray();
		}
	}
}
