// Namespaces that the diagnosis files (OnlineStatus/MyTreeTableModel.cs, PNStructures/PNDiagnosisStructures.cs)
// name in their usings and of which they use no type: two of the platform, and the network scan's, which is
// left out (README).
namespace PELTELOR.ElreVia.Core.Project
{
}

namespace PELTELOR.ElreVia.Core.Object
{
}

namespace PELTELOR.ElreVia.ProfinetIO.Scan
{
}
