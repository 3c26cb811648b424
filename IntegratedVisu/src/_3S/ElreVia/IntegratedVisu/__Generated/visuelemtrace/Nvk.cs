/*
 * Holds two Nvl objects, jmh and jmq, which __init creates fresh and __MOVE replaces with deep
 * copies, so a __getDeepCopy result shares neither object with its source.
 */
namespace _3S.ElreVia.IntegratedVisu.__Generated.visuelemtrace {
	using _3S.ElreVia.VisuInterfaceExtensions.Trace;
	using _3S.ElreVia.BinaryValue;
	using _3S.ElreVia.IntegratedVisu.__Generated.visuelembase;
	using _3S.ElreVia.IntegratedVisu.__Generated.visuelemcallback;
	using _3S.ElreVia.IntegratedVisu.__Generated;
	using System.Windows;
	using _3S.ElreVia.VisuInterface;
	using _3S.ElreVia.ConvertedIECCode;
	using _3S.ElreVia.IntegratedVisu.__Generated.elreviaagent;
	using _3S.ElreVia.IntegratedVisu.__Generated.__Predefined;
	using _3S.ElreVia.IntegratedVisu.__Generated.visufplot;
	using _3S.ElreVia.VisuInterfaceExtensions.FPlot;
	using _3S.ElreVia.IntegratedVisu.__Generated.visuelemlist;
	using _3S.ElreVia.IntegratedVisu.__Generated.tracev2;
	using _3S.ElreVia.IntegratedVisu.__Generated.tracemgr2interfaces;
	using _3S.ElreVia.IntegratedVisu.__Generated.visuelemline;
	using _3S.ElreVia.IntegratedVisu.__Generated.visuelem;
	using _3S.ElreVia.IntegratedVisu.__Generated.visueletconverter;
	using _3S.ElreVia.IntegratedVisu.__Generated.visuelemdyntext;
	using _3S.ElreVia.IntegratedVisu.__Generated.visuelemcheckbox;
	using _3S.ElreVia.IntegratedVisu.__Generated.visuelembutton;
	using static _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions;
	using _3S.ElreVia.IntegratedVisu.__Generated.visuelemtrace;
	public class Nvk {
		/// <summary>
		/// Created by __init and deep-copied in __MOVE together with jmq.
		/// </summary>
		public _3S.ElreVia.IntegratedVisu.__Generated.visuelemtrace.Nvl jmh;
		public _3S.ElreVia.IntegratedVisu.__Generated.visuelemtrace.Nvl jmq;
		/// <summary>
		/// Runs arm, which runs __init, so both Nvl fields exist once the constructor returns.
		/// </summary>
		public Nvk(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext __globalcontext = (__GlobalContext) GlobalContext;
			arm((bool)false, (bool)false, GlobalContext);
		}
		
		/// <summary>
		/// Creates two separate Nvl instances, so jmh and jmq never start out as the same object.
		/// </summary>
		public virtual void __init(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext __globalcontext = (__GlobalContext) GlobalContext;
			this.jmh = new _3S.ElreVia.IntegratedVisu.__Generated.visuelemtrace.Nvl(GlobalContext);
			this.jmq = new _3S.ElreVia.IntegratedVisu.__Generated.visuelemtrace.Nvl(GlobalContext);
		}
		
		#region __CGINTERN 
		/// <summary>
		/// Builds a new Nvk and lets __MOVE overwrite its fresh members with copies of this one.
		/// </summary>
		public virtual object __getDeepCopy(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext __globalcontext = (__GlobalContext) GlobalContext;
			_3S.ElreVia.IntegratedVisu.__Generated.visuelemtrace.Nvk __dcfbvar = new _3S.ElreVia.IntegratedVisu.__Generated.visuelemtrace.Nvk(GlobalContext);
			__dcfbvar.__MOVE(this, GlobalContext);
			return __dcfbvar;
		}
		
		/// <summary>
		/// Each Nvl is copied through its own __getDeepCopy, so later changes to the source do not
		/// reach the copy; the cast throws if obj is not an Nvk.
		/// </summary>
		public virtual void __MOVE(object obj, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			_3S.ElreVia.IntegratedVisu.__Generated.visuelemtrace.Nvk dcfbvar0 = (_3S.ElreVia.IntegratedVisu.__Generated.visuelemtrace.Nvk)obj;
			this.jmh = (_3S.ElreVia.IntegratedVisu.__Generated.visuelemtrace.Nvl)(dcfbvar0.jmh).__getDeepCopy(GlobalContext);
			this.jmq = (_3S.ElreVia.IntegratedVisu.__Generated.visuelemtrace.Nvl)(dcfbvar0.jmq).__getDeepCopy(GlobalContext);
		}
		#endregion
		
		/// <summary>
		/// Always returns false; calling it again replaces both Nvl fields with new instances.
		/// </summary>
		public virtual bool arm(bool initRetains, bool inCopyCode, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			this.__init(GlobalContext);
			bool result = (bool)false;
			return result;
		}
	}
}
