/*
 * Holds one ColoredText in Series and a second field, SeriesRef, that points at that same object
 * once construction or Reset has run. The constructor calls Reset, which calls __init to create a
 * fresh ColoredText and aim SeriesRef at it. __getDeepCopy builds a new holder and then calls
 * __MOVE. __MOVE replaces Series with a deep copy of the source's Series but copies SeriesRef only
 * as a reference, so the copy's SeriesRef still points at the source's text, not at the copy's own
 * Series.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart
{
	public class SeriesHolder 
	{
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.ColoredText	Series;
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.IVisuRotatableText	SeriesRef;
		
		
		public SeriesHolder(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext	__globalContext = (__GlobalContext)GlobalContext;
			Reset(false, false, GlobalContext);
		}
		
		
		public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext	__globalContext = (__GlobalContext)GlobalContext;
			Series = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.ColoredText(GlobalContext);
			SeriesRef = Series;
		}
		
		
		public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext	__globalContext = (__GlobalContext)GlobalContext;
			SeriesHolder	__res = new SeriesHolder(GlobalContext);
			__res.__MOVE(this, GlobalContext);
			return __res;
		}
		
		
		public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			SeriesHolder	__source = (SeriesHolder)obj;
			Series = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.ColoredText)__source.Series.__getDeepCopy(GlobalContext);
			SeriesRef = __source.SeriesRef;
		}
		
		
		public virtual bool Reset(bool arm_first, bool arm_created, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__init(GlobalContext);
			// The result is always false, whatever flags are passed; the only effect of Reset is
			// the re-initialisation done by __init.
			bool	seriesHolder_Funktion = false;
			return seriesHolder_Funktion;
		}
		
	}
}
