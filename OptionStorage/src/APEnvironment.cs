using System.Collections.Generic;
using System.Linq;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.Core.Options;

namespace PELTELOR.ElreVia.OptionStorage
{
    /// <summary>
    /// What the option storage takes from the platform: the option editors of the loaded plug-ins,
    /// the XML archives and the exportable options.
    /// </summary>
    internal static class APEnvironment
    {
        public static IEnumerable<IOptionEditor> CreateOptionEditors()
        {
            ComponentManager cm = ComponentManager.Singleton;
            return cm.GetTypeGuids(typeof(IOptionEditor)).Select(g => cm.CreateInstance<IOptionEditor>(g)).ToList();
        }

        public static IArchiveReader CreateXmlArchiveReader()
        {
            return new XmlArchiveReader();
        }

        public static IArchiveWriter CreateXmlArchiveWriter()
        {
            return new XmlArchiveWriter();
        }

        public static IEnumerable<IExportableOption> CreateExportableOptions()
        {
            return ExportableOption.ReadAll();
        }
    }
}
