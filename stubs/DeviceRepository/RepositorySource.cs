// Stand-in for the IDE platform: the folder that the device repository reads its descriptions from.
using PELTELOR.ElreVia.DeviceObject;

namespace PELTELOR.ElreVia.DeviceRepository
{
    internal class RepositorySource : IRepositorySource
    {
        internal RepositorySource(string stName, string stFolder)
        {
            Name = stName;
            Folder = stFolder;
        }

        public string Name { get; }

        internal string Folder { get; }

        public string LocationUrl => new System.Uri(System.IO.Path.GetFullPath(Folder)).AbsoluteUri;

        /// <summary>The name, as lists of sources show it.</summary>
        public override string ToString() => Name;
    }
}
