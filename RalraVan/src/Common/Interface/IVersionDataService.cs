/*
 * Supplies the available versions as an observable collection of AXVersionInfo.
 */
using System.Collections.ObjectModel;

namespace RalraVan.Common.Interface
{
    internal interface IVersionDataService
    {
        ObservableCollection<AXVersionInfo> GetVersions();
    }
}
