using System;
using System.Windows.Forms;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
using PELTELOR.ElreVia.VisuGenerated;
using PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot;
using PELTELOR.ElreVia.ConvertedIECCode;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot
{
	/// <summary>
	/// Type: Interface
	/// </summary>
    public interface IVisuRotatableText
    {
		/// <summary>
		/// Method
		/// </summary>
		void SetCaption(char[] Text, IGlobalContext GlobalContext);

		/// <summary>
		/// Method
		/// </summary>
		void SetAngle(short angle, IGlobalContext GlobalContext);

		/// <summary>
		/// Method
		/// </summary>
		void Paint(IVisuPaintContext context, bool force, IGlobalContext GlobalContext);

		/// <summary>
		/// Method
		/// </summary>
		void SetBaseElement(__Generated.visuelembase.ChildSlots element, IGlobalContext GlobalContext);

		/// <summary>
		/// Method
		/// </summary>
		void SetOffset(long offset, IGlobalContext GlobalContext);

		/// <summary>
		/// Method
		/// </summary>
		void SetTimestamp(long timestamp, IGlobalContext GlobalContext);

		/// <summary>
		/// Method
		/// </summary>
		void SetColor(short id, long color, IGlobalContext GlobalContext);

		/// <summary>
		/// Method
		/// </summary>
		__Generated.visuelembase.ChildSlots GetBaseElement(IGlobalContext GlobalContext);

		/// <summary>
		/// Method
		/// </summary>
		void SetEnabledState(bool enabled, IGlobalContext GlobalContext);

		/// <summary>
		/// Method
		/// </summary>
		void SetRotationLocked(bool locked, IGlobalContext GlobalContext);
    }


	/// <summary>
	/// Type: Interface
	/// </summary>
    public interface IVisuMultiElement
    {
		/// <summary>
		/// Method
		/// </summary>
		__Generated.visuelembase.ChildSlots GetElementBase(IGlobalContext GlobalContext);

		/// <summary>
		/// Method
		/// </summary>
		void Paint(IVisuPaintContext context, bool force, IGlobalContext GlobalContext);

		/// <summary>
		/// Method
		/// </summary>
		void SetText(__Generated.__Predefined.__IecString text, short alignment, int flags, __Generated.cmpvisuhandler.VisuRectangle handler, IGlobalContext GlobalContext);

		/// <summary>
		/// Method
		/// </summary>
		void SetStyle(short styleIndex, short subIndex, long color, GradientColor gradient, IGlobalContext GlobalContext);

		/// <summary>
		/// Method
		/// </summary>
		void SetGridCell(short row, short column, long value, IGlobalContext GlobalContext);

		/// <summary>
		/// Method
		/// </summary>
		void AddChild(__Generated.visuelembase.ChildSlots child, IGlobalContext GlobalContext);

		/// <summary>
		/// Method
		/// </summary>
		void SetSpan(short rowSpan, short columnSpan, long value, IGlobalContext GlobalContext);
    }
}
