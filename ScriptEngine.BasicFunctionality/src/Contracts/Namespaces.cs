// Namespaces that IScriptDeviceUserList and IScriptEnumerationValue name in their usings and of
// which they use no type.
namespace PELTELOR.ElreVia.Core.UserManagement
{
}

namespace PELTELOR.ElreVia.Core.Utilities
{
}

namespace PELTELOR.ElreVia.DeviceObject.Interfaces
{
}
