/*
 * Builds a fixed set of components and a 34-slot Db table, duk, but the constructor only
 * allocates. Initialize, called directly or through duu, fills duk with six built-in components
 * and then with one Dup per non-null secondary reference. It then passes the table to dry.dsg and
 * stores dry in Czt.czv.
 */
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinterfaces;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
	public class Duo
	{
		public Drz dry;

		public Dsi dsh;

		public Dsn dsm;

		public Dsp dso;

		public Dtz dty;

		public Dub dua;

		public Dui duh;

		public Dup[] duj;

		public Db[] duk;

		public short dul;

		public short fq;

		public short dum;

		public Dod doc;

		public short dun;

		public Duo(ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext context = (__GlobalContext)GlobalContext;
			dry = new Drz(GlobalContext);
			dsh = new Dsi(GlobalContext);
			dsm = new Dsn(GlobalContext);
			dso = new Dsp(GlobalContext);
			dty = new Dtz(GlobalContext);
			dua = new Dub(GlobalContext);
			duh = new Dui(GlobalContext);
			Duo owner = this;
			int index;
			int length = index = 20;
			owner.duj = __ArrayCopy.__CREATE_14(new int[1] { length }, GlobalContext);
			// All 20 Dup objects exist up front, so Initialize only configures them with dut and
			// never allocates.
			for (index = 0; index < 20; index++)
			{
				duj[index] = new Dup(GlobalContext);
			}
			owner = this;
			// duk has 34 slots, 14 for built-in and reserved entries and 20 for plug-ins. Only some
			// are filled by Initialize, and the rest stay as __CREATE_15 made them.
			length = index = 34;
			owner.duk = __ArrayCopy.__CREATE_15(new int[1] { length }, GlobalContext);
			dul = 0;
			fq = 0;
			dum = 0;
			doc = null;
			dun = 0;
		}

		public void alb(ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext context = (__GlobalContext)GlobalContext;
		}

		public virtual void duu(ConvertedIECCode.IGlobalContext GlobalContext)
		{
			Initialize(GlobalContext);
		}

		public virtual void Initialize(ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext context = (__GlobalContext)GlobalContext;
			dun = -1;
			short index;
			duk[index = ++dun] = dsh;
			duk[index = ++dun] = dsm;
			duk[index = ++dun] = dso;
			duk[index = ++dun] = dty;
			duk[index = ++dun] = dua;
			duk[index = ++dun] = duh;
			// Setting dun to 13 makes the first plug-in land at slot 14 and leaves slots 6 to 13
			// as the constructor left them.
			dun = 13;
			dul = context.Visuinterfaces.ElementReferences.SecondaryReference.doa(GlobalContext);
			dum = 0;
			fq = 0;
			// Null entries are skipped, so dum counts only accepted ones and duj stays packed.
			// Example: dul 3 with entry 1 null fills duj[0] and duj[1] into duk[14] and duk[15],
			// ending with dun 15 and dum 2. More than 20 non-null entries would index past duj.
			for (; fq <= dul - 1; fq++)
			{
				doc = context.Visuinterfaces.ElementReferences.SecondaryReference.doe(fq, GlobalContext);
				if ((object)doc != context.Visuelembase.Constants2.NullObject)
				{
					duj[(int)dum].dut(doc, GlobalContext);
					dun++;
					duk[(int)dun] = duj[(int)dum];
					dum++;
				}
			}
			dry.dsg(duk, (short)(context.Visuelembase.Dow.dpz + 1), GlobalContext);
			context.Visuelembase.Czt.czv = dry;
		}
	}
}
