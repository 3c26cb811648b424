/*
 * Holds plot view state, plot label data and a table of shared numeric constants as three plain
 * classes with public fields. PlotViewport and PlotLabel follow one pattern. Their context-taking
 * constructor calls Activate, which calls __init to set every field to its starting value. Their
 * __getDeepCopy builds a new instance and fills it through __MOVE, which copies field by field
 * from a source cast to the same class. PlotConstants sets its values once, in its constructor.
 */
using System;

#pragma warning disable
#pragma warning disable 109
#pragma warning disable 162
#pragma warning disable 219
#pragma warning disable 612
#pragma warning disable 693
#pragma warning disable 1591

using PELTELOR.ElreVia.VisuGenerated;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
using PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot
{


public class PlotViewport
{
	
	public double MinX;
	
	public double MinY;
	
	public double MaxX;
	
	public double MaxY;
	
	public double ScaleX;
	
	public double ScaleY;
	
	public double OffsetX;
	
	public double OffsetY;
	
	public double CursorX;
	
	public double CursorY;
	
	public System.Int16 SampleCount;
	
	public System.Int16 SelectedIndex;
	
	public System.Int16 GridStep;
	
	public System.Int16 LineWidth;
	
	public System.Int16 ViewFlags;
	
	public System.Int16 ViewMode;
	
	public System.Int16 Priority;
	
	/// <summary>
	/// Runs Activate, so every field ends up zero through __init. The parameterless constructor
	/// below skips that step and relies on the runtime defaults, which are also zero.
	/// </summary>
	public PlotViewport(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		
		__GlobalContext __context = (__GlobalContext)GlobalContext;
		this.Activate(false, false, GlobalContext);
	}
	
	public PlotViewport()
	{
		
	}
	
	public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		
		__GlobalContext __context = (__GlobalContext)GlobalContext;
		this.MinX = (double)0.0;
		this.MinY = (double)0.0;
		this.MaxX = (double)0.0;
		this.MaxY = (double)0.0;
		this.ScaleX = (double)0.0;
		this.ScaleY = (double)0.0;
		this.OffsetX = (double)0.0;
		this.OffsetY = (double)0.0;
		this.CursorX = (double)0.0;
		this.CursorY = (double)0.0;
		this.SampleCount = (System.Int16)0;
		this.SelectedIndex = (System.Int16)0;
		this.GridStep = (System.Int16)0;
		this.LineWidth = (System.Int16)0;
		this.ViewFlags = (System.Int16)0;
		this.ViewMode = (System.Int16)0;
		this.Priority = (System.Int16)0;
	}
	
	public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		
		__GlobalContext __context = (__GlobalContext)GlobalContext;
		// Uses the parameterless constructor because __MOVE overwrites every field right after, so
		// running __init first would change nothing in the result.
		PlotViewport __copy = new PlotViewport();
		__copy.__MOVE(this, GlobalContext);
		return __copy;
	}
	
	public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		// The cast throws InvalidCastException if obj is not a PlotViewport. A null obj casts to
		// null and then fails with NullReferenceException at the first field read.
		PlotViewport __src = (PlotViewport)obj;
		this.MinX = __src.MinX;
		this.MinY = __src.MinY;
		this.MaxX = __src.MaxX;
		this.MaxY = __src.MaxY;
		this.ScaleX = __src.ScaleX;
		this.ScaleY = __src.ScaleY;
		this.OffsetX = __src.OffsetX;
		this.OffsetY = __src.OffsetY;
		this.CursorX = __src.CursorX;
		this.CursorY = __src.CursorY;
		this.SampleCount = __src.SampleCount;
		this.SelectedIndex = __src.SelectedIndex;
		this.GridStep = __src.GridStep;
		this.LineWidth = __src.LineWidth;
		this.ViewFlags = __src.ViewFlags;
		this.ViewMode = __src.ViewMode;
		this.Priority = __src.Priority;
	}
	/// <summary>
	/// Resets the instance to its initial values through __init and returns false in every case.
	/// </summary>
	public virtual bool Activate(bool initRetains, bool inCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		this.__init(GlobalContext);
		bool result = (bool)false;
		return result;
	}
} // PlotViewport




