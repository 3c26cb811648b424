// Stand-in for the IDE platform: the library parameters of the stand-in's language model, shown as "NAME := VALUE".
using System.Collections.Generic;
using System.Linq;
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public class LibParameterTableText : ILibParameterTable
    {
        private readonly List<KeyValuePair<string, string>> _parameters = new List<KeyValuePair<string, string>>();

        public void AddParameter(string stName, string stValue)
        {
            _parameters.Add(new KeyValuePair<string, string>(stName, stValue));
        }

        public override string ToString() => string.Join(", ", _parameters.Select(p => p.Key + " := " + p.Value));
    }
}
