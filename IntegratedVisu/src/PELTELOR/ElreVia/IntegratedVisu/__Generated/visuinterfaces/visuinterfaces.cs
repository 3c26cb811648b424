using System;
using System.Windows.Forms;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.VisuInterfaceExtensions.XYChart;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinterfaces
{
	/// <summary>
	/// Type: Interface
	/// </summary>
    public interface IVisuDataProvider
    {
		/// <summary>
		/// Method
		/// </summary>
		PointRange GetDataSource(IGlobalContext GlobalContext);
    }


	/// <summary>
	/// Type: Interface
	/// </summary>
    public interface IVisuValueProvider
    {
		/// <summary>
		/// Method
		/// </summary>
		object GetObjectValue(long index, IGlobalContext GlobalContext);
    }


	/// <summary>
	/// Type: Interface
	/// </summary>
    public interface IVisuLongValue : IVisuValueProvider
    {
		/// <summary>
		/// Method
		/// </summary>
		long ComputeLongResult(long first, long second, IGlobalContext GlobalContext);
    }


	/// <summary>
	/// Type: Interface
	/// </summary>
    public interface IVisuLongValueAlt : IVisuValueProvider
    {
		/// <summary>
		/// Method
		/// </summary>
		long ComputeLongResult(long first, long second, IGlobalContext GlobalContext);
    }


	/// <summary>
	/// Type: Interface
	/// </summary>
    public interface IVisuSelector : IVisuValueProvider
    {
		/// <summary>
		/// Method
		/// </summary>
		short GetSelectedIndex(IGlobalContext GlobalContext);

		/// <summary>
		/// Method
		/// </summary>
		bool TrySelect(IVisuLongValue item, IGlobalContext GlobalContext);

		/// <summary>
		/// Method
		/// </summary>
		IVisuLongValue GetItem(short index, IGlobalContext GlobalContext);

		/// <summary>
		/// Method
		/// </summary>
		bool TryDeselect(IVisuLongValue item, IGlobalContext GlobalContext);
    }


	/// <summary>
	/// Type: Interface
	/// </summary>
    public interface IVisuSelectorAlt : IVisuValueProvider
    {
		/// <summary>
		/// Method
		/// </summary>
		short GetSelectedIndex(IGlobalContext GlobalContext);

		/// <summary>
		/// Method
		/// </summary>
		bool TrySelect(IVisuLongValueAlt item, IGlobalContext GlobalContext);

		/// <summary>
		/// Method
		/// </summary>
		IVisuLongValueAlt GetItem(short index, IGlobalContext GlobalContext);

		/// <summary>
		/// Method
		/// </summary>
		bool TryDeselect(IVisuLongValueAlt item, IGlobalContext GlobalContext);
    }


	/// <summary>
	/// Type: Interface
	/// </summary>
    public interface IVisuShortRangeChecker
    {
		/// <summary>
		/// Method
		/// </summary>
		short GetMappedValue(short value, short defaultValue, IGlobalContext GlobalContext);

		/// <summary>
		/// Method
		/// </summary>
		bool IsMapped(short value, IGlobalContext GlobalContext);
    }
}
