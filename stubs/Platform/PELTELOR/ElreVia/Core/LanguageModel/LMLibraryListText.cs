// Stand-in for the IDE platform: the library list of a library manager (or of one of its libraries) in the stand-in's language model, shown as text.
using System;
using System.Collections.Generic;
using System.Linq;
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public class LMLibraryListText : ILMLibraryList2
    {
        private readonly List<object> _entries = new List<object>();

        public LMLibraryListText(Guid libManObjectGuid, string stLibraryId)
        {
            LibManObjectGuid = libManObjectGuid;
            LibraryId = stLibraryId ?? string.Empty;
        }

        public Guid LibManObjectGuid { get; }

        public string LibraryId { get; }

        /// <summary>The library and placeholder infos, in the order added.</summary>
        public IEnumerable<object> Entries => _entries;

        public void AddLibraryInfo(ILMLibraryInfo info) => _entries.Add(info);

        public void AddPlaceholderInfo(ILMPlaceholderInfo info) => _entries.Add(info);

        public override string ToString() => "LIBRARIES OF " + (LibraryId.Length == 0 ? "the project" : LibraryId)
            + string.Concat(_entries.Select(e => "\n  " + e));
    }
}
