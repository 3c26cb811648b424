/*
 * Holds an alarm block's enabled flag, priority, severity, a header slot set and an array of
 * eleven ChildSlots entries. Construction runs ResetState, which calls __init to reset the scalars
 * and allocate fresh child objects. As a result every instance starts with a non-null Header and
 * all eleven Elements filled. __getDeepCopy builds such an instance first and then pulls values
 * into it with __MOVE, which needs the destination to already own its array.
 */
using PELTELOR.ElreVia;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
using PELTELOR.ElreVia.IntegratedVisu.__Generated;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm
{
	public class AlarmElementBlock 
	{
		
		public bool IsEnabled;
		
		public short Priority;
		
		public short Severity;
		
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots Header;
		
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots[] Elements;
		
		public AlarmElementBlock(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			
			__GlobalContext _ = (__GlobalContext)GlobalContext;
			ResetState(retainFlag:false,copyFlag:false,GlobalContext:GlobalContext);
		}
		
		public virtual void __init(IGlobalContext GlobalContext)
		{
			__GlobalContext _ = (__GlobalContext)GlobalContext;
			IsEnabled = false;
			Priority = 0;
			Severity = 0;
			Header = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext:GlobalContext);
			// Allocates the array with new int[] {11} as its dimension; the loop below must use
			// the same bound so that no slot is left null.
			Elements = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__CREATE_38(new int[] {11},GlobalContext);
			for(int i=0;i<11;i++)
			{
				Elements[i] = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext:GlobalContext);
			}
		}
		
		public virtual object __getDeepCopy(IGlobalContext GlobalContext)
		{
			
			__GlobalContext _ = (__GlobalContext)GlobalContext;
			global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.AlarmElementBlock __tmpValRetVal = new AlarmElementBlock(GlobalContext:GlobalContext);
			((AlarmElementBlock)__tmpValRetVal).__MOVE(obj:(AlarmElementBlock)this,GlobalContext:GlobalContext);
			return ((AlarmElementBlock)__tmpValRetVal);
		}
		
		public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
		{
			
			AlarmElementBlock __tmpCastObj = (AlarmElementBlock)obj;
			IsEnabled = __tmpCastObj.IsEnabled;
			Priority = __tmpCastObj.Priority;
			Severity = __tmpCastObj.Severity;
			// Header is deep-copied, so the two blocks never share a header object, while the
			// array contents go through __ArrayCopy.__MOVE into this instance's existing array.
			Header = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)__tmpCastObj.Header.__getDeepCopy(GlobalContext:GlobalContext);
			__ArrayCopy.__MOVE(__tmpCastObj.Elements,Elements,GlobalContext);
		}
		
		/// <summary>
		/// Both flags are ignored: every field is reinitialized through __init and the result is
		/// false.
		/// </summary>
		public virtual bool ResetState(bool retainFlag, bool copyFlag, IGlobalContext GlobalContext)
		{
			
			bool bk = default(bool);
			__init(GlobalContext:GlobalContext);
			
			//return value
			return bk;
		}
	}

}
