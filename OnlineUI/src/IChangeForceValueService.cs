/*
 * Declares one service call that returns a flag and hands back a prepared value by reference.
 */
namespace PELTELOR.ElreVia.OnlineUI
{
	[PELTELOR.ElreVia.Core.Components.ReleasedInterfaceAttribute]
	public interface IChangeForceValueService
	{
		bool Invoke(string stExpression, string stType, string stCurrentValue,  ref object oPreparedValue, bool bForced);
	}
}
