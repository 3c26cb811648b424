/*
 * Extends the address information contract with a read-only integer Offset, and is marked as a
 * released interface.
 */
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.LanguageModel;

namespace PELTELOR.ElreVia.LegacyOnlineManager
{
	[ReleasedInterfaceAttribute()]
	public interface ICustomizedAdressInformation : IAddressInfo
	{
		int Offset { get; }
	}
}
