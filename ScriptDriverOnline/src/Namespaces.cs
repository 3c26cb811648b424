// A namespace of the platform that OnlineDevice names in its usings and of which it uses no type.
namespace PELTELOR.ElreVia.Core.Project
{
}
