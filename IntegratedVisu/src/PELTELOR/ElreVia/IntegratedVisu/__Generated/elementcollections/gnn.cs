// The base interface that visuelembase.Mug extends; no caller reads a member of it.
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.elementcollections
{
	public interface gnn
	{
	}
}
