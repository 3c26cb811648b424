/*
 * Declares a call that takes a checkable object and returns a boolean.
 */
namespace AEConfiguration
{
	public interface ISelectControl
	{
		bool SelectPosition(ICheckable checkableObj);
	}
}
