/*
 * Holds the objects a plot element needs while painting and hands them out through the
 * IVisuPaintContext getters. The fields are public and start out null. Inside this class only
 * __init and __MOVE write them, so they must be assigned directly before the getters return
 * anything. Several getters return a field under another name: GetSurface returns RenderSettings,
 * GetBrush returns Layout, GetIndexes returns Widths and GetPen returns InputHandler.
 * PlotLabelElement.Paint reads GetPen, GetSurface and GetBrush from such a context. A copy made by
 * __getDeepCopy shares every referenced object with its source.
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

public class PlotDrawState : IVisuPaintContext
{
	public IStringApproxMeasurer2 Measurer;
	/// <summary>
	/// Returned by GetIndexes as the same array object, so a caller that changes its elements
	/// changes them here too.
	/// </summary>
	public System.Int16[] Widths;
	public IDrawContext DrawContext;
	/// <summary>
	/// Returned by GetPen; PlotLabelElement.Paint with Mode 1 or 2 calls drawing methods on it, so
	/// it must be set for such painting.
	/// </summary>
	public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElement InputHandler;
	public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 RenderSettings;
	public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RenderTarget Layout;
	public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString Namespace;
	
	public PlotDrawState(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		
		// The cast result is unused, but passing a context of any other type than __GlobalContext
		// makes construction throw InvalidCastException.
		__GlobalContext __context = (__GlobalContext)GlobalContext;
		this.Activate(false, false, GlobalContext);
	}
	
	/// <summary>
	/// Clears every field to null; it runs from Activate and therefore from the constructor.
	/// </summary>
	public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		
		__GlobalContext __context = (__GlobalContext)GlobalContext;
		this.Measurer = (IStringApproxMeasurer2)null;
		this.Widths = (System.Int16[])null;
		this.DrawContext = (IDrawContext)null;
		this.InputHandler = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElement)null;
		this.RenderSettings = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2)null;
		this.Layout = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RenderTarget)null;
		this.Namespace = (PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString)null;
	}
	
	/// <summary>
	/// The copy is built by the constructor and then filled by __MOVE, so it holds the same
	/// references as this object rather than copies of them.
	/// </summary>
	public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		
		__GlobalContext __context = (__GlobalContext)GlobalContext;
		PlotDrawState __copy = new PlotDrawState(GlobalContext);
		__copy.__MOVE(this, GlobalContext);
		return __copy;
	}
	
	public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		PlotDrawState __src = (PlotDrawState)obj;
		this.Measurer = __src.Measurer;
		this.Widths = __src.Widths;
		this.DrawContext = __src.DrawContext;
		this.InputHandler = __src.InputHandler;
		this.RenderSettings = __src.RenderSettings;
		this.Layout = __src.Layout;
		this.Namespace = __src.Namespace;
	}
	/// <summary>
	/// Runs __init and always returns false; neither flag is read. Calling it on a live object
	/// drops every reference it held.
	/// </summary>
	public virtual bool Activate(bool initRetains, bool inCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		this.__init(GlobalContext);
		bool result = (bool)false;
		return result;
	}
	
	public virtual void Release(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
	}
	
	/// <summary>
	/// Like the other getters, this returns null until the matching field is assigned after
	/// construction or Activate.
	/// </summary>
	public virtual PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 GetSurface(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 result = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2)null;
		result = this.RenderSettings;
		return result;
	}
	
	public virtual PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RenderTarget GetBrush(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RenderTarget result = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RenderTarget)null;
		result = this.Layout;
		return result;
	}
	
	public virtual System.Int16[] GetIndexes(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		System.Int16[] result = (System.Int16[])null;
		result = this.Widths;
		return result;
	}
	
	public virtual PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString GetNamespace(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString result = (PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString)null;
		result = this.Namespace;
		return result;
	}
	
	public virtual IStringApproxMeasurer2 GetTextMeasurer(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		PELTELOR.ElreVia.VisuGenerated.IStringApproxMeasurer2 result = (PELTELOR.ElreVia.VisuGenerated.IStringApproxMeasurer2)null;
		result = this.Measurer;
		return result;
	}
	
	public virtual IDrawContext GetDrawContext(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IDrawContext result = (PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IDrawContext)null;
		result = this.DrawContext;
		return result;
	}
	
	public virtual PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElement GetPen(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElement result = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElement)null;
		result = this.InputHandler;
		return result;
	}
} // PlotDrawState
}
