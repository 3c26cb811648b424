// Stand-in for the IDE platform: the language models (XML) that plug-ins add to a build.
using System.Collections.Generic;

namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public class LanguageModelList
    {
        public List<string> LanguageModels { get; } = new List<string>();

        public void AddLanguageModel(string stLanguageModel)
        {
            LanguageModels.Add(stLanguageModel);
        }
    }
}
