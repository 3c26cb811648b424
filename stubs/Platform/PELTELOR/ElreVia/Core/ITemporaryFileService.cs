// Stand-in for the IDE platform: the service that hands out temporary files.
namespace PELTELOR.ElreVia.Core
{
    public interface ITemporaryFileService
    {
        /// <summary>A new file path in this process's temporary folder, named after the given name.</summary>
        string GetTempFile(string stName, string stExtension);

        /// <summary>A folder of that name in the temporary folder, made when missing.</summary>
        string GetTempFolder(string stName);
    }
}
