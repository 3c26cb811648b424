/*
 * Tree-table node contract that also exposes the library profile entry it carries.
 */
using PELTELOR.ElreVia.LibManObject;

namespace PELTELOR.ElreVia.LibManEditor
{
  internal interface IProfileEntryNode : PELTELOR.ElreVia.Controls.Controls.ITreeTableNode
  {
    ILibraryProfileEntry Entry { get; }
  }
}
