/*
 * Declares a chain of nested data holders (Ags holds an Agt, Agt holds an array of Agu, and each
 * Agu holds an Agv wrapping an ElementList3), plus interfaces for the alarm and plot namespaces.
 * Each class resets itself when constructed: the constructor calls arm, which calls __init to give
 * every field its default value and then returns false. Copies come from __getDeepCopy, which
 * builds a fresh instance and then pulls the source's state in through __MOVE, though how deeply
 * each field is copied differs per class. Agu also accepts named values through SetValueGeneric.
 * The interfaces only declare members, and each member takes the global context as its last
 * argument.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visunativecontrol
{
	using System;
	using PELTELOR.ElreVia.ConvertedIECCode;
	using PELTELOR.ElreVia.IntegratedVisu.__Generated;
	using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
	using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
	using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm;
	using PELTELOR.ElreVia.VisuInterfaceExtensions;
	using PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable;

	/// <summary>
	/// A deep copy of Ags goes into Agt, but Agt shares its array, so a copied Ags and its source
	/// still refer to the same Agu elements.
	/// </summary>
	public class Ags 
	{
		public Agt hxh;
		
		public Ags(IGlobalContext GlobalContext)
		{
			// The cast throws InvalidCastException for any other IGlobalContext implementation, so
			// construction requires a __GlobalContext.
			__GlobalContext _globalContext = ((__GlobalContext)GlobalContext);
			// Fields get their defaults through arm and __init. Both are virtual, so an override
			// in a derived class runs here, before that class's own constructor body.
			arm(false,false,GlobalContext);
		}
		
		

		public virtual void __init(IGlobalContext GlobalContext)
		{
			__GlobalContext _globalContext = ((__GlobalContext)GlobalContext);
			hxh = new Agt(GlobalContext);
		}
			
		

		public virtual object __getDeepCopy(IGlobalContext GlobalContext)
		{
			__GlobalContext _globalContext = ((__GlobalContext)GlobalContext);
			// The new copy already holds a fresh Agt from construction, which __MOVE then
			// replaces.
			Ags copy = new Ags(GlobalContext);
			copy.__MOVE(this,GlobalContext);
			return copy;
		}
		
		

		public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
		{
			Ags assignfrom = (Ags)obj;
			// A null obj or a null hxh in the source throws NullReferenceException here.
			hxh = (Agt)assignfrom.hxh.__getDeepCopy(GlobalContext);
		}
		
		

		public virtual bool arm(bool bgo, bool baj, IGlobalContext GlobalContext)
		{
			// Calling arm on an existing object resets it, replacing hxh with a new Agt; the
			// result is always false.
			__init(GlobalContext);
			bool action__ret_val = (bool)false;
			return action__ret_val;
		}
	}
	
	
	
	public class Agt 
	{
		public Agu[] hxi;
		
		public short hxj;
		
		public Agt(IGlobalContext GlobalContext)
		{
			__GlobalContext _globalContext = ((__GlobalContext)GlobalContext);
			arm(false,false,GlobalContext);
		}
		
		

		public virtual void __init(IGlobalContext GlobalContext)
		{
			__GlobalContext _globalContext = ((__GlobalContext)GlobalContext);
			// hxi starts as null rather than an empty array, so readers must handle null until an
			// array is assigned.
			hxi = null;
			hxj = (short)0;
		}
			
		

		public virtual object __getDeepCopy(IGlobalContext GlobalContext)
		{
			__GlobalContext _globalContext = ((__GlobalContext)GlobalContext);
			Agt copy = new Agt(GlobalContext);
			copy.__MOVE(this,GlobalContext);
			return copy;
		}
		
		

		public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
		{
			Agt assignfrom = (Agt)obj;
			// Only the array reference is copied, so replacing an element in the copy also changes
			// the source. hxj, being a short, is copied by value.
			hxi = assignfrom.hxi;
			hxj = assignfrom.hxj;
		}
		
		

		public virtual bool arm(bool bgo, bool baj, IGlobalContext GlobalContext)
		{
			__init(GlobalContext);
			bool action__ret_val = (bool)false;
			return action__ret_val;
		}
	}
	
	
	
	/// <summary>
	/// SetValueGeneric maps the key "stmethod" to hxk, "m_pcall" to hxl, "resultparameter" to hxn,
	/// and two parameter keys into aco's ElementList3.
	/// </summary>
	public class Agu : IGenericSetterProvider
	{
		public __IecString hxk;
		
		public BoolVariable hxl;
		
		public Agv aco;
		
		public OnlineVariableElement2 hxn;
		
		public Agu(IGlobalContext GlobalContext)
		{
			__GlobalContext _globalContext = ((__GlobalContext)GlobalContext);
			arm(false,false,GlobalContext);
		}
		
		

		public virtual void __init(IGlobalContext GlobalContext)
		{
			__GlobalContext _globalContext = ((__GlobalContext)GlobalContext);
			// hxk must start as an object rather than null, because __MOVE calls hxk.__MOVE on the
			// copy instead of assigning the field.
			hxk = new __IecString();
			hxl = null;
			// Each Agu owns its own Agv, so SetValueGeneric writes only into this instance's list.
			aco = new Agv(GlobalContext);
			hxn = null;
		}
			
		

		public virtual object __getDeepCopy(IGlobalContext GlobalContext)
		{
			__GlobalContext _globalContext = ((__GlobalContext)GlobalContext);
			Agu copy = new Agu(GlobalContext);
			copy.__MOVE(this,GlobalContext);
			return copy;
		}
		
		

		/// <summary>
		/// Only aco is deep-copied; hxl and hxn are shared references, so the copy and the source
		/// point to the same Fj and OnlineVariableElement2 objects afterwards. hxk receives the source text through its
		/// own __MOVE instead of sharing the __IecString object.
		/// </summary>
		public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
		{
			Agu assignfrom = (Agu)obj;
			hxk.__MOVE(assignfrom.hxk);
			hxl = assignfrom.hxl;
			aco = (Agv)assignfrom.aco.__getDeepCopy(GlobalContext);
			hxn = assignfrom.hxn;
		}
		
		

		public void SetValueGeneric(string key, object value)
		{
			try
			{
				// Keys are lowered with invariant rules, so "StMethod" and "STMETHOD" both select
				// hxk. Keys matching none of the five branches are silently ignored. A null key
				// throws inside the try and is only logged.
				string key_lower = key.ToLowerInvariant();
				if(key_lower.Equals("stmethod"))
				{
					// Unlike __MOVE, this step replaces the hxk object. A value that is not a
					// string throws InvalidCastException and leaves hxk unchanged.
					hxk = new __IecString((string)value);
				}
				else if(key_lower.Equals("m_pcall"))
				{
					hxl = (BoolVariable)value;
				}
				else if(key_lower.Equals("parameters.methodparameters.parameters"))
				{
					// The element array and its count arrive under separate keys and are set
					// independently.
					aco.hxm.Elements = (OnlineVariableElement2[])value;
				}
				else if(key_lower.Equals("parameters.methodparameters.iparametercount"))
				{
					// Convert.ToInt16 accepts numbers or numeric strings, so "3" gives 3 and null
					// gives 0. A value of 40000 exceeds the range of short and throws
					// OverflowException, which is logged, and ElementCount keeps its old value.
					aco.hxm.ElementCount = Convert.ToInt16(value);
				}
				else if(key_lower.Equals("resultparameter"))
				{
					hxn = (OnlineVariableElement2)value;
				}
			}
			catch(Exception e)
			{
				// The exception is not rethrown, so a caller cannot tell that an assignment
				// failed; the only trace is this console output.
				Console.WriteLine("Invalid assignment: key = " + key + ", value = " + value);
				Console.WriteLine(e.StackTrace);
			}
		}
		
		

		public virtual bool arm(bool bgo, bool baj, IGlobalContext GlobalContext)
		{
			__init(GlobalContext);
			bool action__ret_val = (bool)false;
			return action__ret_val;
		}
	}
	
	
	
	public class Agv 
	{
		public ElementList3 hxm;
		
		public Agv(IGlobalContext GlobalContext)
		{
			__GlobalContext _globalContext = ((__GlobalContext)GlobalContext);
			arm(false,false,GlobalContext);
		}
		
		

		public virtual void __init(IGlobalContext GlobalContext)
		{
			__GlobalContext _globalContext = ((__GlobalContext)GlobalContext);
			hxm = new ElementList3(GlobalContext);
		}
			
		

		public virtual object __getDeepCopy(IGlobalContext GlobalContext)
		{
			__GlobalContext _globalContext = ((__GlobalContext)GlobalContext);
			Agv copy = new Agv(GlobalContext);
			copy.__MOVE(this,GlobalContext);
			return copy;
		}
		
		

		public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
		{
			Agv assignfrom = (Agv)obj;
			// Copying the ElementList3 deeply means a copied Agu can have its parameters changed
			// without affecting the source.
			hxm = (ElementList3)assignfrom.hxm.__getDeepCopy(GlobalContext);
		}
		
		

		public virtual bool arm(bool bgo, bool baj, IGlobalContext GlobalContext)
		{
			__init(GlobalContext);
			bool action__ret_val = (bool)false;
			return action__ret_val;
		}
	}
	
}

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.alarmmanager
{
	using System;
	using PELTELOR.ElreVia.ConvertedIECCode;
	using PELTELOR.ElreVia.IntegratedVisu.__Generated;
	using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
	using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
	using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm;
	using PELTELOR.ElreVia.IntegratedVisu.__Generated.visunativecontrol;
	using PELTELOR.ElreVia.VisuInterfaceExtensions;
	using PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable;

	public interface Ajn 
	{
		short isr(IGlobalContext GlobalContext);
		
		/// <summary>
		/// iss returns an Aju, whose methods take and return short values.
		/// </summary>
		Aju iss(IGlobalContext GlobalContext);
		
		Akb isy(short itd, IGlobalContext GlobalContext);
		
		short ite(IGlobalContext GlobalContext);
		
		__IecString GetName(IGlobalContext GlobalContext);
		
		bool itf(IGlobalContext GlobalContext);
		
		long itg(IGlobalContext GlobalContext);
	}
	
	
	
	public interface Aju 
	{
		short ist(short isu, short isv, IGlobalContext GlobalContext);
		
		short isw(short isu, IGlobalContext GlobalContext);
		
		short isx(short isu, short isv, IGlobalContext GlobalContext);
	}
	
}

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm
{
	using System;
	using PELTELOR.ElreVia.ConvertedIECCode;
	using PELTELOR.ElreVia.IntegratedVisu.__Generated;
	using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
	using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
	using PELTELOR.ElreVia.IntegratedVisu.__Generated.visunativecontrol;
	using PELTELOR.ElreVia.VisuInterfaceExtensions;
	using PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable;

	public interface Ahi 
	{
		short fhq(short fda, IGlobalContext GlobalContext);
		
		bool icd(short icb, IGlobalContext GlobalContext);
		
		short fds(IGlobalContext GlobalContext);
		
		bool fkt(IGlobalContext GlobalContext);
		
		short ice(IGlobalContext GlobalContext);
		
		bool fhs(IGlobalContext GlobalContext);
		
		short icf(IGlobalContext GlobalContext);
		
		short fko(IGlobalContext GlobalContext);
		
		bool ffn(IGlobalContext GlobalContext);
	}
	
	
	
	public interface Aii 
	{
		short ifl(IAlarmMetaObjectStub3 ifm, IAlarmMetaObjectStub3 ifn, IGlobalContext GlobalContext);
	}
	
	
	
	public interface Ait 
	{
		void ihw(short ihx, short ihy, IAlarmMetaObjectStub3[] ihz, Ahd ifk, IAlarmMetaObjectStub3[] iia, short iib, IGlobalContext GlobalContext);
		
		void iic(long[] iid, short iie, bool iif, long[] iig, short iih, bool iii, short iij, short iik, IGlobalContext GlobalContext);
		
		void iil(Ahd ifk, IGlobalContext GlobalContext);
		
		int iim(IGlobalContext GlobalContext);
		
		IAlarmDataBlock2 iin(IGlobalContext GlobalContext);
	}
	
	
	
	/// <summary>
	/// Aiz extends IAlarmDataBlock2, which is also the return type of Ait.iin.
	/// </summary>
	public interface Aiz : IAlarmDataBlock2
	{
		short iln(IGlobalContext GlobalContext);
		
		short ilo(IAlarmScrollingHelper ilp, short fgm, IGlobalContext GlobalContext);
	}
	
}
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot
{
	using System;
	using PELTELOR.ElreVia.ConvertedIECCode;
	using PELTELOR.ElreVia.IntegratedVisu.__Generated;
	using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
	using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
	using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm;
	using PELTELOR.ElreVia.IntegratedVisu.__Generated.visunativecontrol;
	using PELTELOR.ElreVia.VisuInterfaceExtensions;
	using PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable;
	using PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot;

	
	
	
	
	
	
	/// <summary>
	/// The members cover adding axes, changing the scaler, scaling, sizing with a PlotVector and
	/// drawing into an IDrawContext.
	/// </summary>
	public interface Aew 
	{
		void AddAxis(IPlotAxis hgo, IGlobalContext GlobalContext);
		
		IPlotDiagramEnumerable hgp(IGlobalContext GlobalContext);
		
		void hgq(PlotVector size, IGlobalContext GlobalContext);
		
		void hgr(IGlobalContext GlobalContext);
		
		void ChangeScaler(IAxisScaler hgs, IGlobalContext GlobalContext);
		
		void hgt(IGlobalContext GlobalContext);
		
		void ScaleAxes(IGlobalContext GlobalContext);
		
		void Draw(IDrawContext gyg, IGlobalContext GlobalContext);
		
		void hgu(IPlotDiagram hgv, IGlobalContext GlobalContext);
	}
	
	
	
	public interface Afh 
	{
		/// <summary>
		/// hjg takes two float arguments and returns an __IecString.
		/// </summary>
		__IecString hjg(float dx, float hjh, IGlobalContext GlobalContext);
	}
	
}
