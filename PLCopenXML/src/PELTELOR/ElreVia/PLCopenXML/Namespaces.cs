// A namespace of the platform that the ImportVisitor names in its usings and of which it uses no type.
namespace PELTELOR.ElreVia.Core.Document
{
}
