// Stand-in for the IDE platform: a build's late language models, with the builder that the plug-ins
// build them with and the list that takes the structured models.
using System;
using System.Collections.Generic;

namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public class AddLanguageModelEventArgs2 : AddLanguageModelEventArgs
    {
        public AddLanguageModelEventArgs2(Guid applicationGuid, ILanguageModelBuilder builder) : base(applicationGuid)
        {
            LanguageModelBuilder = builder;
        }

        public ILanguageModelBuilder LanguageModelBuilder { get; }

        public List<ILanguageModel> StructuredLanguageModelList { get; } = new List<ILanguageModel>();
    }
}
