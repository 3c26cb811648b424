using PELTELOR.ElreVia.TextDocument;

namespace PELTELOR.ElreVia.DataSourcesObject
{
	/// <summary>What the platform asks of the data-sources object beside its own members.</summary>
	public partial class DataSourcesObject
	{
		/// <summary>It has no IEC texts: its code is the structured language model (GetStructuredLanguageModel).</summary>
		public ITextDocument[] GetSourceDocuments() => new ITextDocument[0];
	}
}
