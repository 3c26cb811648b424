/*
 * Bundles a 16-bit value wym with a Wmx part and a Wkf part. Every instance goes through the same
 * sequence: the constructor calls arm, which always runs __init, so wym starts at 0 and both parts
 * are new. __getDeepCopy relies on that sequence. It creates a fully initialised copy and hands it
 * to __MOVE, which overwrites wym by value and replaces both parts with deep copies of the
 * source's. As a result, no part object is ever shared between two instances.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime
{
	using System;
	using System.Drawing.Drawing2D;
	using System.Windows.Forms;

	using __GlobalContext = PELTELOR.ElreVia.IntegratedVisu.__Generated.GlobalContext;
	using __ConversionFunctions = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions;
	using __StandardFunctions = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__StandardFunctions;
	using __StandardFunctionUDINT = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__StandardFunctionUDINT;

	using IECGenericAccess = PELTELOR.ElreVia.VisuGenerated.IECGenericAccess;
	using IGenericAccess = PELTELOR.ElreVia.VisuGenerated.IGenericAccess;
	using StandardFunctionResultType = PELTELOR.ElreVia.VisuGenerated.StandardFunctionResultType;
	using GenericAccessResultType = PELTELOR.ElreVia.VisuGenerated.GenericAccessResultType;
	using GenericAccessExceptionReason = PELTELOR.ElreVia.VisuGenerated.GenericAccessExceptionReason;
	using EvaluationResult = PELTELOR.ElreVia.VisuGenerated.EvaluationResult;
	using ByteConverter = PELTELOR.ElreVia.VisuGenerated.ByteConverter;

	using IArrayForPrimitiveTypeReadAccess = PELTELOR.ElreVia.VisuGenerated.IArrayForPrimitiveTypeReadAccess;
	using IArrayForPrimitiveTypeWriteAccess = PELTELOR.ElreVia.VisuGenerated.IArrayForPrimitiveTypeWriteAccess;
	using IArrayContentForPrimitiveTypeReadAccess = PELTELOR.ElreVia.VisuGenerated.IArrayContentForPrimitiveTypeReadAccess;

	using IVisualElement = PELTELOR.ElreVia.VisuGenerated.IVisualElement;
	using IVisualElementInput = PELTELOR.ElreVia.VisuGenerated.IVisualElementInput;
	using IVisualElementFillColor = PELTELOR.ElreVia.VisuGenerated.IVisualElementFillColor;
	using IVisualElementLineColor = PELTELOR.ElreVia.VisuGenerated.IVisualElementLineColor;
	using IVisualElementTextColor = PELTELOR.ElreVia.VisuGenerated.IVisualElementTextColor;
	using IVisualElementText = PELTELOR.ElreVia.VisuGenerated.IVisualElementText;
	using IVisualElementAccess = PELTELOR.ElreVia.VisuGenerated.IVisualElementAccess;

	using IVisualElementIEC = PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC;
	using IVisualElementIECGenericAccess = PELTELOR.ElreVia.VisuGenerated.IVisualElementIECGenericAccess;

    using __StandardFunctionMaxUDINT = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__StandardFunctionMaxUDINT;
    using __StandardFunctionMinUDINT = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__StandardFunctionMinUDINT;
    using __STRING = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__STRING;
    using __WSTRING = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__WSTRING;
    using __AnyStringWithMitsubishiSpecialFunctions = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__AnyStringWithMitsubishiSpecialFunctions;

	public class Wyl
	{
		public short wym;
		public Wmx wyp;
		public Wkf wyq;

		public Wyl(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			// A context of another IGlobalContext type throws InvalidCastException here, before
			// arm runs and before any field is set.
			__GlobalContext f_IecContext = (__GlobalContext)GlobalContext;

			arm(false, false, GlobalContext);
		}
		public  virtual  void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext f_IecContext = (__GlobalContext)GlobalContext;

			wym = (short) 0;
			// The parts are rebuilt on every __init, so calling it again drops the previous Wmx
			// and Wkf instead of resetting them in place.
			wyp = new Wmx(GlobalContext);
			wyq = new Wkf(GlobalContext);
		}
		public  virtual  object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext f_IecContext = (__GlobalContext)GlobalContext;

			// The copy is fully initialised by its constructor first. Those fresh parts are then
			// discarded when __MOVE replaces them.
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime.Wyl copy = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime.Wyl(GlobalContext);
			copy.__MOVE(this, GlobalContext);
			return copy;
		}
		public  virtual  void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			// A source that is not a Wyl throws InvalidCastException. A source whose parts are
			// null throws when they are copied, after wym has already been overwritten.
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime.Wyl source = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime.Wyl) obj;
			wym = (short)source.wym;
			wyp = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime.Wmx) source.wyp.__getDeepCopy(GlobalContext);
			wyq = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime.Wkf) source.wyq.__getDeepCopy(GlobalContext);
		}
		/// <summary>
		/// dkb and baj are not read. Each call resets the object to its initial state through
		/// __init.
		/// </summary>
		public  virtual  bool arm(bool dkb, bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			this.__init(GlobalContext);
			// Nothing assigns this local after its default, so arm always returns false.
			bool arm = default(bool);
			return arm;
		}
	}
}
