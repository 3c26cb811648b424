/*
 * Holds a flat set of fields: two bool flags, eighteen numbered ChildSlots plus LeftElement and
 * RightElement, six short values, one double, and five further objects. There is no logic beyond
 * initialization and copying. The constructor calls Reset, which calls __init to set every value
 * field to false or zero and give every reference field a fresh instance. __getDeepCopy builds
 * such an instance and then __MOVE overwrites it from the source, deep-copying each reference
 * field and copying each value field.
 */
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot;
using PELTELOR.ElreVia.IntegratedVisu;
using PELTELOR.ElreVia.IntegratedVisu.__Generated;
using System.Windows.Forms;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime
{
	public class DateTimeDisplay
	{
		public bool IsEnabled;
		public bool IsVisible;
		/// <summary>
		/// ValueElement01 through ValueElement18 each get their own ChildSlots in __init and their
		/// own deep copy in __MOVE, so two instances never share one.
		/// </summary>
		public ChildSlots ValueElement01;
		public ChildSlots ValueElement02;
		public ChildSlots ValueElement03;
		public ChildSlots ValueElement04;
		public ChildSlots ValueElement05;
		public ChildSlots ValueElement06;
		public ChildSlots ValueElement07;
		public ChildSlots ValueElement08;
		public ChildSlots ValueElement09;
		public ChildSlots ValueElement10;
		public ChildSlots ValueElement11;
		public ChildSlots ValueElement12;
		public ChildSlots ValueElement13;
		public ChildSlots ValueElement14;
		public ChildSlots ValueElement15;
		public ChildSlots ValueElement16;
		public ChildSlots ValueElement17;
		public ChildSlots ValueElement18;
		public short ShortValue1;
		public short ShortValue2;
		public short ShortValue3;
		public short ShortValue4;
		public short ShortValue5;
		public double DoubleValue;
		public ChildSlots LeftElement;
		public ChildSlots RightElement;
		public PlotAxisConfig PlotData;
		public short ShortValue6;
		public FilledColorScheme Anchor;
		public ElementLook Dock;
		public FlagState Layout;
		public PlotVector PlotOptions;
		/// <summary>
		/// Always runs Reset, so every reference field is non-null after construction.
		/// </summary>
		public DateTimeDisplay(IGlobalContext GlobalContext)
		{
			__GlobalContext gtx = (__GlobalContext)GlobalContext;
			Reset(false, false, GlobalContext);
		}
		/// <summary>
		/// A field added to the class must be set here and also copied in __MOVE. Otherwise
		/// __getDeepCopy results keep this method's value instead of the source's.
		/// </summary>
		public virtual void __init(IGlobalContext GlobalContext)
		{
			__GlobalContext gtx = (__GlobalContext)GlobalContext;
			IsEnabled = false;
			IsVisible = false;
			ValueElement01 = new ChildSlots(GlobalContext);
			ValueElement02 = new ChildSlots(GlobalContext);
			ValueElement03 = new ChildSlots(GlobalContext);
			ValueElement04 = new ChildSlots(GlobalContext);
			ValueElement05 = new ChildSlots(GlobalContext);
			ValueElement06 = new ChildSlots(GlobalContext);
			ValueElement07 = new ChildSlots(GlobalContext);
			ValueElement08 = new ChildSlots(GlobalContext);
			ValueElement09 = new ChildSlots(GlobalContext);
			ValueElement10 = new ChildSlots(GlobalContext);
			ValueElement11 = new ChildSlots(GlobalContext);
			ValueElement12 = new ChildSlots(GlobalContext);
			ValueElement13 = new ChildSlots(GlobalContext);
			ValueElement14 = new ChildSlots(GlobalContext);
			ValueElement15 = new ChildSlots(GlobalContext);
			ValueElement16 = new ChildSlots(GlobalContext);
			ValueElement17 = new ChildSlots(GlobalContext);
			ValueElement18 = new ChildSlots(GlobalContext);
			ShortValue1 = 0;
			ShortValue2 = 0;
			ShortValue3 = 0;
			ShortValue4 = 0;
			ShortValue5 = 0;
			DoubleValue = 0.0;
			LeftElement = new ChildSlots(GlobalContext);
			RightElement = new ChildSlots(GlobalContext);
			// PlotData, Anchor, Dock, Layout and PlotOptions are all built with the same context
			// here and replaced wholesale by __MOVE.
			PlotData = new PlotAxisConfig(GlobalContext);
			ShortValue6 = 0;
			Anchor = new FilledColorScheme(GlobalContext);
			Dock = new ElementLook(GlobalContext);
			Layout = new FlagState(GlobalContext);
			PlotOptions = new PlotVector(GlobalContext);
		}
		public virtual object __getDeepCopy(IGlobalContext GlobalContext)
		{
			__GlobalContext gtx = (__GlobalContext)GlobalContext;
			DateTimeDisplay result = new DateTimeDisplay(GlobalContext);
			result.__MOVE(this, GlobalContext);
			return result;
		}
		/// <summary>
		/// Replaces each reference field with a new copy instead of writing into the existing
		/// objects, so outside references to the old children stop tracking this instance. Every
		/// reference field of the source must be non-null, since __getDeepCopy is called on each
		/// one.
		/// </summary>
		public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
		{
			DateTimeDisplay src = (DateTimeDisplay)obj;
			IsEnabled = src.IsEnabled;
			IsVisible = src.IsVisible;
			ValueElement01 = (ChildSlots)src.ValueElement01.__getDeepCopy(GlobalContext);
			ValueElement02 = (ChildSlots)src.ValueElement02.__getDeepCopy(GlobalContext);
			ValueElement03 = (ChildSlots)src.ValueElement03.__getDeepCopy(GlobalContext);
			ValueElement04 = (ChildSlots)src.ValueElement04.__getDeepCopy(GlobalContext);
			ValueElement05 = (ChildSlots)src.ValueElement05.__getDeepCopy(GlobalContext);
			ValueElement06 = (ChildSlots)src.ValueElement06.__getDeepCopy(GlobalContext);
			ValueElement07 = (ChildSlots)src.ValueElement07.__getDeepCopy(GlobalContext);
			ValueElement08 = (ChildSlots)src.ValueElement08.__getDeepCopy(GlobalContext);
			ValueElement09 = (ChildSlots)src.ValueElement09.__getDeepCopy(GlobalContext);
			ValueElement10 = (ChildSlots)src.ValueElement10.__getDeepCopy(GlobalContext);
			ValueElement11 = (ChildSlots)src.ValueElement11.__getDeepCopy(GlobalContext);
			ValueElement12 = (ChildSlots)src.ValueElement12.__getDeepCopy(GlobalContext);
			ValueElement13 = (ChildSlots)src.ValueElement13.__getDeepCopy(GlobalContext);
			ValueElement14 = (ChildSlots)src.ValueElement14.__getDeepCopy(GlobalContext);
			ValueElement15 = (ChildSlots)src.ValueElement15.__getDeepCopy(GlobalContext);
			ValueElement16 = (ChildSlots)src.ValueElement16.__getDeepCopy(GlobalContext);
			ValueElement17 = (ChildSlots)src.ValueElement17.__getDeepCopy(GlobalContext);
			ValueElement18 = (ChildSlots)src.ValueElement18.__getDeepCopy(GlobalContext);
			ShortValue1 = src.ShortValue1;
			ShortValue2 = src.ShortValue2;
			ShortValue3 = src.ShortValue3;
			ShortValue4 = src.ShortValue4;
			ShortValue5 = src.ShortValue5;
			DoubleValue = src.DoubleValue;
			LeftElement = (ChildSlots)src.LeftElement.__getDeepCopy(GlobalContext);
			RightElement = (ChildSlots)src.RightElement.__getDeepCopy(GlobalContext);
			PlotData = (PlotAxisConfig)src.PlotData.__getDeepCopy(GlobalContext);
			ShortValue6 = src.ShortValue6;
			Anchor = (FilledColorScheme)src.Anchor.__getDeepCopy(GlobalContext);
			Dock = (ElementLook)src.Dock.__getDeepCopy(GlobalContext);
			Layout = (FlagState)src.Layout.__getDeepCopy(GlobalContext);
			PlotOptions = (PlotVector)src.PlotOptions.__getDeepCopy(GlobalContext);
		}
		/// <summary>
		/// Ignores both flags and always returns false. Calling it swaps every child object for a
		/// fresh one.
		/// </summary>
		public virtual bool Reset(bool initRetains, bool inCopyCode, IGlobalContext GlobalContext)
		{
			__init(GlobalContext);
			bool __result = false;
			return __result;
		}
	}
}
