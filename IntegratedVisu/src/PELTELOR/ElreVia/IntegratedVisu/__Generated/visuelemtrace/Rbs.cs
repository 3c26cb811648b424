/*
 * Rbs holds at most one error text, built from the code in rby.qdp, and hands it out through a
 * read cursor. GetErrorCount2, or GetErrorCount with no checker, rebuilds the list and returns its
 * count. GetFirstError rewinds the cursor, and GetNextError returns entries until the list runs
 * out, then an empty string. The count must therefore be taken before the errors are read, and a
 * later count does not rewind the cursor.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace
{
	using PELTELOR.ElreVia.ConvertedIECCode;
	using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
	using PELTELOR.ElreVia.VisuInterfaceExtensions.Trace;
	using PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot;

	using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
	using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetimeinterfaces;
	using PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot;
	using PELTELOR.ElreVia.IntegratedVisu.__Generated.tracemgr2interfaces;

	using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace;

	public class Rbs : IErrorContainer2, ElreVia.VisuInterfaceExtensions.Trace.IErrorContainer
	{

		public Rbs(IGlobalContext GlobalContext)
		{
			__GlobalContext context = (__GlobalContext)GlobalContext;
			this.arm(false, false, GlobalContext);
		}

		public virtual void __init(IGlobalContext GlobalContext)
		{
			__GlobalContext context = (__GlobalContext)GlobalContext;
			Rbs __thisref = (Rbs)this;
			int[] __DIM = new int[]{1};
			// rbv is created with a dimension of 1 and its single entry is filled, and
			// GetErrorCount2 never writes an entry past index 0.
			__thisref.rbv = (__Generated.__Predefined.__IecString[])__ArrayCopy.__CREATE_8(__DIM, GlobalContext);
			this.rbv[(int)0] = new __Generated.__Predefined.__IecString();
			this.rbw = 0;
			this.rbx = 0;
			this.rby = new __Generated.tracemgr2interfaces.Qed(GlobalContext);
		}

		public virtual object __getDeepCopy(IGlobalContext GlobalContext)
		{
			__GlobalContext context = (__GlobalContext)GlobalContext;
			Rbs structInstance = new Rbs(GlobalContext);
			structInstance.__MOVE(this, GlobalContext);
			return structInstance;
		}

		public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
		{
			Rbs s = (Rbs)obj;
			// The strings are moved into this instance's existing rbv array instead of replacing
			// the reference, while rby gets its own copy.
			__ArrayCopy.__MOVE(s.rbv, this.rbv, GlobalContext);
			this.rbw = s.rbw;
			this.rbx = s.rbx;
			this.rby = (__Generated.tracemgr2interfaces.Qed)s.rby.__getDeepCopy(GlobalContext);
		}

		public virtual bool arm(bool initRetains, bool inCopyCode, IGlobalContext GlobalContext)
		{ 
			this.__init(GlobalContext);
			bool ret = false;
			return ret;
		}

		public virtual void alb(IGlobalContext GlobalContext)
		{
		}

		public virtual string GetFirstError(IGlobalContext GlobalContext)
		{
			string ret = "";
			
			// Rewinding rbx to 0 is what lets the same list be read a second time.
			this.rbx = (short)(0);
			ret = this.GetNextError(GlobalContext);
			return ret;
		}

		public __Generated.__Predefined.__IecString[] rbv;
		public short rbw;
		public short rbx;
		public tracemgr2interfaces.Qed rby;

		public virtual short GetErrorCount2(IErrorChecker errorChecker, IGlobalContext GlobalContext)
		{
			__GlobalContext context = (__GlobalContext)GlobalContext;
			short count = 0;
			bool showError = false;
			
			// rbw goes back to 0 on every call and is raised at most once below, so the count is 0
			// or 1 and the previous message is overwritten rather than appended.
			this.rbw = (short)(0);
			if (!(context.Cmperrors2interfaces.CompileErrorCodes.ErrorCode0 == this.rby.qdp))
			{
				showError = true;
				// Only a checker other than context.Visuelembase.Constants2.NullObject can filter; a null checker
				// from GetErrorCount counts as that default only if yd is null, and otherwise
				// IsErrorToVisualize is called on null.
				if (!(errorChecker == context.Visuelembase.Constants2.NullObject))
				{
					showError = errorChecker.IsErrorToVisualize(this.rby.qdp, GlobalContext);
				}
				if (showError)
				{
					// Code 30440 gets the fixed text __lit69, and any other code gets a built
					// message; for example, qdp = 5 gives "Error 5 occurred.".
					if (__Predefined.__ConversionFunctions.INT_TO_UDINT(30440) == this.rby.qdp)
					{
						this.rbv[(int)this.rbw].__MOVE(__GlobalContext.__lit69);
					}
					else
					{
						this.rbv[(int)this.rbw].__MOVE(__Predefined.__IecString.__CONCAT(__Predefined.__IecString.__CONCAT("Error ", __Predefined.__ConversionFunctions.UDINT_TO_STRING(this.rby.qdp)), " occurred."));
					}
					this.rbw++;
				}
			}
			count = this.rbw;
			return count;
		}

		public virtual string GetNextError(IGlobalContext GlobalContext)
		{
			string ret = "";
			
			// Example: after a count of 1, the first call returns rbv[0] and moves rbx to 1, and
			// later calls return "" until GetFirstError resets rbx.
			if (this.rbx < this.rbw)
			{
				ret = this.rbv[(int)this.rbx].GetString();
				this.rbx++;
			}
			else
			{
				ret = "";
			}
			return ret;
		}

		public virtual short GetErrorCount(IGlobalContext GlobalContext)
		{
			__GlobalContext context = (__GlobalContext)GlobalContext;
			short GetErrorCount = 0;
			
			GetErrorCount = this.GetErrorCount2(null, GlobalContext);
			return GetErrorCount;
		}




	}
}
