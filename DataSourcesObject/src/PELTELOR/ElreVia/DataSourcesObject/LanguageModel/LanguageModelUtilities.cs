using System;
using PELTELOR.ElreVia.Core.LanguageModel;

namespace PELTELOR.ElreVia.DataSourcesObject
{
	internal static class LanguageModelUtilities
	{
		/// <summary>The builder as the sixth version, which the data sources' code needs; another builder is refused.</summary>
		internal static ILanguageModelBuilder6 ValidateLMBuilder6(ILanguageModelBuilder builder, object provider)
		{
			ILanguageModelBuilder6 builder6 = builder as ILanguageModelBuilder6;
			if (builder6 == null)
				throw new ArgumentException(provider.GetType().Name + " needs a language model builder of version 6.", nameof(builder));
			return builder6;
		}
	}
}
