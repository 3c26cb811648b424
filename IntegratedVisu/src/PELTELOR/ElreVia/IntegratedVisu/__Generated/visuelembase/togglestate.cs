/*
 * Defines the two short codes for a toggle: Off is 0 and On is 1.
 */
using PELTELOR.ElreVia;
using PELTELOR.ElreVia.ConvertedIECCode;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
public class ToggleState
{
	public const short Off = 0;
	public const short On = 1;
}
}
