/*
 * Tracks two points, szy and szz, of Szx snapshots and derives four delayed edge coordinates plus
 * a classification of how the points move. A caller starts a pass with tbm (tal 1, edges reset to
 * the tan sentinel), feeds snapshots with tbl (tal 2, tam raised) and evaluates with tbi; tbk or
 * Reset end it. tbm, tbl, tbi and tbk act only when no owner is set in tak or the passed client
 * equals tak. GetBoxCorners and GetEdgeValues read the results.
 */
using PELTELOR.ElreVia.VisuInterfaceExtensions.Trace;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace
{
	public  class Szn
	{
		public Szn(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
		    __GlobalContext __globalContext = ((__GlobalContext)(GlobalContext));
			arm(false, false, GlobalContext);
		}

		/// <summary>
		/// szo and szp become the smaller and larger X of the szw points, and szq and szr the
		/// smaller and larger Y, all set in tbi.
		/// </summary>
		public short szo;
		public short szp;
		public short szq;
		public short szr;
		/// <summary>
		/// szs, szt, szu and szv are the delayed start X, end X, start Y and end Y taken from taa;
		/// tbm sets them to tan, and tbi treats tan as not yet filled.
		/// </summary>
		public short szs;
		public short szt;
		public short szu;
		public short szv;
		/// <summary>
		/// szw is the snapshot given to tbm, taa is the latest one from tbl, and tab is the one tbi
		/// compares against.
		/// </summary>
		public Szx szw;
		public Szx taa;
		public Szx tab;
		/// <summary>
		/// tac to taf hold the last seen falling flag per edge, and tag to taj the remaining delay
		/// count per edge.
		/// </summary>
		public bool tac;
		public bool tad;
		public bool tae;
		public bool taf;
		public short tag;
		public short tah;
		public short tai;
		public short taj;
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 tak;
		/// <summary>
		/// tal is 0 when released, 1 after tbm and 2 once tbl has run; tam counts tbl calls and can
		/// be overwritten by SetUpdateCount.
		/// </summary>
		public short tal;
		public short tam;
		/// <summary>
		/// tan is the -1 sentinel for unfilled edges, tao is the delay loaded on a direction
		/// change, and tap is the span threshold of 10 used by tbi.
		/// </summary>
		public short tan;
		public short tao;
		public short tap;

		public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
		    __GlobalContext __globalContext = ((__GlobalContext)(GlobalContext));
			szo=(0);
			szp=(0);
			szq=(0);
			szr=(0);
			szs=(0);
			szt=(0);
			szu=(0);
			szv=(0);
			szw=(new Szx(GlobalContext));
			taa=(new Szx(GlobalContext));
			tab=(new Szx(GlobalContext));
			tac=(false);
			tad=(false);
			tae=(false);
			taf=(false);
			tag=(0);
			tah=(0);
			tai=(0);
			taj=(0);
			tak=null;
			tal=(0);
			tam=(0);
			tan=(-1);
			tao=(0);
			tap=(10);
		}

		public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
		    __GlobalContext __globalContext = ((__GlobalContext)(GlobalContext));
			Szn res = new Szn(GlobalContext);
			res.__MOVE(this, GlobalContext);
			return res;
		}

		/// <summary>
		/// Clears owner and state only; snapshots, edges and counters keep their values.
		/// </summary>
		public virtual void Reset(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
		    __GlobalContext __globalContext = ((__GlobalContext)(GlobalContext));
			tak=null;
			tal=(0);
		}

		public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			Szn localObj = (Szn)(obj);
			szo = localObj.szo;
			szp = localObj.szp;
			szq = localObj.szq;
			szr = localObj.szr;
			szs = localObj.szs;
			szt = localObj.szt;
			szu = localObj.szu;
			szv = localObj.szv;
			szw = (Szx)(localObj.szw.__getDeepCopy(GlobalContext));
			taa = (Szx)(localObj.taa.__getDeepCopy(GlobalContext));
			tab = (Szx)(localObj.tab.__getDeepCopy(GlobalContext));
			tac = localObj.tac;
			tad = localObj.tad;
			tae = localObj.tae;
			taf = localObj.taf;
			tag = localObj.tag;
			tah = localObj.tah;
			tai = localObj.tai;
			taj = localObj.taj;
			tak = localObj.tak;
			tal = localObj.tal;
			tam = localObj.tam;
			tan = localObj.tan;
			tao = localObj.tao;
			tap = localObj.tap;
		}

		public virtual bool arm(bool dod, bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__init(GlobalContext);
			bool __result = false;
			return __result;
		}

		public virtual void SetOwner(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 qo, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			tak=(qo);
		}

		/// <summary>
		/// Writes min X, min Y, max X and max Y, in that parameter order.
		/// </summary>
		public virtual void GetBoxCorners(PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper Tbo, PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper tbp, PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper tbq, PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper tbr, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
		    Tbo.value=(szo);
			tbp.value=(szq);
			tbq.value=(szp);
			tbr.value=(szr);
		}

		public virtual bool SetUpdateCount(System.Int16 taq, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			bool __result = false;
			tam=(taq);
			return __result;
		}

		public virtual System.Int16 tau(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			System.Int16 __result = 0;
			System.Int16 value = 0;
			value=(tam);
			__result=(value);
			return __result;
		}

		/// <summary>
		/// Returns 0 when the caller may not act, when tal is 0 or when any edge is still tan;
		/// otherwise returns 1 or 2 as decided at the end.
		/// </summary>
		public virtual System.Int16 tbi(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 qo, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
		    __GlobalContext __globalContext = ((__GlobalContext)(GlobalContext));
			System.Int16 __result = 0;
			System.Int16 deltaX = 0;
			System.Int16 deltaY = 0;
			bool startXFalling = false;
			bool endXFalling = false;
			bool startYFalling = false;
			bool endYFalling = false;
			System.Int16 startX = 0;
			System.Int16 endX = 0;
			System.Int16 startY = 0;
			System.Int16 endY = 0;
			bool flag = false;
			System.Int16 delay = 0;
			delay=(tao);
			if(((((object)(tak)==(__globalContext.Visuelembase.Constants2.NullObject)) | ((object)(tak)==(object)(qo))) & (tal!=0))){
				// An axis is updated only when szw and taa order their points the same way on it,
				// taking start and end in ascending order. If the orders differ, that axis keeps
				// its old box values, and its start, end and delta stay 0.
				if((szw.szy.Origin.X<=szw.szz.Origin.X)){
					if((taa.szy.Origin.X<=taa.szz.Origin.X)){
						szo=(szw.szy.Origin.X);
						szp=(szw.szz.Origin.X);
						startX=(taa.szy.Origin.X);
						endX=(taa.szz.Origin.X);
						deltaX=((System.Int16)(taa.szz.Origin.X - taa.szy.Origin.X));
					}
				}
				else{
					if((szw.szy.Origin.X>=szw.szz.Origin.X)){
						if((taa.szy.Origin.X>=taa.szz.Origin.X)){
							szo=(szw.szz.Origin.X);
							szp=(szw.szy.Origin.X);
							startX=(taa.szz.Origin.X);
							endX=(taa.szy.Origin.X);
							deltaX=((System.Int16)(taa.szy.Origin.X - taa.szz.Origin.X));
						}
					}
				}
				if((szw.szy.Origin.Y<=szw.szz.Origin.Y)){
					if((taa.szy.Origin.Y<=taa.szz.Origin.Y)){
						szq=(szw.szy.Origin.Y);
						szr=(szw.szz.Origin.Y);
						startY=(taa.szy.Origin.Y);
						endY=(taa.szz.Origin.Y);
						deltaY=((System.Int16)(taa.szz.Origin.Y - taa.szy.Origin.Y));
					}
				}
				else{
					if((szw.szy.Origin.Y>=szw.szz.Origin.Y)){
						if((taa.szy.Origin.Y>=taa.szz.Origin.Y)){
							szq=(szw.szz.Origin.Y);
							szr=(szw.szy.Origin.Y);
							startY=(taa.szz.Origin.Y);
							endY=(taa.szy.Origin.Y);
							deltaY=((System.Int16)(taa.szy.Origin.Y - taa.szz.Origin.Y));
						}
					}
				}
				// A point counts as falling when its coordinate in taa is not greater than in tab,
				// so an unchanged point counts as falling; tab then takes taa's copy for the next
				// comparison.
				startXFalling=(taa.szy.Origin.X - tab.szy.Origin.X <= 0);
				endXFalling=(taa.szz.Origin.X - tab.szz.Origin.X <= 0);
				startYFalling=(taa.szy.Origin.Y - tab.szy.Origin.Y <= 0);
				endYFalling=(taa.szz.Origin.Y - tab.szz.Origin.Y <= 0);
				tab=((Szx)(taa.__getDeepCopy(GlobalContext)));
				// All four edges at tan marks the first evaluation after tbm: flags are seeded
				// from the current directions and counters cleared, so no change is seen on this
				// pass.
				if((((szs==tan) & (szt==tan)) & (szu==tan)) & (szv==tan)){
					tac=(startXFalling);
					tad=(endXFalling);
					tae=(startYFalling);
					taf=(endYFalling);
					tag=(0);
					tah=(0);
					tai=(0);
					taj=(0);
				}
				// On a direction change the counter is reloaded with tao; an edge takes the new
				// coordinate only while its counter is at or below 0, otherwise the counter drops
				// by one per call. With tao 3 the edge is held for four calls and moves on the
				// fifth.
				if(((tac==startXFalling)!=true)){
					tac=(startXFalling);
					tag=(delay);
					if((tag<=0))
					szs=(startX);
				}
				else{
					if((tag<=0))
					szs=(startX);
					else
					tag--;
				}
				if(((tad==endXFalling)!=true)){
					tad=(endXFalling);
					tah=(delay);
					if((tah<=0))
					szt=(endX);
				}
				else{
					if((tah<=0))
					szt=(endX);
					else
					tah--;
				}
				if(((tae==startYFalling)!=true)){
					tae=(startYFalling);
					tai=(delay);
					if((tai<=0))
					szu=(startY);
				}
				else{
					if((tai<=0))
					szu=(startY);
					else
					tai--;
				}
				if(((taf==endYFalling)!=true)){
					taf=(endYFalling);
					taj=(delay);
					if((taj<=0))
					szv=(endY);
				}
				else{
					if((taj<=0))
					szv=(endY);
					else
					taj--;
				}
				// Result 1 when, on some axis, start and end move in opposite directions and that
				// axis spans more than tap, e.g. deltaX 25 with start X falling and end X rising.
				// Otherwise result 2 when, on some axis, both move the same way, which includes
				// unchanged points.
				if((((szs!=tan) & (szt!=tan)) & (szu!=tan)) & (szv!=tan))
				{
					flag=false;
					if((startXFalling!=endXFalling))
					{
						if((deltaX>tap))
						{
							flag=true;
						}
					}
					if((startYFalling!=endYFalling))
					{
						if((deltaY>tap))
						{
							flag=true;
						}
					}
					if((flag)==true)
					{
						__result=(1);
					}
					if((__result!=1))
					{
						flag=false;
						if((startXFalling==endXFalling))
						{
							flag=true;
						}
						if((startYFalling==endYFalling))
						{
							flag=true;
						}
						if((flag)==true)
						{
							__result=(2);
						}
					}
				}
			}
			return __result;
		}

		public virtual void alb(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
		}

		/// <summary>
		/// Free needs both no owner and tal 0; an unowned instance in state 1 or 2 is not free.
		/// </summary>
		public virtual bool IsFree(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
		    __GlobalContext __globalContext = ((__GlobalContext)(GlobalContext));
			bool __result = false;
			bool isFree = false;
			isFree=(((object)(tak)==(__globalContext.Visuelembase.Constants2.NullObject)) & ((System.Int16)(tal)==((System.Int16)(0))));
			__result=(isFree);
			return __result;
		}

		/// <summary>
		/// Releases when unowned or owned by the passed client and returns true; otherwise changes
		/// nothing and returns false.
		/// </summary>
		public virtual bool tbk(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 qo, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
		    __GlobalContext __globalContext = ((__GlobalContext)(GlobalContext));
			bool __result = false;
			bool released = false;
			if(((((object)(tak)==(__globalContext.Visuelembase.Constants2.NullObject)) | ((object)(tak)==(object)(qo)))==true)){
				tak=(null);
				tal=(0);
				released=(true);
			}
			__result=(released);
			return __result;
		}

		/// <summary>
		/// Acts only after tbm (tal not 0) and for an allowed caller: it stores the snapshot in
		/// taa, moves state 1 to 2 and raises tam.
		/// </summary>
		public virtual bool tbl(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 qo, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.Szx tbs, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
		    __GlobalContext __globalContext = ((__GlobalContext)(GlobalContext));
			tbs=((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.Szx)tbs.__getDeepCopy(GlobalContext));
			bool __result = false;
			if(((((object)(tak)==(__globalContext.Visuelembase.Constants2.NullObject)) | ((object)(tak)==(object)(qo))) & (tal!=0)))
			{
				if((tal==1)){
					tal=(2);
				}
				taa=((Szx)(tbs.__getDeepCopy(GlobalContext)));
				tam++;
				__result=(true);
			}
			return __result;
		}

		/// <summary>
		/// For an allowed caller, sets state 1, puts every edge back to tan and takes both szw and
		/// tab from tbs, so the first tbi compares taa against this snapshot; the owner is set
		/// separately by SetOwner.
		/// </summary>
		public virtual bool tbm(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 qo, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.Szx tbs, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
		    __GlobalContext __globalContext = ((__GlobalContext)(GlobalContext));
			tbs=((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.Szx)tbs.__getDeepCopy(GlobalContext));
			bool __result = false;
			if(((((object)(tak)==(__globalContext.Visuelembase.Constants2.NullObject)) | ((object)(tak)==(object)(qo)))==true)){
				tal=(1);
				szs=(tan);
				szt=(tan);
				szu=(tan);
				szv=(tan);
				szw=((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.Szx)tbs.__getDeepCopy(GlobalContext));
				tab=((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.Szx)tbs.__getDeepCopy(GlobalContext));
				__result=(true);
			}
			return __result;
		}

		/// <summary>
		/// Writes start X, start Y, end X and end Y, in that parameter order; each is tan until tbi
		/// fills it.
		/// </summary>
		public virtual void GetEdgeValues(PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper tbb, PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper tbd, PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper tbc, PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper tbe, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
		    tbb.value=(szs);
			tbd.value=(szu);
			tbc.value=(szt);
			tbe.value=(szv);
		}
	}
}
