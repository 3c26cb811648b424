/*
 * Holds the settings for one trend graph and lets them be reset, copied and given line-graph
 * defaults. Construction runs FB_Init, which calls __init to zero the scalars and allocate fresh
 * style and color objects, so every nested object exists before Initialize writes into it.
 * __getDeepCopy builds a new instance and then has __MOVE overwrite it from the source,
 * deep-copying each nested object so the copy shares none of them. TrendDirection supplies named
 * short codes for directions.
 */
using System;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace;
using PELTELOR.ElreVia.VisuInterfaceExtensions.Trace;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace
{
	public class TrendConfiguration : PELTELOR.ElreVia.VisuInterfaceExtensions.Trace.IVisu_FbGraphTypeConfig
	{
		public short graphType;
		public string graphTypeName;
		public Aae lineStyle;
		public short drawMode;
		public bool lowerLimitEnabled;
		public bool upperLimitEnabled;
		public float lowerLimit;
		public float upperLimit;
		public Aae lowerLimitStyle;
		public Aae upperLimitStyle;
		public FilledColorScheme color;
		/// <summary>
		/// Calls FB_Init with both flags false; the cast to __GlobalContext throws
		/// InvalidCastException if the context is some other implementation.
		/// </summary>
		public TrendConfiguration(IGlobalContext GlobalContext)
		{
			__GlobalContext ec = (__GlobalContext)GlobalContext;
			this.FB_Init(false,false,GlobalContext);
		}
		public virtual void __init(IGlobalContext GlobalContext){
			__GlobalContext ec = (__GlobalContext)GlobalContext;
			this.graphType=0;
			this.graphTypeName="";
			this.lineStyle = new Aae(GlobalContext);
			this.drawMode=0;
			this.lowerLimitEnabled=false;
			this.upperLimitEnabled=false;
			this.lowerLimit=0;
			this.upperLimit=0;
			this.lowerLimitStyle = new Aae(GlobalContext);
			this.upperLimitStyle = new Aae(GlobalContext);
			this.color = new FilledColorScheme(GlobalContext);
		}
		public virtual object __getDeepCopy(IGlobalContext GlobalContext){
			__GlobalContext ec = (__GlobalContext)GlobalContext;
			TrendConfiguration copy = new TrendConfiguration(GlobalContext);
			// The constructor already allocated nested objects; __MOVE replaces them with copies
			// of the source's, so those first allocations are discarded.
			copy.__MOVE(this,GlobalContext);
			return copy;
		}
		/// <summary>
		/// Throws InvalidCastException if obj is not a TrendConfiguration; scalars and the
		/// immutable name string are assigned directly, while each nested object gets its own deep
		/// copy.
		/// </summary>
		public virtual void __MOVE(object obj, IGlobalContext GlobalContext){
			TrendConfiguration src = (TrendConfiguration)obj;
			this.graphType = src.graphType;
			this.graphTypeName = src.graphTypeName;
			this.lineStyle = (Aae)src.lineStyle.__getDeepCopy(GlobalContext);
			this.drawMode = src.drawMode;
			this.lowerLimitEnabled = src.lowerLimitEnabled;
			this.upperLimitEnabled = src.upperLimitEnabled;
			this.lowerLimit = src.lowerLimit;
			this.upperLimit = src.upperLimit;
			this.lowerLimitStyle = (Aae)src.lowerLimitStyle.__getDeepCopy(GlobalContext);
			this.upperLimitStyle = (Aae)src.upperLimitStyle.__getDeepCopy(GlobalContext);
			this.color = (FilledColorScheme)src.color.__getDeepCopy(GlobalContext);
		}
		/// <summary>
		/// Ignores both flags, resets every field through __init and always returns false.
		/// </summary>
		public virtual bool FB_Init(bool initRetains,bool inCopyCode,IGlobalContext GlobalContext){
			this.__init(GlobalContext);
			bool retVal = false;
			return retVal;
		}
		public virtual bool Initialize(IGlobalContext GlobalContext){
			// Sets defaults for a line graph. Both limit styles take independent copies of the
			// line color and line setting, so editing one style later does not change the others.
			bool retVal = false;
			this.graphType = 1;
			this.graphTypeName = "LineType";
			this.lineStyle.vi = 1;
			// Set before the copies below, so both limit styles start with this SecondaryColor
			// value.
			this.lineStyle.on.SecondaryColor = 16711680;
			this.lowerLimitStyle.on = (FilledColorScheme)this.lineStyle.on.__getDeepCopy(GlobalContext);
			this.upperLimitStyle.on = (FilledColorScheme)this.lineStyle.on.__getDeepCopy(GlobalContext);
			this.lowerLimitStyle.qm = (ElementLook)this.lineStyle.qm.__getDeepCopy(GlobalContext);
			this.upperLimitStyle.qm = (ElementLook)this.lineStyle.qm.__getDeepCopy(GlobalContext);
			// A draw mode of 0 makes Paint skip drawing until the configuration is edited.
			this.drawMode = 0;
			this.lowerLimitEnabled = false;
			this.upperLimitEnabled = false;
			this.lowerLimit = 0.0f;
			this.upperLimit = 0.0f;
			// Reports success unconditionally; members of lineStyle other than vi and
			// on.SecondaryColor keep whatever values they had.
			retVal = true;
			return retVal;
		}
		/// <summary>
		/// Empty, so calling it leaves every field as it was.
		/// </summary>
		public virtual void Reinitialize(IGlobalContext GlobalContext){
		}
	}
	/// <summary>
	/// Direction codes from 0 to 4. None is 0.
	/// </summary>
	public class TrendDirection
	{
		/// <summary>
		/// Plain short constants, not an enum, so nothing restricts a stored direction to these
		/// five values.
		/// </summary>
		public const short None=0;
		public const short Up=1;
		public const short Down=2;
		public const short Left=3;
		public const short Right=4;
	}
}
