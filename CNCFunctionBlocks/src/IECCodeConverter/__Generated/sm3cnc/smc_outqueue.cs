/*
 * Holds the bookkeeping of a queue of Smc_geoinfo objects: a buffer reference, a capacity,
 * position counters, and full and end-of-list flags. The class only initializes and copies these
 * fields, and its __main and hooks are empty. Queue operations are Sm3cnc functions that take an
 * instance, such as Smc_appendobj, Smc_getobj and Smc_setqueuecapacity, as Smc_objectsplitter
 * shows.
 */
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.IECCodeConverter.__Generated.__Predefined;
namespace PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc
{
	#line 594 "smc_outqueue"
	public class Smc_outqueue
	{
	#region FB Variables
		#line 134
		/// <summary>
		/// Written by __init and compared by Smc_objectsplitter, which rejects an input queue that
		/// does not carry it.
		/// </summary>
		public int woutqueuestructid;
		#line 136
		/// <summary>
		/// Storage supplied from outside; Smc_objectsplitter assigns its caller's array here on
		/// every cycle.
		/// </summary>
		public Smc_geoinfo[] pbybuffer;
		#line 138
		public long ncapacity;
		#line 139
		public long nreadpos;
		#line 140
		public long nwritepos;
		#line 142
		public bool bfull;
		#line 143
		public bool bendoflist;
		#line 150
		/// <summary>
		/// __init sets 250 as the default, and Smc_objectsplitter sets 20 for its own queue.
		/// </summary>
		public short bygenerator;
		#line 152
		public bool brecheckvelocities;
		#line 158
		/// <summary>
		/// Passed on from queue to queue: Smc_objectsplitter copies the input queue's name into its
		/// output.
		/// </summary>
		public __IecString strprogramname;
		#line 160
		public bool xpartoflm;
		#line 162
		public long nnumreservedentries;
		#line 164
		public int npastmarker;
	#endregion

	#region Constructors
		public Smc_outqueue(IGlobalContext globalContext) {
			__GlobalContext __globalContext = (__GlobalContext)globalContext;
			this.FB_Init(false, false, globalContext);
		}
		public virtual void __init(IGlobalContext globalContext)
		{
			__GlobalContext __globalContext = (__GlobalContext)globalContext;
			this.woutqueuestructid = 39032;
			this.pbybuffer = null;
			this.ncapacity = (long)0L;
			this.nreadpos = (long)0L;
			this.nwritepos = (long)0L;
			this.bfull = default(bool);
			this.bendoflist = default(bool);
			this.bygenerator = (short)250;
			this.brecheckvelocities = default(bool);
			this.strprogramname = new PELTELOR.ElreVia.IECCodeConverter.__Generated.__Predefined.__IecString();
			this.xpartoflm = default(bool);
			this.nnumreservedentries = (long)0L;
			this.npastmarker = 0;
		}

		#endregion
		public virtual object __getDeepCopy(IGlobalContext globalContext)
		{
			__GlobalContext __globalContext = (__GlobalContext)globalContext;
			Smc_outqueue copy = new Smc_outqueue(globalContext);
			copy.__MOVE(this, globalContext);

			return copy;
		}
		/// <summary>
		/// The buffer is copied by reference, so source and copy share storage, while the program
		/// name is passed with __IecString.__MOVE into the string this instance already holds.
		/// </summary>
		public virtual void __MOVE(object obj, IGlobalContext globalContext)
		{
			Smc_outqueue source = (Smc_outqueue)obj;
			this.woutqueuestructid = source.woutqueuestructid;
			this.pbybuffer = source.pbybuffer;
			this.ncapacity = source.ncapacity;
			this.nreadpos = source.nreadpos;
			this.nwritepos = source.nwritepos;
			this.bfull = source.bfull;
			this.bendoflist = source.bendoflist;
			this.bygenerator = source.bygenerator;
			this.brecheckvelocities = source.brecheckvelocities;
			this.strprogramname.__MOVE(source.strprogramname);
			this.xpartoflm = source.xpartoflm;
			this.nnumreservedentries = source.nnumreservedentries;
			this.npastmarker = source.npastmarker;
		}
	#region FB Init+Main
		public virtual bool FB_Init(bool bInitRetains, bool bInCopyCode, IGlobalContext globalContext )
		{
			__init(globalContext);
			return false;
		}

		public virtual  void __main(IGlobalContext globalContext)
		{
			__GlobalContext __globalContext = (__GlobalContext)globalContext;


		}

		#endregion
		#line 666
		public virtual  void Fb_afterinit(IGlobalContext globalContext)
		{
			__GlobalContext __globalContext = (__GlobalContext)globalContext;

		}
		#line 676
		public virtual  void Fb_exit(bool bInCopyCode, IGlobalContext globalContext)
		{
			__GlobalContext __globalContext = (__GlobalContext)globalContext;

		}
	}
}
