namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.mnvisuelem
{
	///<summary> 
	///             Represents the stucture to initialize visualization element. The parameters
	///             of structure are visualization element type and size.
	///         </summary>
	public class Ckz // Declaration in Global Context
	{
		public Ckz(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext context = (__GlobalContext)GlobalContext;
			arm(false, false, GlobalContext);
		}
		///<summary> 
		///             Pointers to the element type constants.
		///         </summary>
		public Cla[] cel; // Declaration in Global Context
		///<summary> 
		///             Set size (in bytes) for this element
		///         </summary>
		public short cem; // Declaration in Global Context
		public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext context = (__GlobalContext)GlobalContext;
			// Every new instance starts with the same shared array taken from the context, not
			// with its own copy.
			cel = (Cla[])context.Visuelembase.Constants2.NullObject;
			cem = 0;
		}
		public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext context = (__GlobalContext)GlobalContext;
			Ckz ret = new Ckz(GlobalContext);
			ret.__MOVE(this, GlobalContext);
			return ret;
		}
		public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			Ckz typeddestinationObj = (Ckz)obj;
			// The element-type array is shared by reference with the source. __init also points it
			// at the shared context array.
			cel = typeddestinationObj.cel;
			cem = typeddestinationObj.cem;
		}
		public virtual bool arm(bool bwz, bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__init(GlobalContext);
			bool return__ = false;
			return return__;
		}
	}
}
