/*
 * Describes a tree table node that also exposes the library profile entry it represents.
 */
using PELTELOR.ElreVia.Controls.Controls;
using PELTELOR.ElreVia.LanguageModelUtilities;
using PELTELOR.ElreVia.LibManObject;

namespace PELTELOR.ElreVia.LibManEditor
{
	internal interface IProfileEntryNode: ITreeTableNode
	{
		ILibraryProfileEntry Entry
		{ get; }
	}//interface IProfileEntryNode
}//namespace
