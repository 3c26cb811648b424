/*
 * Before compiling, counts the SRDOs of the given CANopen devices and passes the result to
 * LibraryHelper to update the application's library parameters.
 */
namespace PELTELOR.ElreVia.DeviceEditorCANbusDevice.Safety
{
    using System.Collections.Generic;
    using PELTELOR.ElreVia.Core.Objects;

    public class CANopenSafetyEvents
    {
        public static void BeforeCompile(ICollection<System.Guid> lCANopenDevice, int ProjectHandle, System.Guid Application)
        {
            LibraryHelper.SetLibraryParameters(new SRDOStatistics(ProjectHandle, lCANopenDevice), ProjectHandle, Application);
        }
    }
}
