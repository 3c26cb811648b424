/*
 * Holds two FilledColorScheme values. The constructor goes through Prepare to __init, which
 * creates both parts fresh. __getDeepCopy builds a new instance and has __MOVE replace its parts
 * with deep copies of the source's parts.
 */
using PELTELOR.ElreVia.ConvertedIECCode;
using __Predefined = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase {
    public class ElementPairState 
    {
        public  FilledColorScheme Primary;

        public  FilledColorScheme Secondary;

        public ElementPairState(IGlobalContext GlobalContext)
		{
			__GlobalContext thisContext = (__GlobalContext)GlobalContext;
			this.Prepare(false, false, GlobalContext);

		}
		
        public virtual void __init(IGlobalContext GlobalContext)
		{
			__GlobalContext thisContext = (__GlobalContext)GlobalContext;
			this.Primary = new FilledColorScheme(GlobalContext);
			this.Secondary = new FilledColorScheme(GlobalContext);

		}

        public virtual object __getDeepCopy(IGlobalContext GlobalContext)
		{
			__GlobalContext thisContext = (__GlobalContext)GlobalContext;
			ElementPairState __getDeepCopyResult = new ElementPairState(GlobalContext);
			__getDeepCopyResult.__MOVE(this, GlobalContext);
			return __getDeepCopyResult;
		}
					
        public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
		{
			ElementPairState __tempCastObj = (ElementPairState)obj;
			this.Primary = (FilledColorScheme)__tempCastObj.Primary.__getDeepCopy(GlobalContext);
			this.Secondary = (FilledColorScheme)__tempCastObj.Secondary.__getDeepCopy(GlobalContext);
		}

		/// <summary>
		/// Adds each part's checksum, passed through __Rotate.ror with count 2 and width 32, to the
		/// running total, then passes the total through __Rotate.ror with count 3. Primary is
		/// folded in first, then Secondary.
		/// </summary>
		public virtual long __checksum()
		{
			long checksum = 0;
			checksum = checksum + __Predefined.__Rotate.ror(this.Primary.__checksum(), 2, 32);
			checksum = __Predefined.__Rotate.ror(checksum, 3, 32);
			checksum = checksum + __Predefined.__Rotate.ror(this.Secondary.__checksum(), 2, 32);
			checksum = __Predefined.__Rotate.ror(checksum, 3, 32);
			return checksum;
		}

		public virtual bool Prepare(bool initFlag, bool retainFlag, IGlobalContext GlobalContext)
		{
			this.__init(GlobalContext);
			bool result = false;
			return result;
		}
	}
}
