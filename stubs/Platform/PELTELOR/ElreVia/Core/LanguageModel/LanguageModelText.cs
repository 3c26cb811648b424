// Stand-in for the IDE platform: the language model that an object gives the stand-in's builder:
// its global variable lists and POUs, shown as ST text (ToString).
using System;
using System.Collections.Generic;
using System.Linq;

namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public class LanguageModelText : ILanguageModel3
    {
        private readonly List<object> _parts = new List<object>();

        public LanguageModelText(Guid applicationGuid, Guid objectGuid)
        {
            ApplicationGuid = applicationGuid;
            ObjectGuid = objectGuid;
        }

        public Guid ApplicationGuid { get; }

        public Guid ObjectGuid { get; }

        public void AddGlobalVariableList(ILMGlobVarlist varlist)
        {
            _parts.Add(varlist);
        }

        public void AddPou(ILMPOU pou)
        {
            _parts.Add(pou);
        }

        public ILMLibraryList LMLibraryList { get; set; }

        /// <summary>The library lists of the project and of each library that it reaches.</summary>
        public IEnumerable<ILMLibraryList2> LMLibraryList2 { get; set; }

        public override string ToString() => string.Join("\n\n", _parts.Select(p => p.ToString())
            .Concat(LMLibraryList2 != null ? LMLibraryList2.Select(l => l.ToString()) : LMLibraryList != null ? new[] { LMLibraryList.ToString() } : new string[0]));
    }
}
