/*
 * Declares date and time contracts for visualisation elements, and all of them except ITimeSetter
 * derive from IVisuDataProvider. ITimeAxisEditor builds on IDateTimeSetter. Other contracts are
 * linked through parameters: ITimeEditor.SetSetter takes an IDateTimeSetter, and
 * IDateTimeView.SetSource takes an ITimeRangeSetter.
 */
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetimeinterfaces;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinterfaces;
using PELTELOR.ElreVia.ConvertedIECCode;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetimeinterfaces {
public interface ITimeAxisEditor : IDateTimeSetter, IVisuDataProvider {
	void SetStep(short step, IGlobalContext GlobalContext);
}
public interface IDateTimeSetter : IVisuDataProvider {
	void SetValue(long value, bool notify, IGlobalContext GlobalContext);
}
public interface IDateTimeView : IVisuDataProvider {
	void SetEnabled(bool enabled, IGlobalContext GlobalContext);
	void SetSource(ITimeRangeSetter source, IGlobalContext GlobalContext);
	long GetTimestamp(IGlobalContext GlobalContext);
	void SetAbsolute(bool absolute, IGlobalContext GlobalContext);
	/// <summary>
	/// SetViewRange, SetRangeLimits, SetValue and SetDate carry a notify flag that
	/// ITimeRangeSetter.SetRange and ITimeSetter.SetSpan lack.
	/// </summary>
	void SetViewRange(long start, long end, bool notify, IGlobalContext GlobalContext);
	void SetRangeLimits(long min, long max, bool notify, IGlobalContext GlobalContext);
	/// <summary>
	/// The parameter list matches ITimeEditor.SetConfig: an enable flag, a LongRange and a
	/// LayoutRecord.
	/// </summary>
	void SetTimeMode(bool enabled, LongRange range, LayoutRecord layout, IGlobalContext GlobalContext);
	void SetAbsoluteTimestamps(bool absolute, IGlobalContext GlobalContext);
	PointRange GetScale(IGlobalContext GlobalContext);
	long GetOffset(IGlobalContext GlobalContext);
}
public interface ITimeRangeSetter : IVisuDataProvider {
	void SetRange(long start, long end, IGlobalContext GlobalContext);
}
public interface ITimeEditor : IVisuDataProvider {
	void SetConfig(bool enabled, LongRange range, LayoutRecord layout, IGlobalContext GlobalContext);
	void SetTimeFlag(bool flag, IGlobalContext GlobalContext);
	void SetDate(long value, bool notify, IGlobalContext GlobalContext);
	void SetSetter(IDateTimeSetter setter, IGlobalContext GlobalContext);
}
public interface ITimeSetter {
	void SetSpan(long start, long end, IGlobalContext GlobalContext);
}
}
