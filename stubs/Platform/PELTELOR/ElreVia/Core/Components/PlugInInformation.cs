// Stand-in for the IDE platform: what the plug-in cache knows of one plug-in.
namespace PELTELOR.ElreVia.Core.Components
{
    public class PlugInInformation
    {
        public PlugInInformation(PlugInName name, string stTitle, string stPath)
        {
            Name = name;
            Title = stTitle;
            Path = stPath;
        }

        public PlugInName Name { get; }

        public string Title { get; }

        public string Path { get; }
    }
}
