/*
 * Contract to read a parameter's value and to save a new one.
 */
using PELTELOR.ElreVia.DeviceObject;

namespace PELTELOR.ElreVia.DeviceEditor.Util
{
	public interface IParamConverter
	{
		object read( IParameter param );
		void save( IParameter param, object pValue );
	}
}
