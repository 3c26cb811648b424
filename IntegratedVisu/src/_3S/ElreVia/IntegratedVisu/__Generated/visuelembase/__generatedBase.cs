/*
 * Defines two plain data holders: GlobalConstants, whose constructor fills in fixed short values,
 * and ValuePair, which holds two long fields. The ValuePair constructor calls Update, which calls
 * __init to zero both fields. __getDeepCopy builds a fresh ValuePair and copies the fields in
 * through __MOVE.
 */
using System;
using _3S.ElreVia.IntegratedVisu.VisuInterface;
using _3S.ElreVia.IntegratedVisu.VisuExtensions;
using _3S.ElreVia.ConvertedIECCode;

    #region VISUGLOBALTYPE GlobalConstants, type GlbVar_Const
namespace _3S.ElreVia.IntegratedVisu.__Generated.visuelembase
{
	// Type init is not needed
	public class GlobalConstants
	{
		/// <summary>
		/// The values are set here, not in __Init, so they hold as soon as the object is
		/// constructed. ResultOk is 0 and each error code is negative, such as ResultError11 = -11.
		/// </summary>
		public GlobalConstants(IGlobalContext GlobalContext)
		{
			MaxElements = 400;
			MaxLength = 20;
			ResultOk = 0;
			ResultError1 = -1;
			ResultError2 = -2;
			ResultError3 = -3;
			ResultError4 = -4;
			ResultError5 = -5;
			ResultError6 = -6;
			ResultError11 = -11;
		}
		public void __Init(IGlobalContext GlobalContext)
		{
			// The cast throws InvalidCastException if GlobalContext is not a __GlobalContext.
			__GlobalContext __GC = (__GlobalContext)GlobalContext; 
		}
		public short MaxElements;
		public short MaxLength;
		public short ResultOk;
		public short ResultError1;
		public short ResultError2;
		public short ResultError3;
		public short ResultError4;
		public short ResultError5;
		public short ResultError6;
		public short ResultError11;
	}

}
#endregion


#region IecStruct ValuePair
namespace _3S.ElreVia.IntegratedVisu.__Generated.visuelembase
{
	public class ValuePair
	{
		public ValuePair(IGlobalContext GlobalContext)
		{
			__GlobalContext __GC = (__GlobalContext)GlobalContext; 
			Update(false, false, GlobalContext);
		}

		public virtual void __init(IGlobalContext GlobalContext)
		{
			__GlobalContext __GC = (__GlobalContext)GlobalContext; 
			First = 0;
			Second = 0;
		}

		public virtual object __getDeepCopy(IGlobalContext GlobalContext)
		{
			__GlobalContext __GC = (__GlobalContext)GlobalContext; 
			ValuePair __tmp = new ValuePair(GlobalContext);
			__tmp.__MOVE(this, GlobalContext);		
			return __tmp;
		}

		public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
		{
			// The cast throws if obj is not a ValuePair, and a null obj fails when its fields are
			// read.
			ValuePair __v = (ValuePair)obj;
			First = __v.First;
			Second = __v.Second;
		}

		public long First;
		public long Second;

		public virtual bool Update(bool enable, bool reset, IGlobalContext GlobalContext)
		{
			// In this class each call resets First and Second to 0 and returns false, whatever
			// enable and reset are.
			__init(GlobalContext);

			bool result = false;
			return result; 
		}
	}
}
#endregion
