// Stand-in for the IDE platform: the option storage with single keys, merge, export and import.
using System.Collections.Generic;
using System.IO;

namespace PELTELOR.ElreVia.Core.Options
{
    public interface IOptionStorage2 : IOptionStorage
    {
        IOptionKey Load(Stream stream);

        void Save(IOptionKey optionKey, Stream stream);

        void Merge(IOptionKey optionKey, Stream stream);

        IEnumerable<IExportableOption> AllExportableOptions { get; }

        void Export(IEnumerable<IExportableOption> options, Stream stream);

        void Import(Stream stream);
    }
}
