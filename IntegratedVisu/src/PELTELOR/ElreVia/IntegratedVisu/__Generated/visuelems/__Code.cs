/*
 * Two serializable classes hold plain value fields that __init resets to false or zero. The
 * constructor taking a global context calls arm, which only runs __init and returns false without
 * reading its two boolean arguments. __getDeepCopy creates an instance through the parameterless
 * constructor and fills it from the source with __MOVE, which copies field by field unless given
 * the instance itself.
 */
using System;
using PELTELOR.ElreVia;
using PELTELOR.ElreVia.IntegratedVisu;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems
{
	[Serializable]
	public class Lct
	{
	
		/// <summary>
		/// Variablendeklarationen
		///
		/// </summary>
		public bool lcu;
	
		public Lct(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			this.arm(false, false, GlobalContext);
		}
	
		/// <summary>
		/// Skips __init, so the fields keep the runtime defaults until __MOVE overwrites them
		/// during a deep copy.
		/// </summary>
		public Lct() {}

		public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
	
			lcu = false;
		}
	
		public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			Lct newObj = new Lct();
			newObj.__MOVE(this, GlobalContext);
	
			return newObj;
		}
	
	
		public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			if (!object.ReferenceEquals(obj, this)) {
				// A source of another type makes this cast throw, and a null source passes the
				// cast but fails on the field read below.
				Lct opjTyped = (Lct)(obj);
			
				this.lcu = opjTyped.lcu;
			}
	
			return;
		}
	
		public virtual bool arm(
			bool dtl,
			bool baj,
			PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__init(GlobalContext);
	

			bool arm = false;

			return arm;
		}
	}
}





namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems
{

	[Serializable]
	public class Len
	{
	
		/// <summary>
		/// Variablendeklarationen
		///
		/// </summary>
		public short leo;
	
		public long agu;

		public Len(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			this.arm(false, false, GlobalContext);
		}
	
		public Len() {}

		public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
	
			leo = 0;

			agu = 0;
		}
	
		public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			Len newObj = new Len();
			newObj.__MOVE(this, GlobalContext);
	
			return newObj;
		}
	
	
		public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			if (!object.ReferenceEquals(obj, this)) {
				Len opjTyped = (Len)(obj);
			
				this.leo = opjTyped.leo;
				// Both fields are value types, so the copy shares nothing with the source.
				this.agu = opjTyped.agu;
			}
	
			return;
		}
	
		public virtual bool arm(
			bool dtl,
			bool baj,
			PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__init(GlobalContext);
	

			bool arm = false;

			return arm;
		}
	}
}
