/*
 * An alarm observation described only by one settable expression string.
 */
using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.AlarmConfigurationObjects
{
    [TypeGuid("{597943F6-9F0B-4518-B4AC-B9F1E54E821C}")]
    public class ChangeObservation : IChangeObservation
    {
        public string Expression { get; set; }
    }
}
