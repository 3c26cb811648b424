/*
 * Defines a visual element type derived from Ipe that adds one Izm instance, held in ins, and
 * answers style-name, color and flag queries from it. Construction runs the base constructor, then
 * arm, which calls __init to run the base setup and create a fresh ins. __getDeepCopy builds a new
 * instance and fills it from the source through __MOVE. ijn, izb and ilm each branch on whether
 * ins.ioc.inv equals the constant Ioh.ioj on ctx.Visuelemmeter, so they agree on when a shared
 * style applies.
 */
using System;
using System.Windows.Forms;

using _3S.ElreVia.ConvertedIECCode;
using _3S.ElreVia.IntegratedVisu.__Generated.__Predefined;
using _3S.ElreVia.IntegratedVisu.__Generated.visuelembase;
using _3S.ElreVia.IntegratedVisu.__Generated.visuelemmeter;

namespace _3S.ElreVia.IntegratedVisu.__Generated.visuelemmeter
{
	public class Ipc : Ipe
	{
		/// <summary>
		/// Replaced by a new Izm on every __init call, so any state held in it is lost; __MOVE
		/// replaces it with a deep copy of the source's ins.
		/// </summary>
		public Izm ins;

		/// <summary>
		/// The chained arm call runs __init, so ins exists once construction finishes; the cast
		/// throws InvalidCastException if GlobalContext is not a __GlobalContext.
		/// </summary>
		public Ipc(IGlobalContext GlobalContext)
			: base(GlobalContext)
		{
			__GlobalContext ctx = (__GlobalContext)GlobalContext;
			arm(false, false, GlobalContext);
		}
		
		public override void __init(IGlobalContext GlobalContext)
		{
			base.__init(GlobalContext);

			__GlobalContext ctx = (__GlobalContext)GlobalContext;

			ins = new Izm(GlobalContext);
		}

		/// <summary>
		/// The new Ipc creates its own ins in its constructor, and __MOVE then overwrites that and
		/// the other members, so the copy shares no deep-copied member with this instance.
		/// </summary>
		public override object __getDeepCopy(IGlobalContext GlobalContext) 
		{ 
			__GlobalContext ctx = (__GlobalContext)GlobalContext;

			Ipc copy = new Ipc(GlobalContext);
			copy.__MOVE(this, GlobalContext);
			return copy; 
		}

		/// <summary>
		/// The cast throws if obj is not an Ipc. Value fields are assigned directly, reference
		/// members are swapped for deep copies, and idt, idu, ifq and isw are filled in place
		/// through their own __MOVE; a null reference member in the source causes a
		/// NullReferenceException.
		/// </summary>
		public override void __MOVE(object obj, IGlobalContext GlobalContext)
		{
			Ipc source = (Ipc)obj;
						
			this.axi = source.axi;
			this.amh = (Eo)source.amh.__getDeepCopy(GlobalContext);
			this.ipf = (Ea)source.ipf.__getDeepCopy(GlobalContext);
			this.ipg = (Ed)source.ipg.__getDeepCopy(GlobalContext);
			this.iph = (Ed)source.iph.__getDeepCopy(GlobalContext);
			this.ipi = (Ed)source.ipi.__getDeepCopy(GlobalContext);
			this.ipj = (Ea)source.ipj.__getDeepCopy(GlobalContext);
			this.idt.__MOVE(source.idt);
			this.idu.__MOVE(source.idu);
			this.idv = (Eg)source.idv.__getDeepCopy(GlobalContext);
			this.idw = (Eg)source.idw.__getDeepCopy(GlobalContext);
			this.ipk = source.ipk;
			this.ipl = source.ipl;
			this.ipm = source.ipm;
			this.ief = source.ief;
			this.ipn = source.ipn;
			this.ipo = source.ipo;
			this.ipp = source.ipp;
			this.ipq = source.ipq;
			this.ipr = (Fya)source.ipr.__getDeepCopy(GlobalContext);
			this.ips = source.ips;
			this.ipt = source.ipt;
			this.ipu = (Fxs)source.ipu.__getDeepCopy(GlobalContext);
			this.ipv = (Ipw)source.ipv.__getDeepCopy(GlobalContext);
			this.irl = (Ipw)source.irl.__getDeepCopy(GlobalContext);
			this.irm = source.irm;
			this.aph = (En)source.aph.__getDeepCopy(GlobalContext);
			this.irn = (Cdm)source.irn.__getDeepCopy(GlobalContext);
			this.ifh = (Iro)source.ifh.__getDeepCopy(GlobalContext);
			this.ifp = source.ifp;
			this.irx = source.irx;
			this.ami = source.ami;
			this.iry = (Em)source.iry.__getDeepCopy(GlobalContext);
			this.ifq.__MOVE(source.ifq);
			this.irz = (Isa)source.irz.__getDeepCopy(GlobalContext);
			this.ifc = (Ap)source.ifc.__getDeepCopy(GlobalContext);
			this.amj = source.amj;
			this.amm = source.amm;
			this.amn = source.amn;
			this.isl = source.isl;
			this.ism = source.ism;
			this.isn = (cmpvisuhandler.Fe)source.isn.__getDeepCopy(GlobalContext);
			this.iso = (cmpvisuhandler.Fe)source.iso.__getDeepCopy(GlobalContext);
			this.isp = source.isp;
			this.isq = source.isq;
			this.isr = source.isr;
			this.iss = (Em)source.iss.__getDeepCopy(GlobalContext);
			this.ist = (Em)source.ist.__getDeepCopy(GlobalContext);
			this.isu = source.isu;
			this.ifa = source.ifa;
			this.isv = source.isv;
			this.isw.__MOVE(source.isw);
			this.isx = source.isx;
			this.ifs = source.ifs;
			this.ifz = source.ifz;
			this.isy = source.isy;
			this.hbj = source.hbj;
			this.isz = source.isz;
			this.ita = source.ita;
			this.amo = source.amo;
			this.afi = source.afi;
			this.amg = (Eo)source.amg.__getDeepCopy(GlobalContext);
			this.igv = (Iro)source.igv.__getDeepCopy(GlobalContext);
			this.igw = (Igx)source.igw.__getDeepCopy(GlobalContext);
			this.hvn = (Itp)source.hvn.__getDeepCopy(GlobalContext);
			this.ins = (Izm)source.ins.__getDeepCopy(GlobalContext);
		}

