/*
 * A Db subclass with no state of its own. __init and alb do nothing, arm only runs __init and
 * returns false, and fk returns 0 for every command.
 */
using PELTELOR.ElreVia.VisuGenerated;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
	public class Dsn : Db
	{
		public Dsn(ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext context = (__GlobalContext)GlobalContext;
			arm(clb: false, baj: false, GlobalContext);
		}

		public virtual void __init(ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext context = (__GlobalContext)GlobalContext;
		}

		public virtual object __getDeepCopy(ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext context = (__GlobalContext)GlobalContext;
			Dsn copy = new Dsn(GlobalContext);
			copy.__MOVE(this, GlobalContext);
			return copy;
		}

		public virtual void __MOVE(object obj, ConvertedIECCode.IGlobalContext GlobalContext)
		{
			// The cast throws InvalidCastException if obj is not a Dsn; with no fields, there is
			// nothing else to copy.
			Dsn source = (Dsn)obj;
		}

		public virtual bool arm(bool clb, bool baj, ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__init(GlobalContext);
			bool result = false;
			return result;
		}

		public virtual void alb(ConvertedIECCode.IGlobalContext GlobalContext)
		{
		}

		public virtual long fk(CommandParameters aco, ConvertedIECCode.IGlobalContext GlobalContext)
		{
			return 0L;
		}
	}
}
