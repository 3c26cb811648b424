/*
 * Holds one text source and three bool variables for a native control element, and turns the
 * source's value into a string of up to 255 characters. Construction runs Arm, which calls __init
 * and leaves all four references null, so they must be assigned before GetText or any reader of
 * the bool variables uses them. __getDeepCopy builds a new instance and __MOVE then copies the
 * four references, so the copy and the original point at the same bound objects.
 */
using System;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visunativecontrol
{
	public class ElementBinding
	{
		public OnlineVariableBinding ValueSource;
		public BoolVariable ChildA;
		public BoolVariable ChildB;
		public BoolVariable ChildC;
		
		public ElementBinding(IGlobalContext GlobalContext)
		{
			__GlobalContext c = (__GlobalContext) GlobalContext; 
			// This class's Arm only calls __init, so a new binding starts with every reference
			// null; both flags are ignored.
			Arm(false, false, GlobalContext);
		}
		
		public virtual void __init(IGlobalContext GlobalContext)
		{
			__GlobalContext c = (__GlobalContext) GlobalContext;
			this.ValueSource = null;
			this.ChildA = null;
			this.ChildB = null;
			this.ChildC = null;
		}
		
		public virtual object __getDeepCopy(IGlobalContext GlobalContext)
		{
			__GlobalContext c = (__GlobalContext) GlobalContext;
			ElementBinding __1c_;
			__1c_ = new ElementBinding(GlobalContext);
			__1c_.__MOVE(this, GlobalContext);
			return __1c_;
		}
		
		public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
		{
			ElementBinding __1d_;
			__1d_ = (ElementBinding) obj;
			this.ValueSource = __1d_.ValueSource;
			this.ChildA = __1d_.ChildA;
			this.ChildB = __1d_.ChildB;
			this.ChildC = __1d_.ChildC;
			
			return;
		}

		public virtual bool Arm(bool initRetains, bool inCopyCode, IGlobalContext GlobalContext)
		{
			__init(GlobalContext);
			// Always false in this class.
			bool result = false;

			return result;
		}
		
		public virtual void Reset(IGlobalContext GlobalContext)
		{
			return;
		}
		
		public virtual __IecString GetText(IGlobalContext GlobalContext)
		{
			__GlobalContext c = (__GlobalContext) GlobalContext;
			__IecString text;
			
			text = new __IecString (255);
			// The text buffer holds up to 255 characters; when ValueSource compares equal to
			// c.Visuelembase.Constants2.NullObject, the empty buffer is returned and GetValue is not called.
			if ((object) this.ValueSource != c.Visuelembase.Constants2.NullObject)
			{
				text.__MOVE (this.ValueSource.GetValue(GlobalContext)) ;
			}

			return text;
		}
	}
}