		/// <summary>
		/// Both flags are ignored; every call reruns __init, replacing ins with a new Izm, and
		/// returns false.
		/// </summary>
		public override bool arm(bool csv, bool baj, IGlobalContext GlobalContext)
		{
			__init(GlobalContext);

			bool result = false;
			return result;
		}
				
		public override void alb(IGlobalContext GlobalContext)
		{ 
		}

		/// <summary>
		/// Always returns false, whatever baj is.
		/// </summary>
		public override bool arn(bool baj, IGlobalContext GlobalContext)
		{
			bool nServiceResult = false;
			return nServiceResult;
		}

		/// <summary>
		/// Iok is tested before ioj. When inv matches iok, iok itself is returned; when it matches
		/// ioj, the name is "__VisualizationStyle." plus the suffix that iol derives from ins.inv;
		/// otherwise inv is returned unchanged.
		/// </summary>
		public override __IecString ijn(IGlobalContext GlobalContext)
		{
			__GlobalContext ctx = (__GlobalContext)GlobalContext;
			__IecString result = new __IecString();

			__IecString styleName = new __IecString();
			__IecString styleSuffix = new __IecString();

			if (ins.ioc.inv.Equals(ctx.Visuelemmeter.Ioh.iok))
			{
				styleName.__MOVE(ctx.Visuelemmeter.Ioh.iok);
			}
			else
			{
				if (ins.ioc.inv.Equals(ctx.Visuelemmeter.Ioh.ioj))
				{
					styleSuffix.__MOVE(ctx.Visuelembase.iol(ins.inv, GlobalContext));
					styleName.__MOVE(__IecString.__CONCAT("__VisualizationStyle.", styleSuffix));
				}
				else
				{
					styleName.__MOVE(ins.ioc.inv);
				}
			}

			result.__MOVE(styleName);
			return result;
		}

		/// <summary>
		/// Under the ioj style the color is read with GetUDINT using key __lit56 and default
		/// 4286578943; otherwise it comes from ins.ioc.ioe. Masking with 4294967295 keeps only the
		/// low 32 bits, so 4294967301 becomes 5.
		/// </summary>
		public override long izb(IGlobalContext GlobalContext)
		{
			__GlobalContext ctx = (__GlobalContext)GlobalContext;
			long result = 0L;
			long color = 0L;
			__IecString key = new __IecString();
			long fallback = 0L;

			if (ins.ioc.inv.Equals(ctx.Visuelemmeter.Ioh.ioj))
			{
				key.__MOVE(__GlobalContext.__lit56);
				LongWrapper wrapper = new LongWrapper();
				wrapper.value = fallback;
				long styleColor = ctx.Visuelembase.Ct.aqf.GetUDINT(key.GetString(), 4286578943L, wrapper, GlobalContext);
				fallback = wrapper.value;
				color = styleColor & 4294967295L;
			}
			else
			{
				color = ins.ioc.ioe & 4294967295L;
			} 
			result = color & 4294967295L;
			return result;
		}

		/// <summary>
		/// True exactly when ins.ioc.inv equals ioj, the same condition that selects the style
		/// branch in ijn and izb.
		/// </summary>
		public override bool ilm(IGlobalContext GlobalContext)
		{
			__GlobalContext ctx = (__GlobalContext)GlobalContext;
			bool result = false;
			bool usesStyle = false;
			if (ins.ioc.inv.Equals(ctx.Visuelemmeter.Ioh.ioj))
			{
				usesStyle = true;
			}
			else
			{
				usesStyle = false;
			}

			result = usesStyle;
			return result;
		}

		/// <summary>
		/// Returns ins.iof as is, with no other check.
		/// </summary>
		public override bool ilr(IGlobalContext GlobalContext)
		{
			bool nServiceResult = false;
			bool value = false;

			value = ins.iof;

			nServiceResult = value;
			return nServiceResult;
		}
	}
}
