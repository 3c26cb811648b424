/*
 * ControlBlock holds three boolean flags. Constructing it with a context calls Arm, which runs
 * __init to clear all three flags and returns false. __getDeepCopy builds a bare instance and
 * copies the flags into it through __MOVE. ModeConstants defines three Int16 mode values: 0, 1 and
 * 2.
 */
using System;

using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visunativecontrol
{
	public class ControlBlock
	{
		public bool FirstFlag;
		public bool SecondFlag;
		public bool ThirdFlag;
		
		public ControlBlock(IGlobalContext GlobalContext)
		{
			__GlobalContext c = (__GlobalContext) GlobalContext; 
			Arm(false, false, GlobalContext);
		}
		
		/// <summary>
		/// Leaves every flag at its default of false without calling Arm. __getDeepCopy uses this
		/// constructor because __MOVE overwrites all three flags straight afterwards.
		/// </summary>
		public ControlBlock()
		{
		}
		
		public virtual void __init(IGlobalContext GlobalContext)
		{
			__GlobalContext c = (__GlobalContext) GlobalContext;
			this.FirstFlag = false;
			this.SecondFlag = false;
			this.ThirdFlag = false;
		}
		
		public virtual object __getDeepCopy(IGlobalContext GlobalContext)
		{
			__GlobalContext c = (__GlobalContext) GlobalContext;
			ControlBlock __1c_;
			__1c_ = new ControlBlock();
			__1c_.__MOVE(this, GlobalContext);
			return __1c_;
		}
		
		/// <summary>
		/// The argument is cast to ControlBlock, so passing any other type throws an
		/// InvalidCastException before any flag changes.
		/// </summary>
		public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
		{
			ControlBlock __1d_;
			__1d_ = (ControlBlock) obj;
			this.FirstFlag = __1d_.FirstFlag;
			this.SecondFlag = __1d_.SecondFlag;
			this.ThirdFlag = __1d_.ThirdFlag;
			
			return;
		}

		public virtual bool Arm(bool initRetains, bool inCopyCode, IGlobalContext GlobalContext)
		{
			__init(GlobalContext);
			bool result = false;

			return result;
		}
	}
}
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visunativecontrol
{
}
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visunativecontrol
{
	public class ModeConstants
	{
		public const Int16 Idle = (short) 0;
		public const Int16 Running = (short) 1;
		public const Int16 Stopped = (short) 2;
	}
}
