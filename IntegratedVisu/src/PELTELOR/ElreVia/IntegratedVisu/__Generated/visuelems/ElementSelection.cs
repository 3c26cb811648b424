/*
 * Holds a pair of OnlineVariableValue references, First and Second, together with a short Index.
 * The constructor calls Reset, which runs __init to null both values and set Index to -2, and
 * Reset always returns false. __getDeepCopy builds a fresh instance, so it starts in that reset
 * state, and then __MOVE copies the three fields across by plain assignment. A copy therefore
 * refers to the same two value objects as its source instead of getting copies of them.
 */
using System;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.IntegratedVisu.__Generated;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems
{
		public class ElementSelection
		{
			
			
			public ElementSelection(IGlobalContext GlobalContext)
			{
				__GlobalContext globalContext = (__GlobalContext)GlobalContext;
				this.Reset(false,false,GlobalContext);
			}
			public virtual object __getDeepCopy(IGlobalContext GlobalContext)
			{
				__GlobalContext globalContext = (__GlobalContext)GlobalContext;
ElementSelection temp = new ElementSelection(GlobalContext);
temp.__MOVE(this, GlobalContext);
return temp;
			}
			public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
			{
				ElementSelection temp = (ElementSelection)obj;
				this.First = temp.First;
				this.Second = temp.Second;
				this.Index = temp.Index;
				return;
			}
			public virtual bool Reset(bool retain,bool inCopyCode, IGlobalContext GlobalContext)
			{
				__init(GlobalContext);
			bool Reset = default(bool);
				return Reset;
			}
			/// <summary>
			/// Index starts at -2, not 0, and the two values start as null.
			/// </summary>
			public virtual void __init(IGlobalContext GlobalContext)
			{
				__GlobalContext globalContext = (__GlobalContext)GlobalContext;
				this.First = null;
				this.Second = null;
				this.Index = -2;
				return;
			}
			
			public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineVariableValue First;
			
			public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineVariableValue Second;
			
			public short Index;
		}
}
