/*
 * Creates a logger text translator bound to a device object, or none when no device is given.
 */
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.DeviceObject;
using PELTELOR.ElreVia.Logging;

namespace PELTELOR.ElreVia.DeviceCommunicationEditor
{
  [TypeGuid("{9B0A3E3E-17E2-43b7-9915-7E4F7F52D885}")]
  internal class LoggerTextTranslatorFactory : ILoggerTextTranslatorFactory
  {
    public ILoggerTextTranslator CreateLoggerTextTranslator(IDeviceObject3 device)
    {
      // A null device yields null instead of a translator.
      if (device != null)
        return (ILoggerTextTranslator) new LoggerTextTranslator(device);
      return (ILoggerTextTranslator) null;
    }
  }
}
