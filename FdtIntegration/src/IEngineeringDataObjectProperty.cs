/*
 * Extends the object property contract with read-only access to engineering data as a byte array.
 */
namespace PELTELOR.ElreVia.FdtIntegration
{
	using System.Windows.Forms;

	using PELTELOR.ElreVia;
	using PELTELOR.ElreVia.DeviceObject;
	using PELTELOR.ElreVia.Core.Objects;

	public interface IEngineeringDataObjectProperty : IObjectProperty
	{
		byte[] EngineeringData { get; }
	}
}
