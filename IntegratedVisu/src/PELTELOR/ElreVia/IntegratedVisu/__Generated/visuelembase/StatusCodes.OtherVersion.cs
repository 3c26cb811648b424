/*
 * Defines three short status constants, 0 to 2, as compile-time consts.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
public class StatusCodes
{
	public const short None = 0;
	public const short Enabled = 1;
	public const short Disabled = 2;
}
}