public class PlotLabel
{
	
	public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString Title;
	
	public System.Int16 Index;
	
	public System.Int16 Level;
	
	public PlotLabel(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		
		__GlobalContext __context = (__GlobalContext)GlobalContext;
		this.Activate(false, false, GlobalContext);
	}
	
	public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		
		__GlobalContext __context = (__GlobalContext)GlobalContext;
		// Each __init call creates a fresh Title instance, constructed with 40, and drops any
		// earlier Title object rather than clearing it.
		this.Title = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(40);
		this.Index = (System.Int16)0;
		this.Level = (System.Int16)0;
	}
	
	public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		
		__GlobalContext __context = (__GlobalContext)GlobalContext;
		// Uses the context constructor so the copy already owns its own Title before __MOVE runs.
		// __MOVE then calls Title.__MOVE on that instance instead of assigning the source
		// reference, so the copy and the source hold two different Title objects.
		PlotLabel __copy = new PlotLabel(GlobalContext);
		__copy.__MOVE(this, GlobalContext);
		return __copy;
	}
	
	public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		PlotLabel __src = (PlotLabel)obj;
		this.Title.__MOVE(__src.Title);
		this.Index = __src.Index;
		this.Level = __src.Level;
	}
	public virtual bool Activate(bool initRetains, bool inCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		this.__init(GlobalContext);
		bool result = (bool)false;
		return result;
	}
} // PlotLabel



public class PlotConstants
{
	
	/// <summary>
	/// Each FlagBitN holds 2 to the power N, for example FlagBit3 = 8, FlagBit12 = 4096 and
	/// FlagBit17 = 131072. Because each has a single bit set, they can be combined with bitwise OR.
	/// Bits 9 to 11, 14 and 15 have no field.
	/// </summary>
	public System.Int64 FlagBit0;
	
	public System.Int64 FlagBit1;
	
	public System.Int64 FlagBit2;
	
	public System.Int64 FlagBit3;
	
	public System.Int64 FlagBit4;
	
	public System.Int64 FlagBit5;
	
	public System.Int64 FlagBit6;
	
	public System.Int64 FlagBit7;
	
	public System.Int64 FlagBit8;
	
	public System.Int64 FlagBit12;
	
	public System.Int64 FlagBit13;
	
	public System.Int64 FlagBit16;
	
	public System.Int64 FlagBit17;
	
	/// <summary>
	/// Holds about 180 divided by pi in single precision. Multiplying an angle in radians by it
	/// gives degrees, for example 1.5708 times 57.2958 is about 90.
	/// </summary>
	public System.Single RadiansToDegrees;
	
	public System.Int16 UnsetSentinel;
	
	/// <summary>
	/// Sets all values here rather than in __Init, so they hold as soon as an instance exists. The
	/// fields stay public and can still be overwritten afterwards.
	/// </summary>
	public PlotConstants(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		this.FlagBit0 = (System.Int64)1;
		this.FlagBit1 = (System.Int64)2;
		this.FlagBit2 = (System.Int64)4;
		this.FlagBit3 = (System.Int64)8;
		this.FlagBit4 = (System.Int64)16;
		this.FlagBit5 = (System.Int64)32;
		this.FlagBit6 = (System.Int64)64;
		this.FlagBit7 = (System.Int64)128;
		this.FlagBit8 = (System.Int64)256;
		this.FlagBit12 = (System.Int64)4096;
		this.FlagBit13 = (System.Int64)8192;
		this.FlagBit16 = (System.Int64)65536;
		this.FlagBit17 = (System.Int64)131072;
		this.RadiansToDegrees = (System.Single)57.2958F;
		this.UnsetSentinel = (System.Int16)(-30000);
	}
	/// <summary>
	/// Assigns nothing; the values above come only from the constructor.
	/// </summary>
	public void __Init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		
		__GlobalContext __context = (__GlobalContext)GlobalContext;
	}
} // PlotConstants
}

#pragma warning restore
#pragma warning restore 109
#pragma warning restore 162
#pragma warning restore 219
#pragma warning restore 612
#pragma warning restore 693
#pragma warning restore 1591
