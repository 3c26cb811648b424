// What Nug.nui returns; nothing calls nui or reads a member of it.
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
	public interface Nov
	{
	}
}
