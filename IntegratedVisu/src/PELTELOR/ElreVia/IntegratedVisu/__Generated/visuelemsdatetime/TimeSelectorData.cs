using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime
{
	// The time selector's records, which TimeSelectorElement names.
	// Their members are those that TimeSelectorElement reads and writes, under the names and in
	// the types it uses; ovl is the state of this cycle and ovu that of the last paint, compared field by field.

	/// <summary>A selected value (yqc, written to the bound variable) and its "none" flag (ovq).</summary>
	public class SelectionValue
	{
		public long yqc;
		public bool ovq;
		public SelectionValue(IGlobalContext GlobalContext) { __init(GlobalContext); }
		public virtual void __init(IGlobalContext GlobalContext) { yqc = 0L; ovq = false; }
		public virtual object __getDeepCopy(IGlobalContext GlobalContext)
		{
			SelectionValue result = new SelectionValue(GlobalContext);
			result.__MOVE(this, GlobalContext);
			return result;
		}
		public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
		{
			SelectionValue src = (SelectionValue)obj;
			yqc = src.yqc;
			ovq = src.ovq;
		}
	}

	/// <summary>
	/// What the selector painted: the text offset (ypz, 0 until measured) and the value shown (yqa). The moved-in file
	/// called it SelectionSnapshot, the name that DateRangeSelector (of this tree) gives its own flags record.
	/// </summary>
	public class TimeSelectorSnapshot
	{
		public short ypz;
		public SelectionValue yqa;
		public TimeSelectorSnapshot(IGlobalContext GlobalContext) { __init(GlobalContext); }
		public virtual void __init(IGlobalContext GlobalContext) { ypz = 0; yqa = new SelectionValue(GlobalContext); }
		public virtual object __getDeepCopy(IGlobalContext GlobalContext)
		{
			TimeSelectorSnapshot result = new TimeSelectorSnapshot(GlobalContext);
			result.__MOVE(this, GlobalContext);
			return result;
		}
		public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
		{
			TimeSelectorSnapshot src = (TimeSelectorSnapshot)obj;
			ypz = src.ypz;
			yqa = (SelectionValue)src.yqa.__getDeepCopy(GlobalContext);
		}
	}

	/// <summary>The painted state now (ovl) and at the last paint (ovu), and the pending text measurement (qjo; the element sets -1 once it is read).</summary>
	public class DisplayStateData
	{
		public TimeSelectorSnapshot ovl;
		public TimeSelectorSnapshot ovu;
		public short qjo;
		public DisplayStateData(IGlobalContext GlobalContext) { __init(GlobalContext); }
		public virtual void __init(IGlobalContext GlobalContext)
		{
			ovl = new TimeSelectorSnapshot(GlobalContext);
			ovu = new TimeSelectorSnapshot(GlobalContext);
			qjo = 0;
		}
		public virtual object __getDeepCopy(IGlobalContext GlobalContext)
		{
			DisplayStateData result = new DisplayStateData(GlobalContext);
			result.__MOVE(this, GlobalContext);
			return result;
		}
		public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
		{
			DisplayStateData src = (DisplayStateData)obj;
			ovl = (TimeSelectorSnapshot)src.ovl.__getDeepCopy(GlobalContext);
			ovu = (TimeSelectorSnapshot)src.ovu.__getDeepCopy(GlobalContext);
			qjo = src.qjo;
		}
	}

	/// <summary>The value as selected now (ovl) and as last exchanged with the variable (ovu).</summary>
	public class ValueSelectionData
	{
		public SelectionValue ovl;
		public SelectionValue ovu;
		public ValueSelectionData(IGlobalContext GlobalContext) { __init(GlobalContext); }
		public virtual void __init(IGlobalContext GlobalContext)
		{
			ovl = new SelectionValue(GlobalContext);
			ovu = new SelectionValue(GlobalContext);
		}
		public virtual object __getDeepCopy(IGlobalContext GlobalContext)
		{
			ValueSelectionData result = new ValueSelectionData(GlobalContext);
			result.__MOVE(this, GlobalContext);
			return result;
		}
		public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
		{
			ValueSelectionData src = (ValueSelectionData)obj;
			ovl = (SelectionValue)src.ovl.__getDeepCopy(GlobalContext);
			ovu = (SelectionValue)src.ovu.__getDeepCopy(GlobalContext);
		}
	}

	/// <summary>
	/// The selector's frame: drawn when tzj is set, with the colours tqd and the look tqe that SetConfig copies
	/// in as DateRangeSelector.SetTimeMode copies the same LongRange and LayoutRecord into its FilledColorScheme
	/// and ElementLook; yrf is an item's extent, tjf the flag that the label texts take over.
	/// </summary>
	public class SelectorConfigData
	{
		public bool tjf;
		public FilledColorScheme tqd;
		public ElementLook tqe;
		public bool tzj;
		public short yrf;
		public SelectorConfigData(IGlobalContext GlobalContext) { __init(GlobalContext); }
		public virtual void __init(IGlobalContext GlobalContext)
		{
			tjf = false;
			tqd = new FilledColorScheme(GlobalContext);
			tqe = new ElementLook(GlobalContext);
			tzj = false;
			yrf = 0;
		}
		public virtual object __getDeepCopy(IGlobalContext GlobalContext)
		{
			SelectorConfigData result = new SelectorConfigData(GlobalContext);
			result.__MOVE(this, GlobalContext);
			return result;
		}
		public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
		{
			SelectorConfigData src = (SelectorConfigData)obj;
			tjf = src.tjf;
			tqd = (FilledColorScheme)src.tqd.__getDeepCopy(GlobalContext);
			tqe = (ElementLook)src.tqe.__getDeepCopy(GlobalContext);
			tzj = src.tzj;
			yrf = src.yrf;
		}
	}

	/// <summary>One selectable time (VisuStructTime, which __PublicObjectFactory creates for the host): its value yqc.</summary>
	public class TimeStruct : IGenericSetterProvider
	{
		public long yqc;
		public TimeStruct(IGlobalContext GlobalContext) { yqc = 0L; }
		/// <summary>
		/// Sets the time by its key (the public factory creates the struct for the host, which sets it through this). The
		/// key is "yqc", lowercased as the other setters compare.
		/// </summary>
		public void SetValueGeneric(string key, object value)
		{
			if (key.ToLowerInvariant().Equals("yqc"))
			{
				yqc = System.Convert.ToInt64(value);
			}
		}
		public virtual object __getDeepCopy(IGlobalContext GlobalContext)
		{
			TimeStruct result = new TimeStruct(GlobalContext);
			result.yqc = yqc;
			return result;
		}
	}

	/// <summary>The selectable times (yrs, set by the host under key 1219111895) and their count (yru).</summary>
	public class TimeStructList
	{
		public TimeStruct[] yrs;
		public short yru;
		public TimeStructList(IGlobalContext GlobalContext) { yrs = null; yru = 0; }
		public virtual object __getDeepCopy(IGlobalContext GlobalContext)
		{
			TimeStructList result = new TimeStructList(GlobalContext);
			result.yru = yru;
			if (yrs != null)
			{
				result.yrs = new TimeStruct[yrs.Length];
				for (int i = 0; i < yrs.Length; i++)
				{
					result.yrs[i] = yrs[i] == null ? null : (TimeStruct)yrs[i].__getDeepCopy(GlobalContext);
				}
			}
			return result;
		}
	}

	/// <summary>The list of selectable times (yro) and whether the "none" item is shown after them (yrq).</summary>
	public class SelectionListData
	{
		public bool yrq;
		public TimeStructList yro;
		public SelectionListData(IGlobalContext GlobalContext) { yrq = false; yro = new TimeStructList(GlobalContext); }
		public virtual object __getDeepCopy(IGlobalContext GlobalContext)
		{
			SelectionListData result = new SelectionListData(GlobalContext);
			result.yrq = yrq;
			result.yro = (TimeStructList)yro.__getDeepCopy(GlobalContext);
			return result;
		}
	}

	/// <summary>
	/// The texts of the selector's items (TimeSelectorElement names it as the type of its LabelTexts field).
	/// yqu, which the paint calls for each item with the item's value
	/// and a flag, gives the value's text, as no text list is named for the items; the flag stays as the caller
	/// set it.
	/// </summary>
	public class LabelTextProvider
	{
		/// <summary>The global time control mode, taken over from SelectorConfigData.tjf when the element initialises.</summary>
		public bool tjf;
		public LabelTextProvider(IGlobalContext GlobalContext) { tjf = false; }
		public char[] yqu(long value, BoolWrapper active, IGlobalContext GlobalContext)
		{
			return value.ToString(System.Globalization.CultureInfo.InvariantCulture).ToCharArray();
		}
		public virtual object __getDeepCopy(IGlobalContext GlobalContext)
		{
			LabelTextProvider result = new LabelTextProvider(GlobalContext);
			result.tjf = tjf;
			return result;
		}
	}

	/// <summary>
	/// The text list of the time selector's "none" item (TimeSelectorElement reads the text
	/// TimeSelector_All from it): its name is empty, as ShadeAlpha's key, so the lookup finds no list.
	/// </summary>
	public class Ysm
	{
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ysn = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("");
	}
}
