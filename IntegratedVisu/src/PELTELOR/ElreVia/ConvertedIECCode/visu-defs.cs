/*
 * Declares groups of named integer constants, each group held in its own class, plus a set of
 * empty classes that carry only a public parameterless constructor. No method runs here: other
 * code reads the constants by class-qualified name. All fields but Opq.Opx are const, so their
 * values are copied into callers at compile time, and a changed value only takes effect once those
 * callers are rebuilt. Some groups count up in steps of one, others use single bits that combine
 * with bitwise OR. The same member name often has different values in different classes, so a name
 * only has meaning together with its class, and the last class is repeated with the same values in
 * a second namespace.
 */
namespace PELTELOR.ElreVia.ConvertedIECCode
{
	/// <summary>
	/// Holds 49 long values from 0 to 48 without gaps, one per member in declaration order, e.g.
	/// aic = 0 and Dwl = 48. Because the type is long, storing a member in an int or short variable
	/// needs an explicit cast, unlike the short groups below.
	/// </summary>
	public class Dvq
	{
		public const long aic = 0;
		public const long ajg = 1;
		public const long aie = 2;
		public const long aif = 3;
		public const long aih = 4;
		public const long aje = 5;
		public const long aiq = 6;
		public const long aid = 7;
		public const long aig = 8;
		public const long ajc = 9;
		public const long air = 10;
		public const long ais = 11;
		public const long ait = 12;
		public const long ajd = 13;
		public const long aii = 14;
		public const long aiy = 15;
		public const long aik = 16;
		public const long ajh = 17;
		public const long aij = 18;
		public const long aiu = 19;
		public const long Dvr = 20;
		public const long Dvs = 21;
		public const long aip = 22;
		public const long Dvt = 23;
		public const long aja = 24;
		public const long aim = 25;
		public const long ail = 26;
		public const long Dvu = 27;
		public const long ain = 28;
		public const long ajf = 29;
		public const long Dvv = 30;
		public const long Dvw = 31;
		public const long Dvx = 32;
		public const long Dvy = 33;
		public const long Dvz = 34;
		public const long Dwa = 35;
		public const long Dwb = 36;
		public const long bpp = 37;
		public const long Dwc = 38;
		public const long Dwd = 39;
		public const long Dwe = 40;
		public const long Dwf = 41;
		public const long Dwg = 42;
		public const long Dwh = 43;
		public const long Dwi = 44;
		public const long Dwj = 45;
		public const long cyq = 46;
		public const long Dwk = 47;
		public const long Dwl = 48;
	}
	/// <summary>
	/// An explicit empty public constructor behaves the same as the default one the compiler would
	/// add, so new Dxf() yields an object with no state; every other class here with a constructor
	/// and no fields follows the same pattern.
	/// </summary>
	public class Dxf
	{
		public Dxf()
		{
		}
	}
	/// <summary>
	/// Six consecutive values from 0 to 5; a short field left at its default of 0 equals Ehu.
	/// </summary>
	public class Eht
	{
		public const short Ehu = 0;
		public const short Ehv = 1;
		public const short Ehw = 2;
		public const short Ehx = 3;
		public const short Ehy = 4;
		public const short Ehz = 5;
	}
	/// <summary>
	/// aeu is 0 here but 1 in Fag, so an aeu value moved between the two groups must be translated
	/// rather than passed through as a number.
	/// </summary>
	public class Epu
	{
		public const short aeu = 0;
		public const short Epv = 1;
	}
	/// <summary>
	/// gt is 0 and the rest are distinct single bits (1, 2, 4, 8), so members combine with | and
	/// are tested with &amp;, e.g. ht | im = 5 and (5 &amp; im) != 0 while (5 &amp; hr) == 0.
	/// </summary>
	public class Eqt
	{
		public const short gt = 0;
		public const short ht = 1;
		public const short hr = 2;
		public const short im = 4;
		public const short ip = 8;
	}
	public class Esp
	{
		public Esp()
		{
		}
	}
	public class Eyi
	{
		public const short Eyj = 0;
		public const short Eyk = 1;
		public const short Eyl = 2;
	}
	public class Faa
	{
		public const short gt = 0;
		public const short Fab = 1;
	}
	public class Fag
	{
		public const short Fah = 0;
		public const short aeu = 1;
		public const short Fai = 2;
		public const short Faj = 3;
	}
	public class Fam
	{
		public const long Fan = 0;
	}
	/// <summary>
	/// bhi and bhj are 0 and 1 here, 0 and 2 in Rdz, and 1 and 2 in Zjk, so a value from one of
	/// these groups cannot be read as a member of another.
	/// </summary>
	public class Fcc
	{
		public const short bhi = 0;
		public const short bhj = 1;
		public const short Fcd = 2;
	}
	/// <summary>
	/// hr and ht are 0 and 2 here, 2 and 1 in Eqt, 2 and 3 in Mla, 0 and 1 in Plv, and 3 and 4 in
	/// Zjk.
	/// </summary>
	public class Fcf
	{
		public const short hr = 0;
		public const short ws = 1;
		public const short ht = 2;
	}
	/// <summary>
	/// gt is 0 and Fdf through Fdt are the bits 1 &lt;&lt; 0 up to 1 &lt;&lt; 14, fifteen flags in
	/// a short. All of them ORed together give 32767, which is short.MaxValue, and a further bit at
	/// 32768 would not fit the type.
	/// </summary>
	public class Fde
	{
		public const short gt = 0;
		public const short Fdf = 1;
		public const short Fdg = 2;
		public const short Fdh = 4;
		public const short Fdi = 8;
		public const short Fdj = 16;
		public const short Fdk = 32;
		public const short Fdl = 64;
		public const short Fdm = 128;
		public const short Fdn = 256;
		public const short Fdo = 512;
		public const short Fdp = 1024;
		public const short Fdq = 2048;
		public const short Fdr = 4096;
		public const short Fds = 8192;
		public const short Fdt = 16384;
	}
	public class Fjn
	{
		public Fjn()
		{
		}
	}
	/// <summary>
	/// Counts from 0 to 28 without gaps in declaration order; Month = 5 and Day = 6 here, while Sbg
	/// uses Day = 12 and Month = 14.
	/// </summary>
	public class Fmh
	{
		public const short Fmi = 0;
		public const short Fmj = 1;
		public const short Fmk = 2;
		public const short Fml = 3;
		public const short Fmm = 4;
		public const short Month = 5;
		public const short Day = 6;
		public const short Fmn = 7;
		public const short Fmo = 8;
		public const short Fmp = 9;
		public const short Fmq = 10;
		public const short Fmr = 11;
		public const short Fms = 12;
		public const short Fmt = 13;
		public const short Fmu = 14;
		public const short Fmv = 15;
		public const short Fmw = 16;
		public const short Fmx = 17;
		public const short Fmy = 18;
		public const short Fmz = 19;
		public const short Fna = 20;
		public const short Fnb = 21;
		public const short Fnc = 22;
		public const short Fnd = 23;
		public const short Fne = 24;
		public const short Fnf = 25;
		public const short Fng = 26;
		public const short Fnh = 27;
		public const short Fni = 28;
		/// <summary>
		/// One past the highest member value 28 and equal to the count of 29 members above. An
		/// array of length MaxValue therefore has one slot per member, and a valid index i
		/// satisfies 0 &lt;= i &lt; MaxValue.
		/// </summary>
		public const short MaxValue = 29;
	}
	public class Fyg
	{
		public const short gt = 0;
		public const short Fyh = 1;
		public const short Fyi = 2;
		public const short Fyj = 3;
		public const short Fyk = 4;
		public const short Fyl = 5;
		public const short Fym = 6;
	}
	public class Fyn
	{
		public Fyn()
		{
		}
	}
	public class Gfb
	{
		public Gfb()
		{
		}
	}
	public class Gfg
	{
		public const long gt = 0;
		public const long Gfh = 1;
		public const long Gfi = 2;
	}
	public class Gfj
	{
		public const short Gfk = 0;
		public const short Gfl = 1;
	}
	public class Ggb
	{
		public const short Ggc = 0;
		public const short Copy = 1;
	}
	public class Gjf
	{
		public Gjf()
		{
		}
	}
	/// <summary>
	/// gt is 0 and Gkf to Gkm are single bits from 1 to 128; all eight ORed together give 255.
	/// </summary>
	public class Gke
	{
		public const short gt = 0;
		public const short Gkf = 1;
		public const short Gkg = 2;
		public const short Gkh = 4;
		public const short Gki = 8;
		public const short Gkj = 16;
		public const short Gkk = 32;
		public const short Gkl = 64;
		public const short Gkm = 128;
	}
	public class God
	{
		public const short bhh = 0;
		public const short aha = 1;
		public const short Goe = 2;
	}
	public class Gqj
	{
		public Gqj()
		{
		}
	}
	public class Gtj
	{
		public Gtj()
		{
		}
	}
	/// <summary>
	/// Besides gm = 0 and the single bits gn to alm (1, 2, 4, 8, 16), two members are already
	/// combinations. gr = 27 is 16 | 8 | 2 | 1, that is alm | gq | go | gn without gp, and gs = 31
	/// is all five bits. So (x &amp; gs) == gs needs every bit set, while (x &amp; gr) == gr
	/// ignores gp.
	/// </summary>
	public class Gtt
	{
		public const short gm = 0;
		public const short gn = 1;
		public const short go = 2;
		public const short gp = 4;
		public const short gq = 8;
		public const short alm = 16;
		public const short gr = 27;
		public const short gs = 31;
	}
	public class Gvj
	{
		public Gvj()
		{
		}
	}
	public class Gxj
	{
		public const short Gxk = 0;
		public const short Gxl = 2;
		public const short Gxm = 3;
		public const short Gxn = 4;
		public const short Gxo = 5;
		public const short Gxp = 6;
		public const short Gxq = 7;
		public const short Gxr = 8;
		public const short Gxs = 9;
		public const short Gxt = 10;
		public const short Gxu = 11;
		public const short Gxv = 12;
		public const short Gxw = 13;
		public const short Gxx = 14;
		public const short Gxy = 15;
		public const short Gxz = 16;
		public const short Gya = 17;
		public const short Gyb = 18;
		public const short Gyc = 19;
		public const short Gyd = 20;
	}
	public class Heq
	{
		public Heq()
		{
		}
	}
	public class Hln
	{
		public const short aec = 0;
		public const short abv = 1;
	}
	/// <summary>
	/// long flags 1, 2 and 4 with gt = 0 for none set; all three together give 7.
	/// </summary>
	public class Hnc
	{
		public const long gt = 0;
		public const long Hnd = 1;
		public const long Hne = 2;
		public const long Hnf = 4;
	}
	/// <summary>
	/// Iaj to Iaq are single bits from 1 &lt;&lt; 16 (65536) to 1 &lt;&lt; 23 (8388608). Ias =
	/// 16777216 is the next bit, 1 &lt;&lt; 24.
	/// </summary>
	public class Iai
	{
		public const long gt = 0;
		public const long Iaj = 65536;
		public const long Iak = 131072;
		public const long Ial = 262144;
		public const long Iam = 524288;
		public const long Ian = 1048576;
		public const long Iao = 2097152;
		public const long Iap = 4194304;
		public const long Iaq = 8388608;
		/// <summary>
		/// Equals 0xFF0000, exactly the eight bits Iaj to Iaq ORed, so (x &amp; Iar) &gt;&gt; 16
		/// yields them as a value from 0 to 255, e.g. x = Iaj | Iaq gives (65536 + 8388608)
		/// &gt;&gt; 16 = 129. Ias lies outside this mask.
		/// </summary>
		public const long Iar = 16711680;
		public const long Ias = 16777216;
	}
	public class Iha
	{
		public Iha()
		{
		}
	}
	/// <summary>
	/// long flags from 1 to 65536, bits 0 to 16. Fdq, Fdr, Fds, Fdt, Iam, Ian, Iao and Iap reuse
	/// names from Fde and Iai but not their values: Iiy.Fdr is 16 while Fde.Fdr is 4096, and
	/// Iiy.Iam is 256 while Iai.Iam is 524288.
	/// </summary>
	public class Iiy
	{
		public const long gt = 0;
		public const long Iiz = 1;
		public const long Ija = 2;
		public const long Ijb = 4;
		public const long Ijc = 8;
		public const long Fdr = 16;
		public const long Fds = 32;
		public const long Fdt = 64;
		public const long Fdq = 128;
		public const long Iam = 256;
		public const long Ian = 512;
		public const long Iao = 1024;
		public const long Iap = 2048;
		public const long bxa = 4096;
		public const long Ijd = 8192;
		public const long Ije = 16384;
		public const long Ijf = 32768;
		public const long Ijg = 65536;
	}
	public class Ilv
	{
		public const short Ilw = 0;
		public const short Ilx = 1;
		public const short Ily = 2;
		public const short Ilz = 3;
		public const short Ima = 4;
		public const short Imb = 5;
	}
	public class Itn
	{
		public Itn()
		{
		}
	}
	public class Jal
	{
		public const short Jam = 0;
		public const short Jan = 1;
		public const short Jao = 2;
	}
	public class Jhs
	{
		public Jhs()
		{
		}
	}
	/// <summary>
	/// ip is 2 here, 8 in Eqt, and 1 in Mla and Pls.
	/// </summary>
	public class Jln
	{
		public const short gt = 0;
		public const short ht = 1;
		public const short ip = 2;
	}
	public class Jne
	{
		public const short Jnf = 0;
		public const short Jng = 1;
		public const short Jnh = 2;
	}
	public class Jnv
	{
		public const short Jnw = 0;
		public const short Jnx = 1;
		public const short Jny = 2;
	}
	public class Jpx
	{
		public Jpx()
		{
		}
	}
	public class Jrx
	{
		public const short Jry = 0;
		public const short aqs = 1;
		public const short Jrz = 2;
	}
	public class Khr
	{
		public const long bxg = 0;
		public const long Khs = 1;
	}
	public class Kqm
	{
		public const short blo = 0;
		public const short Kqn = 1;
		public const short Kqo = 2;
	}
	/// <summary>
	/// hu = 0 and hw = 2 here, whereas Zle has hu = 1, Rlq keeps hw = 2 and Ztm has hw = 0.
	/// </summary>
	public class Lox
	{
		public const short hu = 0;
		public const short hw = 2;
	}
	public class Lpa
	{
		public const short Lpb = 0;
		public const short Lpc = 1;
		public const short Lpd = 2;
		public const short Lpe = 3;
	}
	/// <summary>
	/// Lpf, Lpg and Lph hold the same names and values as Plx, Ply and Plz below, but they are
	/// separate types, so editing one group does not change its twin. In Lph and Plz, axe = 0 is
	/// declared before axd = 1.
	/// </summary>
	public class Lpf
	{
		public const short awz = 0;
		public const short axa = 1;
	}
	public class Lpg
	{
		public const short axb = 0;
		public const short axc = 1;
	}
	public class Lph
	{
		public const short axe = 0;
		public const short axd = 1;
	}
	public class Lpu
	{
		public const short Lpv = 0;
		public const short Lpw = 1;
	}
	public class Lqp
	{
		public const short Lqq = 0;
		public const short Lqr = 1;
		public const short Lqs = 2;
	}
	public class Lra
	{
		public Lra()
		{
		}
	}
	public class Lwf
	{
		public Lwf()
		{
		}
	}
	public class Lwn
	{
		public Lwn()
		{
		}
	}
	public class Lwx
	{
		public Lwx()
		{
		}
	}
	public class Lxq
	{
		public Lxq()
		{
		}
	}
	/// <summary>
	/// kbi is 0 here, 1 in Mos and 8 in Stt; Mde is 1 here and 3 in Xpg.
	/// </summary>
	public class Mdd
	{
		public const short kbi = 0;
		public const short Mde = 1;
		public const short Mdf = 2;
	}
	public class Mkc
	{
		public const short Mkd = 0;
		public const short Mke = 1;
		public const short Mkf = 2;
		public const short Mkg = 3;
	}
	public class Mkr
	{
		public const short cmq = 0;
		public const short Mks = 1;
	}
	/// <summary>
	/// Uses Eqt's member names but counts from 0 to 3 instead of using bits, so im is 0 here and 4
	/// in Eqt. These values cannot be combined with | the way Eqt's can, since ip | hr = 3 is the
	/// same number as ht.
	/// </summary>
	public class Mla
	{
		public const short im = 0;
		public const short ip = 1;
		public const short hr = 2;
		public const short ht = 3;
	}
	/// <summary>
	/// Only 6 and 7 are defined, so a short left at its default of 0 matches no member; Yil.Mmq is
	/// 3, not 6.
	/// </summary>
	public class Mmp
	{
		public const short Mmq = 6;
		public const short Mmr = 7;
	}
	public class Mos
	{
		public const short Mot = 0;
		public const short kbi = 1;
		public const short Mou = 2;
	}
	public class Mpe
	{
		public const short Mpf = 0;
		public const short Mpg = 1;
	}
	public class Muw
	{
		public const short im = 0;
		public const short Mux = 1;
	}
	public class Mxx
	{
		public const short Mxy = 0;
		public const short Mxz = 1;
		public const short Mya = 2;
		public const short Myb = 3;
		public const short Myc = 4;
	}
	public class Ndi
	{
		public Ndi()
		{
		}
	}
	public class Nze
	{
		public const short Nzf = 0;
		public const short Nzg = 1;
	}
	public class Ocm
	{
		public const short Ocn = 0;
		public const short Ijd = 1;
	}
	/// <summary>
	/// gt is 1 here rather than 0 as in most groups, and Onw takes 0; Ony is 3 here but 4 in Zvr.
	/// </summary>
	public class Onv
	{
		public const short Onw = 0;
		public const short gt = 1;
		public const short Onx = 2;
		public const short Ony = 3;
	}
	/// <summary>
	/// gt is 0 and Opr to Opw are single bits from 1 to 32.
	/// </summary>
	public class Opq
	{
		public const short gt = 0;
		public const short Opr = 1;
		public const short Ops = 2;
		public const short Opt = 4;
		public const short Opu = 8;
		public const short Opv = 16;
		public const short Opw = 32;
		/// <summary>
		/// Unlike all other fields here, Opx is a static field, not a const. Its starting value 7
		/// equals Opr | Ops | Opt (1 | 2 | 4). It is read at run time, so any assignment elsewhere
		/// changes what later readers see. It cannot serve as a case label or attribute argument.
		/// </summary>
		public static short Opx = 7;
	}
	public class Ost
	{
		public const short gt = 0;
		public const short Osu = 1;
		public const short Osv = 2;
		public const short Osw = 3;
	}
	public class Ouu
	{
		public const short Ouv = 0;
		public const short kzu = 1;
	}
	public class Ovv
	{
		public const short Ovw = 0;
		public const short Ovx = 1;
	}
	/// <summary>
	/// Jao is 1 here but 2 in Jal, where Jan takes 1.
	/// </summary>
	public class Pey
	{
		public const short Jam = 0;
		public const short Jao = 1;
	}
	/// <summary>
	/// Starts at pfh = 1 and ends at Pfl = 4, so a short left at 0 is not a member; Uqm (1, 2) and
	/// Wnf (from 1) also have no member at 0.
	/// </summary>
	public class Pfi
	{
		public const short pfh = 1;
		public const short Pfj = 2;
		public const short Pfk = 3;
		public const short Pfl = 4;
	}
	public class Pls
	{
		public const short im = 0;
		public const short ip = 1;
		public const short Plt = 2;
	}
	public class Plv
	{
		public const short hr = 0;
		public const short ht = 1;
		public const short Plw = 2;
	}
	public class Plx
	{
		public const short awz = 0;
		public const short axa = 1;
	}
	public class Ply
	{
		public const short axb = 0;
		public const short axc = 1;
	}
	public class Plz
	{
		public const short axe = 0;
		public const short axd = 1;
	}
	public class Pyd
	{
		public const short bhh = 0;
		public const short Pye = 1;
		public const short Pyf = 2;
		public const short Pyg = 3;
	}
	public class Qci
	{
		public const short Qcj = 0;
		public const short pzv = 1;
	}
	public class Qed
	{
		public const short gt = 0;
		public const short Qee = 1;
		public const short Qef = 2;
	}
	/// <summary>
	/// The only group typed int; its flags 1, 2 and 4 with gt = 0 combine to at most 7.
	/// </summary>
	public class Qfm
	{
		public const int gt = 0;
		public const int Qfn = 1;
		public const int Qfo = 2;
		public const int Qfp = 4;
	}
	public class Qjg
	{
		public const short Qjh = 0;
		public const short Qji = 1;
	}
	public class Qnn
	{
		public const short Qno = 0;
		public const short Qnp = 1;
		public const short Qnq = 2;
		public const short Qnr = 3;
		public const short Qns = 4;
	}
	public class Qvf
	{
		public Qvf()
		{
		}
	}
	/// <summary>
	/// Shares Qyp = 0, Qyr = 3 and Qys = 4 with Suf, but the value 2 is fjr here and Suh in Suf,
	/// and only Suf has a member at 5.
	/// </summary>
	public class Qyo
	{
		public const short Qyp = 0;
		public const short Qyq = 1;
		public const short fjr = 2;
		public const short Qyr = 3;
		public const short Qys = 4;
	}
	/// <summary>
	/// Qzt is 2 here and 9 in Stt. kzu is 1 here and in Ouu and Xpg, but 0 in Raf, Ztb and Ztd.
	/// </summary>
	public class Qzs
	{
		public const short gt = 0;
		public const short kzu = 1;
		public const short Qzt = 2;
	}
	/// <summary>
	/// Matches Zti for gt, fjr and Qzx (0, 1, 2); Qzy and Qzz are 3 and 4 here but 12 and 13 in
	/// Stt.
	/// </summary>
	public class Qzw
	{
		public const short gt = 0;
		public const short fjr = 1;
		public const short Qzx = 2;
		public const short Qzy = 3;
		public const short Qzz = 4;
	}
	public class Raf
	{
		public const short kzu = 0;
		public const short Rag = 1;
	}
	public class Rai
	{
		public const short Raj = 0;
		public const short DrawBackground = 1;
		public const short jcy = 2;
	}
	public class Rbh
	{
		public Rbh()
		{
		}
	}
	public class Rdt
	{
		public Rdt()
		{
		}
	}
	public class Rdz
	{
		public const short bhi = 0;
		public const short Rea = 1;
		public const short bhj = 2;
	}
	/// <summary>
	/// Rey = 1 and jcy = 2 match Ztp and Zvr, and Rai.jcy is also 2, though Rex names 0 gt where
	/// Ztp and Zvr name it ha.
	/// </summary>
	public class Rex
	{
		public const short gt = 0;
		public const short Rey = 1;
		public const short jcy = 2;
	}
	public class Rlq
	{
		public const short rlp = 0;
		public const short Rlr = 1;
		public const short hw = 2;
	}
	public class Rmc
	{
		public const short rmb = 0;
		public const short Rmd = 1;
	}
	public class Rzw
	{
		public Rzw()
		{
		}
	}
	/// <summary>
	/// Sav is 1 here but 0 in Vnt.
	/// </summary>
	public class Sat
	{
		public const short Sau = 0;
		public const short Sav = 1;
		public const short Saw = 2;
	}
	/// <summary>
	/// Values rise in declaration order from gt = 0 to Year = 17, with Millisecond, Second, Minute,
	/// Hour, Day, Month and Year at 2, 4, 7, 10, 12, 14 and 17. Comparing two members with &lt; or
	/// &gt; thus matches their order in the list. Sbp is 15 here but 1 in Xpl.
	/// </summary>
	public class Sbg
	{
		public const short gt = 0;
		public const short Sbh = 1;
		public const short Millisecond = 2;
		public const short Sbi = 3;
		public const short Second = 4;
		public const short Sbj = 5;
		public const short Sbk = 6;
		public const short Minute = 7;
		public const short Sbl = 8;
		public const short Sbm = 9;
		public const short Hour = 10;
		public const short Sbn = 11;
		public const short Day = 12;
		public const short Sbo = 13;
		public const short Month = 14;
		public const short Sbp = 15;
		public const short Sbq = 16;
		public const short Year = 17;
	}
	public class Spf
	{
		public const short gt = 0;
		public const short Spg = 1;
		public const short Sph = 2;
		public const short Spi = 3;
		public const short Spj = 4;
		public const short Spk = 5;
		public const short Spl = 6;
		public const short Spm = 7;
		public const short Spn = 8;
		public const short Spo = 9;
		public const short Spp = 10;
	}
	public class Sqb
	{
		public Sqb()
		{
		}
	}
	public class Srd
	{
		public const short Sre = 0;
		public const short Srf = 1;
		public const short Srg = 2;
		public const short Srh = 3;
		public const short Sri = 4;
		public const short Srj = 5;
		public const short Srk = 6;
		public const short Srl = 7;
		public const short Srm = 8;
		public const short bxc = 9;
	}
	public class Srs
	{
		public Srs()
		{
		}
	}
	/// <summary>
	/// Counts from 0 to 17 without gaps; many names repeat from other groups with different values,
	/// e.g. Qzt is 9 here and 2 in Qzs.
	/// </summary>
	public class Stt
	{
		public const short gt = 0;
		public const short Stu = 1;
		public const short Qzx = 2;
		public const short Stv = 3;
		public const short Stw = 4;
		public const short azv = 5;
		public const short Stx = 6;
		public const short Sty = 7;
		public const short kbi = 8;
		public const short Qzt = 9;
		public const short Stz = 10;
		public const short Sua = 11;
		public const short Qzy = 12;
		public const short Qzz = 13;
		public const short Sub = 14;
		public const short Suc = 15;
		public const short Sud = 16;
		public const short Sue = 17;
	}
	public class Suf
	{
		public const short Qyp = 0;
		public const short Sug = 1;
		public const short Suh = 2;
		public const short Qyr = 3;
		public const short Qys = 4;
		public const short Sui = 5;
	}
	/// <summary>
	/// Suo and Ziz hold identical bdj, bdk and bdl values 0, 1 and 2 as separate types.
	/// </summary>
	public class Suo
	{
		public const short bdj = 0;
		public const short bdk = 1;
		public const short bdl = 2;
	}
	public class Szb
	{
		public Szb()
		{
		}
	}
	public class Ths
	{
		public const short Tht = 0;
		public const short Thu = 1;
		public const short Thv = 2;
	}
	public class Trt
	{
		public const short Tru = 0;
		public const short Trv = 1;
	}
	/// <summary>
	/// fgo is 0 and the rest are single bits from 1 to 16, so any mix ORs to a value between 0 and
	/// 31 that decodes back to the same members.
	/// </summary>
	public class Tvj
	{
		public const short fgo = 0;
		public const short fgs = 1;
		public const short Tvk = 2;
		public const short Tvl = 4;
		public const short cnb = 8;
		public const short cnc = 16;
	}
	/// <summary>
	/// Tzb is 0 and the non-zero members are distinct single bits, so a combination such as Tzc |
	/// Tzf = 17 decodes back to exactly those two.
	/// </summary>
	public class Tza
	{
		public const long Tzb = 0;
		public const long Tzc = 1;
		public const long Tzd = 2;
		public const long Tze = 4;
		public const long Tzf = 16;
		public const long Tzg = 32;
		public const long Tzh = 64;
	}
	public class Ucj
	{
		public Ucj()
		{
		}
	}
	/// <summary>
	/// gt is 2 here, as in Wyp, not 0 as in most groups, so a zero-initialised field holds Ugd
	/// rather than gt.
	/// </summary>
	public class Ugc
	{
		public const short Ugd = 0;
		public const short Uge = 1;
		public const short gt = 2;
	}
	/// <summary>
	/// Qee is 2 here but 1 in Qed.
	/// </summary>
	public class Umc
	{
		public const short Umd = 0;
		public const short iq = 1;
		public const short Qee = 2;
	}
	public class Uqf
	{
		public const short ha = 0;
		public const short gz = 1;
		public const short Uqg = 2;
	}
	public class Uqm
	{
		public const short Uqn = 1;
		public const short Uqo = 2;
	}
	/// <summary>
	/// Values fall into three bands: uro to Usa at 0 to 13, Usb to Usj at 102 to 110, and Usk to
	/// Ust at 201 to 210. Integer division by 100 gives the band, e.g. Uso = 205 and 205 / 100 = 2.
	/// </summary>
	public class Urp
	{
		public const short uro = 0;
		public const short Urq = 1;
		public const short Urr = 2;
		public const short Urs = 3;
		public const short Urt = 4;
		public const short Uru = 6;
		public const short Urv = 7;
		public const short Urw = 8;
		public const short Urx = 9;
		public const short ei = 10;
		public const short Ury = 11;
		public const short Urz = 12;
		public const short Usa = 13;
		public const short Usb = 102;
		public const short Usc = 103;
		public const short Usd = 104;
		public const short Use = 105;
		public const short Usf = 106;
		public const short Usg = 107;
		public const short Ush = 108;
		public const short Usi = 109;
		public const short Usj = 110;
		public const short Usk = 201;
		public const short Usl = 202;
		public const short Usm = 203;
		public const short Usn = 204;
		public const short Uso = 205;
		public const short Usp = 206;
		public const short Usq = 207;
		public const short Usr = 208;
		public const short Uss = 209;
		public const short Ust = 210;
	}
	public class Uvc
	{
		public const short Uvd = 0;
		public const short Uve = 1;
		public const short Uvf = 2;
		public const short Uvg = 3;
		public const short Uvh = 4;
		public const short Uvi = 5;
		public const short Uvj = 6;
	}
	public class Vcf
	{
		public Vcf()
		{
		}
	}
	public class Vkn
	{
		public const short Vko = 0;
		public const short Vkp = 1;
		public const short Vkq = 2;
		public const short Vkr = 3;
	}
	/// <summary>
	/// Vnu = 255 is declared first but is the largest value; the others run Sav = 0, Vny = 1, juy =
	/// 2, then Vnv to Vnx at 3 to 5, so declaration order is not numeric order.
	/// </summary>
	public class Vnt
	{
		public const short Vnu = 255;
		public const short Sav = 0;
		public const short juy = 2;
		public const short Vnv = 3;
		public const short Vnw = 4;
		public const short Vnx = 5;
		public const short Vny = 1;
	}
	public class Vzh
	{
		public const short Oev = 0;
		public const short Oew = 1;
		public const short Oex = 2;
		public const short Oey = 3;
	}
	public class Vzr
	{
		public Vzr()
		{
		}
	}
	public class Wak
	{
		public Wak()
		{
		}
	}
	/// <summary>
	/// Vih = 0 and Viv = 255 bracket two runs: Wbq to Wcc at 40 to 52 and Wcd to Wcq at 60 to 73.
	/// </summary>
	public class Wbp
	{
		public const short Vih = 0;
		public const short Wbq = 40;
		public const short Wbr = 41;
		public const short Wbs = 42;
		public const short Wbt = 43;
		public const short Wbu = 44;
		public const short Wbv = 45;
		public const short Wbw = 46;
		public const short Wbx = 47;
		public const short Wby = 48;
		public const short Wbz = 49;
		public const short Wca = 50;
		public const short Wcb = 51;
		public const short Wcc = 52;
		public const short Wcd = 60;
		public const short Wce = 61;
		public const short Wcf = 62;
		public const short Wcg = 63;
		public const short Wch = 64;
		public const short Wci = 65;
		public const short Wcj = 66;
		public const short Wck = 67;
		public const short Wcl = 68;
		public const short Wcm = 69;
		public const short Wcn = 70;
		public const short Wco = 71;
		public const short Wcp = 72;
		public const short Wcq = 73;
		public const short Viv = 255;
	}
	public class Wct
	{
		public const short Wcu = 0;
		public const short Wcv = 1;
		public const short Wcw = 16;
	}
	public class Wdz
	{
		public Wdz()
		{
		}
	}
	public class Wgj
	{
		public Wgj()
		{
		}
	}
	public class Wnf
	{
		public const short Wng = 1;
		public const short Wnh = 2;
		public const short Wni = 3;
		public const short Wnj = 6;
		public const short Wnk = 7;
	}
	/// <summary>
	/// Reuses the names Urq to Usa from Urp at lower values. Urq to Urt are one less (Urp.Urq = 1,
	/// Wxl.Urq = 0), and Urv to Usa are two less (Urp.Urv = 7, Wxl.Urv = 5), with value = 4 where
	/// Urp has Uru = 6. A number must be converted, not copied, between the two groups.
	/// </summary>
	public class Wxl
	{
		/// <summary>
		/// Wxm and Urq are both 0, and Usa and Wxn are both 11. A switch cannot list both names of
		/// such a pair as case labels, because the compiler rejects duplicate cases, and a number
		/// maps back to either name.
		/// </summary>
		public const short Wxm = 0;
		public const short Urq = 0;
		public const short Urr = 1;
		public const short Urs = 2;
		public const short Urt = 3;
		public const short value = 4;
		public const short Urv = 5;
		public const short Urw = 6;
		public const short Urx = 7;
		public const short ei = 8;
		public const short Ury = 9;
		public const short Urz = 10;
		public const short Usa = 11;
		public const short Wxn = 11;
	}
	public class Wyp
	{
		public const short Wyq = 0;
		public const short Wyr = 1;
		public const short gt = 2;
	}
	public class Xci
	{
		public const short Xcj = 0;
		public const short Xck = 1;
		public const short Xcl = 2;
		public const short Xcm = 3;
	}
	public class Xfm
	{
		public Xfm()
		{
		}
	}
	public class Xji
	{
		public const short Xjj = 0;
		public const short Xjk = 1;
		public const short Xjl = 2;
		public const short Xjm = 3;
	}
	public class Xkl
	{
		public const short Xkm = 0;
		public const short Xkn = 1;
	}
	public class Xna
	{
		public Xna()
		{
		}
	}
	/// <summary>
	/// Xop and Yln hold the same Xoq = 0 and Xor = 1; Yib and Yil also start at Xoq = 0 but differ
	/// after it.
	/// </summary>
	public class Xop
	{
		public const short Xoq = 0;
		public const short Xor = 1;
	}
	public class Xpg
	{
		public const short gt = 0;
		public const short kzu = 1;
		public const short Xph = 2;
		public const short Mde = 3;
	}
	public class Xpl
	{
		public const short gt = 0;
		public const short Sbp = 1;
		public const short cda = 2;
	}
	/// <summary>
	/// Fnd and Fne are 0 and 1 here but 23 and 24 in Fmh.
	/// </summary>
	public class Yam
	{
		public const short Fnd = 0;
		public const short Fne = 1;
	}
	public class Ydu
	{
		public Ydu()
		{
		}
	}
	public class Yhl
	{
		public Yhl()
		{
		}
	}
	public class Yib
	{
		public const short Xoq = 0;
		public const short juy = 1;
		public const short Yic = 2;
	}
	public class Yil
	{
		public const short Xoq = 0;
		public const short qk = 1;
		public const short Yim = 2;
		public const short Mmq = 3;
	}
	public class Yjf
	{
		public const short Yjg = 0;
		public const short Yjh = 1;
		public const short Yji = 2;
	}
	public class Yln
	{
		public const short Xoq = 0;
		public const short Xor = 1;
	}
	public class Ysb
	{
		public const short yio = 0;
		public const short yip = 1;
		public const short yok = 2;
		public const short Ysc = 3;
		public const short Ysd = 4;
		public const short yif = 5;
	}
	public class Yts
	{
		public const short Ytt = 0;
		public const short Ytu = 1;
		public const short Ytv = 2;
	}
	/// <summary>
	/// Counts from 0 to 10 without gaps; bhh = 0 as in God and Pyd.
	/// </summary>
	public class Zbo
	{
		public const short bhh = 0;
		public const short Initialize = 1;
		public const short Zbp = 2;
		public const short Zbq = 3;
		public const short Zbr = 4;
		public const short Zbs = 5;
		public const short Zbt = 6;
		public const short Zbu = 7;
		public const short Zbv = 8;
		public const short Zbw = 9;
		public const short Zbx = 10;
	}
	public class Zbz
	{
		public const short Zca = 0;
		public const short Zcb = 1;
		public const short Zcc = 2;
		public const short pbe = 3;
	}
	public class Zii
	{
		public const short Zij = 0;
		public const short Zik = 1;
		public const short Zil = 2;
	}
	public class Ziz
	{
		public const short bdj = 0;
		public const short bdk = 1;
		public const short bdl = 2;
	}
	public class Zjk
	{
		public const short Zjl = 0;
		public const short bhi = 1;
		public const short bhj = 2;
		public const short hr = 3;
		public const short ht = 4;
	}
	public class Zka
	{
		public const short ucb = 0;
		public const short Text = 1;
		public const short Zkb = 2;
	}
	public class Zkd
	{
		public const short Zke = 0;
		public const short Zkf = 1;
	}
	public class Zle
	{
		public const short hv = 0;
		public const short hu = 1;
		public const short hw = 2;
	}
	public class Ztb
	{
		public const short kzu = 0;
		public const short Ztc = 1;
		public const short Rag = 2;
	}
	public class Ztd
	{
		public const short kzu = 0;
		public const short Zte = 1;
		public const short Ztf = 2;
		public const short Ztg = 3;
	}
	public class Zti
	{
		public const short gt = 0;
		public const short fjr = 1;
		public const short Qzx = 2;
		public const short Ztj = 3;
		public const short Ztk = 4;
	}
	public class Ztm
	{
		public const short hw = 0;
		public const short pbe = 1;
	}
	public class Ztp
	{
		public const short ha = 0;
		public const short Rey = 1;
		public const short jcy = 2;
	}
	public class Ztw
	{
		public const short ha = 0;
		public const short Update = 1;
		public const short Ztx = 2;
	}
	public class Ztz
	{
		public const short ha = 0;
		public const short Zua = 1;
	}
	/// <summary>
	/// Keeps Ztp's ha, Rey and jcy at 0, 1 and 2 and adds Ziq = 3 and Ony = 4, so each Ztp member
	/// has the same name and value here.
	/// </summary>
	public class Zvr
	{
		public const short ha = 0;
		public const short Rey = 1;
		public const short jcy = 2;
		public const short Ziq = 3;
		public const short Ony = 4;
	}
	public class Zvu
	{
		public const short ha = 0;
		public const short Zvv = 1;
		public const short Zvw = 2;
		public const short Zvx = 3;
	}
	public class Zwc
	{
		public const short ha = 0;
		public const short Zwd = 1;
		public const short Zwe = 2;
		public const short Zwf = 3;
		public const short Zwg = 4;
		public const short Zwh = 5;
		public const short Zwi = 6;
		public const short Zwj = 7;
		public const short Zwk = 8;
	}
	/// <summary>
	/// axa is 0 here but 1 in Lpf and Plx.
	/// </summary>
	public class Zwt
	{
		public const short axa = 0;
		public const short Zwu = 1;
		public const short Zwv = 2;
		public const short Zww = 3;
	}
	/// <summary>
	/// Second is 1 here and 4 in Sbg.
	/// </summary>
	public class Zwy
	{
		public const short Zwz = 0;
		public const short Second = 1;
	}
	public class Zxg
	{
		public const short Zxh = 0;
		public const short Zxi = 1;
		public const short Zxj = 2;
		public const short Zxk = 3;
	}
	public class Zxm
	{
		public const short ha = 0;
		public const short Zxn = 1;
		public const short Zxo = 2;
		public const short Zxp = 3;
		public const short Zxq = 4;
		public const short Zxr = 5;
		public const short Zxs = 6;
	}
	public class Zxu
	{
		public const short ha = 0;
		public const short Zxv = 1;
		public const short Zxw = 2;
	}
	public class Zyd
	{
		public const short ha = 0;
		public const short xga = 1;
		public const short ewu = 2;
	}
	public class Zyp
	{
		public Zyp()
		{
		}
	}
}

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.alarmmanager
{
	/// <summary>
	/// A separate type from PELTELOR.ElreVia.ConvertedIECCode.Vnt with the same member values. Each
	/// caller binds to the one its imports select, and a file importing both namespaces must
	/// qualify Vnt to avoid an ambiguous reference. Editing one copy leaves the other unchanged.
	/// </summary>
	public class Vnt
	{
		public const short Vnu = 255;
		public const short Sav = 0;
		public const short juy = 2;
		public const short Vnv = 3;
		public const short Vnw = 4;
		public const short Vnx = 5;
		public const short Vny = 1;
	}
}
