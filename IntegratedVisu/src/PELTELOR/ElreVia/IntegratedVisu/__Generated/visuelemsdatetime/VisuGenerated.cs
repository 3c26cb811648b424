/*
 * Builds a small tree of state objects: Spn holds a VisuPoint, two Spp and two Sql instances, Spp
 * holds flags plus Sqa and ChildSlots children, Sqa holds flags and Int16 values, and Sql holds
 * long values plus ChildSlots. Every class is constructed from a GlobalContext that must be a
 * __GlobalContext, and each constructor used here runs arm, which runs __init to set defaults and
 * allocate children. __getDeepCopy builds a fresh instance and __MOVE overwrites its fields from
 * the source, calling __getDeepCopy on each child. The result is a copy that shares no child
 * objects with the original.
 */
using System;
using PELTELOR.ElreVia;

using System.Windows.Forms;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime
{
	public class Spn
	{
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint gzv;
		public Spp spo;
		public Spp sqk;
	
		public Sql kvt;
	
		public Sql kwc;


		/// <summary>
		/// A new Spn already owns five fresh children because arm runs __init. The cast throws
		/// InvalidCastException when GlobalContext is not a __GlobalContext.
		/// </summary>
		public Spn(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		 {
			__GlobalContext f__globalContext = (__GlobalContext) GlobalContext;
			this.arm(false,false,GlobalContext);
		}


		public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
				__GlobalContext f__globalContext = (__GlobalContext) GlobalContext;
				this.gzv = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint ( GlobalContext );
				this.spo= new Spp(GlobalContext);
				this.sqk= new Spp(GlobalContext);
				this.kvt = new Sql ( GlobalContext );
				this.kwc = new Sql ( GlobalContext );
		}

		
		/// <summary>
		/// The constructor first allocates fresh children. __MOVE then replaces each of them with a
		/// copy of this instance's child, so the returned Spn and this one share no child objects.
		/// </summary>
		public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext f__globalContext = (__GlobalContext) GlobalContext;
			Spn temp = new Spn(GlobalContext);
			temp.__MOVE(this, GlobalContext);
			return temp;
		}
		
		/// <summary>
		/// obj must be an Spn whose five fields are all set. A null obj or a null field throws
		/// NullReferenceException when its __getDeepCopy is called. Each field is reassigned rather
		/// than filled in place, so outside references to this instance's old children keep their
		/// old values.
		/// </summary>
		public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			Spn temp15 = (Spn) obj;
			this.gzv = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint) temp15.gzv.__getDeepCopy(GlobalContext);
			this.spo = (Spp) temp15.spo.__getDeepCopy(GlobalContext);
			this.sqk = (Spp) temp15.sqk.__getDeepCopy(GlobalContext);
			this.kvt = (Sql) temp15.kvt.__getDeepCopy(GlobalContext);
			this.kwc = (Sql) temp15.kwc.__getDeepCopy(GlobalContext);
		}

		/// <summary>
		/// Calling arm again rebuilds every child through __init, which discards the current state,
		/// and it returns false in every case.
		/// </summary>
		public virtual bool arm(bool csv,bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			this.__init(GlobalContext);
			bool __arm = false;
 
			return __arm;
		}


	}


	public class Spp
	{
	
		public bool spq;
	
		public bool spr;
		
		public bool sps;
		
		public bool spt;
		
		public bool spu;
		
		public bool spv;
		
		public bool spw;
		
		public bool spx;
		
		public bool spy;
	
		public Sqa spz;
		
		public Sqa sqf;
		
		public Sqa sqg;
	
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots sqh;
		
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots sqi;
		
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots sqj;


		/// <summary>
		/// Runs arm, so a new Spp starts with every flag false and six freshly allocated children.
		/// </summary>
		public Spp(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		 {
			__GlobalContext f__globalContext = (__GlobalContext) GlobalContext;
			this.arm(false,false,GlobalContext);
		}


		public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
				__GlobalContext f__globalContext = (__GlobalContext) GlobalContext;
				this.spq = false;
				this.spr = false;
				this.sps = false;
				this.spt = false;
				this.spu = false;
				this.spv = false;
				this.spw = false;
				this.spx = false;
				this.spy = false;
				this.spz = new Sqa ( GlobalContext );
				this.sqf = new Sqa ( GlobalContext );
				this.sqg = new Sqa ( GlobalContext );
				this.sqh = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots ( GlobalContext );
				this.sqi = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots ( GlobalContext );
				this.sqj = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots ( GlobalContext );
		}

		
		/// <summary>
		/// As in Spn, the children that the constructor allocates are replaced by deep copies in
		/// __MOVE.
		/// </summary>
		public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext f__globalContext = (__GlobalContext) GlobalContext;
			Spp temp = new Spp(GlobalContext);
			temp.__MOVE(this, GlobalContext);
			return temp;
		}
		
		public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			// A null obj or a null source child throws NullReferenceException.
			Spp temp16 = (Spp) obj;
			// The nine bool fields are copied by value.
			this.spq = temp16.spq;
			this.spr = temp16.spr;
			this.sps = temp16.sps;
			this.spt = temp16.spt;
			this.spu = temp16.spu;
			this.spv = temp16.spv;
			this.spw = temp16.spw;
			this.spx = temp16.spx;
			this.spy = temp16.spy;
			// The six object fields are deep-copied, so the copy and the source never share an Sqa
			// or a ChildSlots.
			this.spz = (Sqa) temp16.spz.__getDeepCopy(GlobalContext);
			this.sqf = (Sqa) temp16.sqf.__getDeepCopy(GlobalContext);
			this.sqg = (Sqa) temp16.sqg.__getDeepCopy(GlobalContext);
			this.sqh = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots) temp16.sqh.__getDeepCopy(GlobalContext);
			this.sqi = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots) temp16.sqi.__getDeepCopy(GlobalContext);
			this.sqj = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots) temp16.sqj.__getDeepCopy(GlobalContext);
		}

		/// <summary>
		/// Calling arm resets all flags to false and swaps every child for a new instance, and it
		/// always returns false.
		/// </summary>
		public virtual bool arm(bool csv,bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			this.__init(GlobalContext);
			bool __arm = false;
 
			return __arm;
		}


	}


	public class Sqa
	{
	
		public bool sqb;
		
		public bool sqc;
	
		public Int16 sqd;
		
		public Int16 sqe;
		
		
		/// <summary>
		/// Goes through arm and __init, so both flags start false and both Int16 fields start at 0.
		/// </summary>
		public Sqa(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext f__globalContext = (__GlobalContext) GlobalContext;
			this.arm(false,false,GlobalContext);
		}
		
		/// <summary>
		/// Skips arm and __init, leaving C# defaults (false and 0), which match what __init sets.
		/// It takes no GlobalContext, so nothing is cast on this path.
		/// </summary>
		public Sqa()
		{
		}

		public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
				__GlobalContext f__globalContext = (__GlobalContext) GlobalContext;
				this.sqb = false;
				this.sqc = false;
				this.sqd = 0;
				this.sqe = 0;
		}

		
		public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext f__globalContext = (__GlobalContext) GlobalContext;
			// Uses the parameterless constructor because __MOVE overwrites all four fields, so
			// running __init first would add nothing.
			Sqa temp = new Sqa();
			temp.__MOVE(this, GlobalContext);
			return temp;
		}
		
		public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			Sqa temp17 = (Sqa) obj;
			this.sqb = temp17.sqb;
			this.sqc = temp17.sqc;
			this.sqd = temp17.sqd;
			this.sqe = temp17.sqe;
		}

		/// <summary>
		/// Calling arm again resets all four fields to false or 0 and returns false.
		/// </summary>
		public virtual bool arm(bool csv,bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			this.__init(GlobalContext);
			bool __arm = false;
 
			return __arm;
		}


	}


	public class Sql
	{
	
		public long sqm;
		
		public long sqn;
	
		public long oyz;
		
		public long oza;
		
		public long sqo;
		
		public long sqp;

		public long sqq;
		
		public long sqr;
	
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots sqs;

		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots sqt;

		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots squ;


		public Sql(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		 {
			__GlobalContext f__globalContext = (__GlobalContext) GlobalContext;
			this.arm(false,false,GlobalContext);
		}


		/// <summary>
		/// Here sqo and sqp are derived from oyz and oza only at this point, so a later change to
		/// oyz or oza leaves them as they are until __init runs again.
		/// </summary>
		public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
				__GlobalContext f__globalContext = (__GlobalContext) GlobalContext;
				this.sqm = 1388534400000L;
				this.sqn = 1388556000000L;
				this.oyz = 1388534400000L;
				this.oza = 1388556000000L;
				// Worked value: 1000000 + 1388534400000 = 1388535400000.
				this.sqo = (1000000L + this.oyz);
				// Integer division truncates an odd difference. Worked value: (1388556000000 -
				// 1388534400000) / 2 = 10800000, so sqp = 1388534400000 + 1000000 + 10800000 =
				// 1388546200000.
				this.sqp = (1000000L + this.oyz) + ((this.oza - this.oyz) / 2L);
				this.sqq = 0L;
				this.sqr = 0L;
				this.sqs = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots ( GlobalContext );
				this.sqt = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots ( GlobalContext );
				this.squ = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots ( GlobalContext );
		}

		
		public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext f__globalContext = (__GlobalContext) GlobalContext;
			// The constructor first runs __init with its defaults. __MOVE then copies all eight
			// longs and replaces the three ChildSlots with deep copies.
			Sql temp = new Sql(GlobalContext);
			temp.__MOVE(this, GlobalContext);
			return temp;
		}
		
		public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			// A null obj or a null ChildSlots in the source throws NullReferenceException. The
			// long fields, including sqo and sqp, are copied as stored and are not recomputed.
			Sql temp18 = (Sql) obj;
			this.sqm = temp18.sqm;
			this.sqn = temp18.sqn;
			this.oyz = temp18.oyz;
			this.oza = temp18.oza;
			this.sqo = temp18.sqo;
			this.sqp = temp18.sqp;
			this.sqq = temp18.sqq;
			this.sqr = temp18.sqr;
			this.sqs = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots) temp18.sqs.__getDeepCopy(GlobalContext);
			this.sqt = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots) temp18.sqt.__getDeepCopy(GlobalContext);
			this.squ = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots) temp18.squ.__getDeepCopy(GlobalContext);
		}

		/// <summary>
		/// Calling arm again restores every long to its __init default, recomputes sqo and sqp, and
		/// returns false.
		/// </summary>
		public virtual bool arm(bool csv,bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			this.__init(GlobalContext);
			bool __arm = false;
 
			return __arm;
		}


	}


}
