/*
 * Holds two small state records and a set of short constants. Both records share one lifecycle.
 * The constructor that takes the global context calls Poll, and Poll calls __init to reset every
 * field and then returns false. __getDeepCopy builds a new instance and fills it through __MOVE.
 */
namespace _3S.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime 
{
	
	public class DateTimeValueState
	{
		public bool IsActive;
		public long Ticks;
		
		public DateTimeValueState(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext __thiscomp = (__GlobalContext)GlobalContext;
			Poll(false, false, GlobalContext);
		}
		
		/// <summary>
		/// This constructor skips the reset and leaves IsActive false and Ticks 0; __getDeepCopy
		/// uses it because __MOVE overwrites both fields straight afterwards.
		/// </summary>
		public DateTimeValueState()
		{
		}
		
		public virtual void __init(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext __thiscomp = (__GlobalContext)GlobalContext;
			this.IsActive = false;
			this.Ticks = 0L;
		}
		
		public virtual object __getDeepCopy(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext __thiscomp = (__GlobalContext)GlobalContext;
			DateTimeValueState __copy = new _3S.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime.DateTimeValueState();
			__copy.__MOVE(this, GlobalContext);
			return __copy;
		}
		
		public virtual void __MOVE(object obj, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			DateTimeValueState __in = (DateTimeValueState)obj;
			this.IsActive = __in.IsActive;
			this.Ticks = __in.Ticks;
		}
		
		/// <summary>
		/// Every call resets IsActive to false and Ticks to 0, not only the call made during
		/// construction, so calling Poll on a live object discards its state; the return value is
		/// always false.
		/// </summary>
		public virtual bool Poll(bool firstFlag, bool secondFlag, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			this.__init(GlobalContext);
			bool @out = (bool)false;
			return @out;
		}
	}
	
	public class ElementStateHolder
	{
		public bool IsVisible;
		public _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineVariableValue2 Reference;
		
		public ElementStateHolder(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext __thiscomp = (__GlobalContext)GlobalContext;
			Poll(false, false, GlobalContext);
		}
		
		public virtual void __init(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext __thiscomp = (__GlobalContext)GlobalContext;
			this.IsVisible = true;
			// A fresh holder is visible but has no Reference, so code reading Reference must
			// handle null.
			this.Reference = null;
		}
		
		public virtual object __getDeepCopy(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext __thiscomp = (__GlobalContext)GlobalContext;
			// The copy is built with the context constructor, so its fields are reset first and
			// then overwritten by __MOVE.
			ElementStateHolder __copy = new _3S.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime.ElementStateHolder(GlobalContext);
			__copy.__MOVE(this, GlobalContext);
			return __copy;
		}
		
		public virtual void __MOVE(object obj, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			ElementStateHolder __in = (ElementStateHolder)obj;
			this.IsVisible = __in.IsVisible;
			// Only the reference is assigned, so the original and the copy point at the same
			// OnlineVariableValue2 object, and a change made through one is seen through the
			// other.
			this.Reference = __in.Reference;
		}
		
		public virtual bool Poll(bool firstFlag, bool secondFlag, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			this.__init(GlobalContext);
			bool @out = (bool)false;
			return @out;
		}
	}
	
	/// <summary>
	/// These are plain short constants rather than an enum, so nothing ties a short field to just
	/// these two values.
	/// </summary>
	public class SwitchKind
	{
		public const short Off = 0;
		public const short On = 1;
	}
}
