// Stand-in for the IDE platform: an exportable option, named in IDE\ExportableOptions\*.config
// (<ExportableOptions><Option root="User" path="Key/SubKey"/></ExportableOptions>) or by the user.
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.Core.Options
{
    public class ExportableOption : IExportableOption
    {
        public const string ConfigurationSubDir = "ExportableOptions";

        public ExportableOption(OptionRoot root, string[] path)
        {
            Root = root;
            Path = path;
        }

        public OptionRoot Root { get; }

        public string[] Path { get; }

        /// <summary>Reads the exportable options of the *.config files in the IDE's folder.</summary>
        public static IEnumerable<IExportableOption> ReadAll()
        {
            List<IExportableOption> options = new List<IExportableOption>();
            string stDir = System.IO.Path.Combine(ComponentManager.Singleton.RootFolder, ConfigurationSubDir);
            if (!Directory.Exists(stDir))
                return options;
            foreach (string stFile in Directory.GetFiles(stDir, "*.config"))
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(stFile);
                foreach (XmlElement e in doc.SelectNodes("/ExportableOptions/Option"))
                    options.Add(new ExportableOption((OptionRoot)Enum.Parse(typeof(OptionRoot), e.GetAttribute("root")), e.GetAttribute("path").Split('/')));
            }
            return options;
        }
    }
}
