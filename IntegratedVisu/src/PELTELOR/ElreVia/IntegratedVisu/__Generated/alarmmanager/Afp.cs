// What alarmmanager.Afb.gzp returns; nothing calls gzp or reads a member of it.
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.alarmmanager
{
	public interface Afp
	{
	}
}
