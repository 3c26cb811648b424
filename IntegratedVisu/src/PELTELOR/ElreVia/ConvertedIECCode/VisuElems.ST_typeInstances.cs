/*
 * Declares groups of named integer constants, one class per group, with no methods and no
 * references between classes. Most groups number their members in sequence from zero; some skip
 * values or start elsewhere; others use powers of two so members can be OR-ed into one value and
 * tested with AND. The same member name often carries different numbers in different classes (gt,
 * hr, ht, im, ip, Day, Month, Fdj and more), so a number only means something together with its
 * class. Every member is a const except Okw.Old, so compiled callers hold copies of these numbers
 * and must be rebuilt when one changes.
 */
namespace PELTELOR.ElreVia.ConvertedIECCode
{
    /// <summary>
    /// Constants typed long, numbered 0 through 48 in declaration order with no gaps or repeats, so
    /// each of the 49 values names exactly one member and the highest, Dwk = 48, is one less than
    /// the member count.
    /// </summary>
    public class Dvp 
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
    public const long Dvq = 20;
    public const long Dvr = 21;
    public const long aip = 22;
    public const long Dvs = 23;
    public const long aja = 24;
    public const long aim = 25;
    public const long ail = 26;
    public const long Dvt = 27;
    public const long ain = 28;
    public const long ajf = 29;
    public const long Dvu = 30;
    public const long Dvv = 31;
    public const long Dvw = 32;
    public const long Dvx = 33;
    public const long Dvy = 34;
    public const long Dvz = 35;
    public const long Dwa = 36;
    public const long bpp = 37;
    public const long Dwb = 38;
    public const long Dwc = 39;
    public const long Dwd = 40;
    public const long Dwe = 41;
    public const long Dwf = 42;
    public const long Dwg = 43;
    public const long Dwh = 44;
    public const long Dwi = 45;
    public const long cyq = 46;
    public const long Dwj = 47;
    public const long Dwk = 48;
    }
    /// <summary>
    /// Declares no members, so an instance holds no state; the same is true of the other empty
    /// classes in this namespace, such as Esi, Fjd, Gen and Zoz.
    /// </summary>
    public class Dxe 
    {
    }
    public class Ehs 
    {
    public const short Eht = 0;
    public const short Ehu = 1;
    public const short Ehv = 2;
    public const short Ehw = 3;
    public const short Ehx = 4;
    public const short Ehy = 5;
    }
    public class Ept 
    {
    public const short aeu = 0;
    public const short Epu = 1;
    }
    /// <summary>
    /// gt is 0, meaning no bit set, and the other members are single bits that combine. For
    /// example, ht | im is 1 | 4 = 5, and (v &amp; Eqs.im) != 0 picks out the 4 whatever other bits
    /// are set. hr and ht are 2 and 1 here, while Fbx, Jjf, Mgg and Phd give the same names other
    /// values.
    /// </summary>
    public class Eqs 
    {
    public const short gt = 0;
    public const short ht = 1;
    public const short hr = 2;
    public const short im = 4;
    public const short ip = 8;
    }
    public class Esi 
    {
    }
    public class Eyc 
    {
    public const short Eyd = 0;
    public const short Eye = 1;
    public const short Eyf = 2;
    }
    public class Ezu 
    {
    public const short gt = 0;
    public const short Ezv = 1;
    }
    public class Fbu 
    {
    public const short bhi = 0;
    public const short bhj = 1;
    public const short Fbv = 2;
    }
    public class Fbx 
    {
    public const short hr = 0;
    public const short ws = 1;
    public const short ht = 2;
    }
    /// <summary>
    /// One zero member and fifteen single-bit flags, from 1 up to 16384, the highest bit a positive
    /// short can hold. OR-ing all fifteen gives 32767, which is short.MaxValue, so the full set
    /// still fits the field type.
    /// </summary>
    public class Fcw 
    {
    public const short gt = 0;
    /// <summary>
    /// C# widens short operands of | and &amp; to int, so combining two non-constant short
    /// variables needs a cast back to short. Combining the constants themselves, as Fcw.Fcx |
    /// Fcw.Fcz = 5, gives a constant int that converts implicitly because it is in range.
    /// </summary>
    public const short Fcx = 1;
    public const short Fcy = 2;
    public const short Fcz = 4;
    public const short Fda = 8;
    public const short Fdb = 16;
    public const short Fdc = 32;
    public const short Fdd = 64;
    public const short Fde = 128;
    public const short Fdf = 256;
    public const short Fdg = 512;
    public const short Fdh = 1024;
    public const short Fdi = 2048;
    public const short Fdj = 4096;
    public const short Fdk = 8192;
    public const short Fdl = 16384;
    }
    public class Fdm 
    {
    public const short gt = 0;
    public const short Fdn = 1;
    public const short Fdo = 2;
    }
    public class Fjd 
    {
    }
    /// <summary>
    /// Members are numbered 0 through 29 without gaps. Month and Day are 5 and 6 here, unlike Rwk,
    /// where they are 14 and 12.
    /// </summary>
    public class Flx 
    {
    public const short Fly = 0;
    public const short Flz = 1;
    public const short Fma = 2;
    public const short Fmb = 3;
    public const short Fmc = 4;
    public const short Month = 5;
    public const short Day = 6;
    public const short Fmd = 7;
    public const short Fme = 8;
    public const short Fmf = 9;
    public const short Fmg = 10;
    public const short Fmh = 11;
    public const short Fmi = 12;
    public const short Fmj = 13;
    public const short Fmk = 14;
    public const short Fml = 15;
    public const short Fmm = 16;
    public const short Fmn = 17;
    public const short Fmo = 18;
    public const short Fmp = 19;
    public const short Fmq = 20;
    public const short Fmr = 21;
    public const short Fms = 22;
    public const short Fmt = 23;
    public const short Fmu = 24;
    public const short Fmv = 25;
    public const short Fmw = 26;
    public const short Fmx = 27;
    public const short Fmy = 28;
    /// <summary>
    /// This MaxValue is an ordinary member equal to 29. Inside Flx an unqualified MaxValue means
    /// this constant, not short.MaxValue (32767), and an array indexed from 0 to Flx.MaxValue needs
    /// 30 slots.
    /// </summary>
    public const short MaxValue = 29;
    }
    public class Fxt 
    {
    public const short gt = 0;
    public const short Fxu = 1;
    public const short Fxv = 2;
    public const short Fxw = 3;
    public const short Fxx = 4;
    public const short Fxy = 5;
    public const short Fxz = 6;
    }
    public class Fya 
    {
    }
    public class Gen 
    {
    }
    public class Ges 
    {
    public const long gt = 0;
    public const long Get = 1;
    public const long Geu = 2;
    }
    public class Gev 
    {
    public const short Gew = 0;
    public const short Gex = 1;
    }
    public class Gfn 
    {
    public const short Gfo = 0;
    public const short Copy = 1;
    }
    /// <summary>
    /// Eight single-bit flags from 1 to 128 above a zero member; all eight together give 255.
    /// </summary>
    public class Gjq 
    {
    public const short gt = 0;
    public const short Gjr = 1;
    public const short Gjs = 2;
    public const short Gjt = 4;
    public const short Gju = 8;
    public const short Gjv = 16;
    public const short Gjw = 32;
    public const short Gjx = 64;
    public const short Gjy = 128;
    }
    public class Gpv 
    {
    }
    public class Gsv 
    {
    }
    /// <summary>
    /// Besides the single bits 1, 2, 4, 8 and 16, this class declares two composite masks further
    /// down.
    /// </summary>
    public class Gtf 
    {
    public const short gm = 0;
    public const short gn = 1;
    public const short go = 2;
    public const short gp = 4;
    public const short gq = 8;
    public const short alm = 16;
    /// <summary>
    /// gr is 27 = alm | gq | go | gn (16 + 8 + 2 + 1), so it covers every single bit of Gtf except
    /// gp (4); (v &amp; Gtf.gr) == 0 holds only when none of those four bits is set.
    /// </summary>
    public const short gr = 27;
    /// <summary>
    /// gs is 31, the OR of all five single bits gn through alm, so v &amp; Gtf.gs keeps only the
    /// low five bits of v.
    /// </summary>
    public const short gs = 31;
    }
    public class Guv 
    {
    }
    /// <summary>
    /// Gww is 0, then numbering resumes at 2 with Gwx and runs without gaps to 20, so the value 1
    /// has no name.
    /// </summary>
    public class Gwv 
    {
    public const short Gww = 0;
    public const short Gwx = 2;
    public const short Gwy = 3;
    public const short Gwz = 4;
    public const short Gxa = 5;
    public const short Gxb = 6;
    public const short Gxc = 7;
    public const short Gxd = 8;
    public const short Gxe = 9;
    public const short Gxf = 10;
    public const short Gxg = 11;
    public const short Gxh = 12;
    public const short Gxi = 13;
    public const short Gxj = 14;
    public const short Gxk = 15;
    public const short Gxl = 16;
    public const short Gxm = 17;
    public const short Gxn = 18;
    public const short Gxo = 19;
    public const short Gxp = 20;
    }
    public class Hds 
    {
    }
    public class Hkn 
    {
    public const short aec = 0;
    public const short abv = 1;
    }
    public class Hmc 
    {
    public const long gt = 0;
    public const long Hmd = 1;
    public const long Hme = 2;
    public const long Hmf = 4;
    }
    /// <summary>
    /// Typed long because its flags start at 65536 (bit 16), past the range of short; Hzh through
    /// Hzo are bits 16 to 23 in order.
    /// </summary>
    public class Hzg 
    {
    public const long gt = 0;
    public const long Hzh = 65536;
    public const long Hzi = 131072;
    public const long Hzj = 262144;
    public const long Hzk = 524288;
    public const long Hzl = 1048576;
    public const long Hzm = 2097152;
    public const long Hzn = 4194304;
    public const long Hzo = 8388608;
    /// <summary>
    /// Hzp is 16711680, the OR of the eight flags Hzh through Hzo (65536 + 131072 + 262144 + 524288
    /// + 1048576 + 2097152 + 4194304 + 8388608). So v &amp; Hzg.Hzp keeps bits 16 to 23 of v, and
    /// Hzq, bit 24 (16777216), lies just above that mask.
    /// </summary>
    public const long Hzp = 16711680;
    public const long Hzq = 16777216;
    }
    /// <summary>
    /// Flags run bit by bit from 1 to 65536 in declaration order, which is why the type is long.
    /// The class reuses names from Fcw and Hzg with other values: Ihc.Fdj is 16 where Fcw.Fdj is
    /// 4096, and Ihc.Hzk is 256 where Hzg.Hzk is 524288. A flag from one class therefore cannot be
    /// tested against a value built from the other.
    /// </summary>
    public class Ihc 
    {
    public const long gt = 0;
    public const long Ihd = 1;
    public const long Ihe = 2;
    public const long Ihf = 4;
    public const long Ihg = 8;
    public const long Fdj = 16;
    public const long Fdk = 32;
    public const long Fdl = 64;
    public const long Fdi = 128;
    public const long Hzk = 256;
    public const long Hzl = 512;
    public const long Hzm = 1024;
    public const long Hzn = 2048;
    public const long bxa = 4096;
    public const long Ihh = 8192;
    public const long Ihi = 16384;
    public const long Ihj = 32768;
    public const long Ihk = 65536;
    }
    public class Ika 
    {
    public const short Ikb = 0;
    public const short Ikc = 1;
    public const short Ikd = 2;
    public const short Ike = 3;
    public const short Ikf = 4;
    public const short Ikg = 5;
    }
    public class Irs 
    {
    }
    public class Iyh 
    {
    public const short Iyi = 0;
    public const short Iyj = 1;
    public const short Iyk = 2;
    }
    public class Jfk 
    {
    }
    public class Jjf 
    {
    public const short gt = 0;
    public const short ht = 1;
    public const short ip = 2;
    }
    public class Jkw 
    {
    public const short Jkx = 0;
    public const short Jky = 1;
    public const short Jkz = 2;
    }
    public class Jnp 
    {
    }
    public class Jpo 
    {
    public const short Jpp = 0;
    public const short aqs = 1;
    public const short Jpq = 2;
    }
    /// <summary>
    /// Typed long, though its only values are 0 and 1.
    /// </summary>
    public class Kex 
    {
    public const long bxg = 0;
    public const long Kez = 1;
    }
    public class Knf 
    {
    public const short blo = 0;
    public const short Kng = 1;
    public const short Knh = 2;
    }
    /// <summary>
    /// Only 0 and 2 are named, so a value of 1 matches neither constant.
    /// </summary>
    public class Llh 
    {
    public const short hu = 0;
    public const short hw = 2;
    }
    public class Llk 
    {
    public const short Lll = 0;
    public const short Llm = 1;
    public const short Lln = 2;
    public const short Llo = 3;
    }
    /// <summary>
    /// Llp and Phf declare the same two names with the same values, as do Llq and Phg, yet each is
    /// a separate class; Znd gives axa the value 0 instead of 1.
    /// </summary>
    public class Llp 
    {
    public const short awz = 0;
    public const short axa = 1;
    }
    public class Llq 
    {
    public const short axb = 0;
    public const short axc = 1;
    }
    public class Llr 
    {
    public const short axe = 0;
    public const short axd = 1;
    }
    public class Lme 
    {
    public const short Lmf = 0;
    public const short Lmg = 1;
    }
    public class Lmz 
    {
    public const short Lna = 0;
    public const short Lnb = 1;
    public const short Lnc = 2;
    }
    public class Lnk 
    {
    }
    public class Lsp 
    {
    }
    public class Lsx 
    {
    }
    public class Lth 
    {
    }
    public class Lua 
    {
    }
    public class Lza 
    {
    public const short jyt = 0;
    public const short Lzb = 1;
    public const short Lzc = 2;
    }
    public class Mfi 
    {
    public const short Mfj = 0;
    public const short Mfk = 1;
    public const short Mfl = 2;
    public const short Mfm = 3;
    }
    public class Mfx 
    {
    public const short cmq = 0;
    public const short Mfy = 1;
    }
    /// <summary>
    /// im, ip, hr and ht are numbered 0 to 3 in sequence, whereas Eqs gives the same names the bit
    /// values 4, 8, 2 and 1.
    /// </summary>
    public class Mgg 
    {
    public const short im = 0;
    public const short ip = 1;
    public const short hr = 2;
    public const short ht = 3;
    }
    /// <summary>
    /// Numbering starts at 6 rather than 0; Xyr.Mhw is 3, not 6.
    /// </summary>
    public class Mhv 
    {
    public const short Mhw = 6;
    public const short Mhx = 7;
    }
    public class Mjx 
    {
    public const short Mjy = 0;
    public const short jyt = 1;
    public const short Mjz = 2;
    }
    public class Mkj 
    {
    public const short Mkk = 0;
    public const short Mkl = 1;
    }
    public class Mnr 
    {
    public const short Mns = 0;
    public const short Mnt = 1;
    }
    public class Mqb 
    {
    public const short im = 0;
    public const short Mqc = 1;
    }
    public class Mtc 
    {
    public const short Mtd = 0;
    public const short Mte = 1;
    public const short Mtf = 2;
    public const short Mtg = 3;
    public const short Mth = 4;
    }
    public class Myn 
    {
    }
    public class Nuj 
    {
    public const short Nuk = 0;
    public const short Num = 1;
    }
    /// <summary>
    /// Ihh is 1 here but 8192 in Ihc.
    /// </summary>
    public class Nxs 
    {
    public const short Nxt = 0;
    public const short Ihh = 1;
    }
    /// <summary>
    /// Oaa and Vqn declare identical names and values from 0 to 3, so Oaa.Oab == Vqn.Oab holds even
    /// though the two are separate classes.
    /// </summary>
    public class Oaa 
    {
    public const short Oab = 0;
    public const short Oac = 1;
    public const short Oad = 2;
    public const short Oae = 3;
    }
    /// <summary>
    /// gt is 1 and Ojc is 0 here, while most classes give gt the value 0, Tyt and Wow give it 2,
    /// and Zry and Zsq set Ojc to 1.
    /// </summary>
    public class Ojb 
    {
    public const short Ojc = 0;
    public const short gt = 1;
    public const short Ojd = 2;
    public const short Oje = 3;
    }
    public class Okw 
    {
    public const short gt = 0;
    public const short Okx = 1;
    public const short Oky = 2;
    public const short Okz = 4;
    public const short Ola = 8;
    public const short Olb = 16;
    public const short Olc = 32;
    /// <summary>
    /// Old is a static field, not a const. Its starting value 7 is Okx | Oky | Okz (1 | 2 | 4). It
    /// is read at run time, any code can assign it a new value, and it cannot serve as a case label
    /// or a default parameter value.
    /// </summary>
    public static short Old = 7;
    }
    public class Onz 
    {
    public const short gt = 0;
    public const short Ooa = 1;
    public const short Oob = 2;
    public const short Ooc = 3;
    }
    public class Oqa 
    {
    public const short Oqb = 0;
    public const short kwk = 1;
    }
    public class Orb 
    {
    public const short Orc = 0;
    public const short Ord = 1;
    }
    public class Paf 
    {
    public const short Iyi = 0;
    public const short Iyk = 1;
    }
    /// <summary>
    /// Numbering begins at 1 with no zero member, so a short left at its default of 0 matches none
    /// of these constants; Ujb and Wea also start at 1.
    /// </summary>
    public class Pap 
    {
    public const short pao = 1;
    public const short Paq = 2;
    public const short Par = 3;
    public const short Pas = 4;
    }
    public class Pha 
    {
    public const short im = 0;
    public const short ip = 1;
    public const short Phb = 2;
    }
    public class Phd 
    {
    public const short hr = 0;
    public const short ht = 1;
    public const short Phe = 2;
    }
    public class Phf 
    {
    public const short awz = 0;
    public const short axa = 1;
    }
    public class Phg 
    {
    public const short axb = 0;
    public const short axc = 1;
    }
    public class Pxo 
    {
    public const short Pxp = 0;
    public const short pvb = 1;
    }
    public class Pzj 
    {
    public const short gt = 0;
    public const short Pzk = 1;
    public const short Pzl = 2;
    }
    /// <summary>
    /// The only class here typed int; gt is 0 and Qat, Qau and Qav are the single bits 1, 2 and 4.
    /// </summary>
    public class Qas 
    {
    public const int gt = 0;
    public const int Qat = 1;
    public const int Qau = 2;
    public const int Qav = 4;
    }
    public class Qek 
    {
    public const short Qel = 0;
    public const short Qem = 1;
    }
    public class Qir 
    {
    public const short Qis = 0;
    public const short Qit = 1;
    public const short Qiu = 2;
    public const short Qiv = 3;
    public const short Qiw = 4;
    }
    public class Qqj 
    {
    }
    /// <summary>
    /// Qts shares Qtt (0), Qtv (3) and Qtw (4) with Spj, but 1 and 2 are named Qtu and fjh here and
    /// Spk and Spl in Spj.
    /// </summary>
    public class Qts 
    {
    public const short Qtt = 0;
    public const short Qtu = 1;
    public const short fjh = 2;
    public const short Qtv = 3;
    public const short Qtw = 4;
    }
    public class Quw 
    {
    public const short gt = 0;
    public const short kwk = 1;
    public const short Qux = 2;
    }
    public class Qva 
    {
    public const short gt = 0;
    public const short fjh = 1;
    public const short Qvb = 2;
    public const short Qvc = 3;
    public const short Qvd = 4;
    }
    public class Qvj 
    {
    public const short kwk = 0;
    public const short Qvk = 1;
    }
    public class Qvm 
    {
    public const short Qvn = 0;
    public const short DrawBackground = 1;
    public const short jaq = 2;
    }
    public class Qwl 
    {
    }
    public class Qyx 
    {
    }
    /// <summary>
    /// Qze sits between bhi and bhj, so bhj is 2 here but 1 in Fbu.
    /// </summary>
    public class Qzd 
    {
    public const short bhi = 0;
    public const short Qze = 1;
    public const short bhj = 2;
    }
    public class Raa 
    {
    public const short gt = 0;
    public const short Rab = 1;
    public const short jaq = 2;
    }
    public class Rgu 
    {
    public const short rgt = 0;
    public const short Rgv = 1;
    public const short hw = 2;
    }
    public class Rhg 
    {
    public const short rhf = 0;
    public const short Rhh = 1;
    }
    public class Rva 
    {
    }
    public class Rvx 
    {
    public const short Rvy = 0;
    public const short Rvz = 1;
    public const short Rwa = 2;
    }
    /// <summary>
    /// Numbered 0 to 17 without gaps. The named members ascend Millisecond 2, Second 4, Minute 7,
    /// Hour 10, Day 12, Month 14, Year 17, so comparing two Rwk values with &lt; or &gt; follows
    /// that order, with members such as Rwm (3) between them.
    /// </summary>
    public class Rwk 
    {
    public const short gt = 0;
    public const short Rwl = 1;
    public const short Millisecond = 2;
    public const short Rwm = 3;
    public const short Second = 4;
    public const short Rwn = 5;
    public const short Rwo = 6;
    public const short Minute = 7;
    public const short Rwp = 8;
    public const short Rwq = 9;
    public const short Hour = 10;
    public const short Rwr = 11;
    public const short Day = 12;
    public const short Rws = 13;
    public const short Month = 14;
    public const short Rwt = 15;
    public const short Rwu = 16;
    public const short Year = 17;
    }
    public class Skj 
    {
    public const short gt = 0;
    public const short Skk = 1;
    public const short Skl = 2;
    public const short Skm = 3;
    public const short Skn = 4;
    public const short Sko = 5;
    public const short Skp = 6;
    public const short Skq = 7;
    public const short Skr = 8;
    public const short Sks = 9;
    public const short Skt = 10;
    }
    public class Slf 
    {
    }
    public class Smh 
    {
    public const short Smi = 0;
    public const short Smj = 1;
    public const short Smk = 2;
    public const short Sml = 3;
    public const short Smm = 4;
    public const short Smn = 5;
    public const short Smo = 6;
    public const short Smp = 7;
    public const short Smq = 8;
    public const short bxc = 9;
    }
    public class Smw 
    {
    }
    /// <summary>
    /// Numbered 0 to 17 without gaps, reusing names from other classes. Qvb matches Qva.Qvb at 2,
    /// but Qvc and Qvd are 12 and 13 here against 3 and 4 in Qva, jyt is 8 against 0 in Lza, and
    /// Qux is 9 against 2 in Quw.
    /// </summary>
    public class Sox 
    {
    public const short gt = 0;
    public const short Soy = 1;
    public const short Qvb = 2;
    public const short Soz = 3;
    public const short Spa = 4;
    public const short azv = 5;
    public const short Spb = 6;
    public const short Spc = 7;
    public const short jyt = 8;
    public const short Qux = 9;
    public const short Spd = 10;
    public const short Spe = 11;
    public const short Qvc = 12;
    public const short Qvd = 13;
    public const short Spf = 14;
    public const short Spg = 15;
    public const short Sph = 16;
    public const short Spi = 17;
    }
    public class Spj 
    {
    public const short Qtt = 0;
    public const short Spk = 1;
    public const short Spl = 2;
    public const short Qtv = 3;
    public const short Qtw = 4;
    public const short Spm = 5;
    }
    /// <summary>
    /// Sps and Yzi are identical sets, with bdj, bdk and bdl equal to 0, 1 and 2.
    /// </summary>
    public class Sps 
    {
    public const short bdj = 0;
    public const short bdk = 1;
    public const short bdl = 2;
    }
    public class Stz 
    {
    }
    public class Tcw 
    {
    public const short Tcx = 0;
    public const short Tcy = 1;
    public const short Tcz = 2;
    }
    public class Tmw 
    {
    public const short Tmx = 0;
    public const short Tmy = 1;
    }
    /// <summary>
    /// fge is 0, meaning no flag, and fgi through cnc are single bits; for example, Tpt | cnb is 2
    /// | 8 = 10.
    /// </summary>
    public class Tps 
    {
    public const short fge = 0;
    public const short fgi = 1;
    public const short Tpt = 2;
    public const short Tpu = 4;
    public const short cnb = 8;
    public const short cnc = 16;
    }
    /// <summary>
    /// Bit 8 is skipped: after Ttb (4) the next flag is Ttc (16). OR-ing every member gives 1 + 2 +
    /// 4 + 16 + 32 + 64 = 119.
    /// </summary>
    public class Tsx 
    {
    public const long Tsy = 0;
    public const long Tsz = 1;
    public const long Tta = 2;
    public const long Ttb = 4;
    public const long Ttc = 16;
    public const long Ttd = 32;
    public const long Tte = 64;
    }
    public class Tvr 
    {
    }
    public class Tyt 
    {
    public const short Tyu = 0;
    public const short Tyv = 1;
    public const short gt = 2;
    }
    /// <summary>
    /// Pzk is 2 here but 1 in Pzj.
    /// </summary>
    public class Uet 
    {
    public const short Ueu = 0;
    public const short iq = 1;
    public const short Pzk = 2;
    }
    public class Uiu 
    {
    public const short ha = 0;
    public const short gz = 1;
    public const short Uiv = 2;
    }
    public class Ujb 
    {
    public const short Ujc = 1;
    public const short Ujd = 2;
    }
    /// <summary>
    /// Values fall into three runs: 0 to 11 with 5 skipped, 102 to 110, and 201 to 210. Integer
    /// division by 100 gives 0, 1 or 2 for the three runs; for example, 205 / 100 = 2 and 11 / 100
    /// = 0.
    /// </summary>
    public class Uke 
    {
    public const short ukd = 0;
    public const short Ukf = 1;
    public const short Ukg = 2;
    public const short Ukh = 3;
    public const short Uki = 4;
    public const short Ukj = 6;
    public const short Ukk = 7;
    public const short Ukl = 8;
    public const short Ukm = 9;
    public const short ei = 10;
    public const short Ukn = 11;
    public const short Uko = 102;
    public const short Ukp = 103;
    public const short Ukq = 104;
    public const short Ukr = 105;
    public const short Uks = 106;
    public const short Ukt = 107;
    public const short Uku = 108;
    public const short Ukv = 109;
    public const short Ukw = 110;
    public const short Ukx = 201;
    public const short Uky = 202;
    public const short Ukz = 203;
    public const short Ula = 204;
    public const short Ulb = 205;
    public const short Ulc = 206;
    public const short Uld = 207;
    public const short Ule = 208;
    public const short Ulf = 209;
    public const short Ulg = 210;
    }
    public class Unp 
    {
    public const short Unq = 0;
    public const short Unr = 1;
    public const short Uns = 2;
    public const short Unt = 3;
    public const short Unu = 4;
    public const short Unv = 5;
    public const short Unw = 6;
    }
    public class Uut 
    {
    }
    public class Vcy 
    {
    public const short Vcz = 0;
    public const short Vda = 1;
    public const short Vdb = 2;
    public const short Vdc = 3;
    }
    /// <summary>
    /// Vgf (255) is declared first and Vgi (1) last, so declaration order does not follow value
    /// order; the values used are 0 to 4 and 255.
    /// </summary>
    public class Vge 
    {
    public const short Vgf = 255;
    public const short Rvz = 0;
    public const short jss = 2;
    public const short Vgg = 3;
    public const short Vgh = 4;
    public const short Vgi = 1;
    }
    public class Vqn 
    {
    public const short Oab = 0;
    public const short Oac = 1;
    public const short Oad = 2;
    public const short Oae = 3;
    }
    public class Vqx 
    {
    }
    public class Vrq 
    {
    }
    /// <summary>
    /// Vas = 0 and Vbg = 255 sit at the two ends, with two dense runs from 40 to 52 and from 60 to
    /// 73. The values 1 to 39, 53 to 59 and 74 to 254 have no name.
    /// </summary>
    public class Vsq 
    {
    public const short Vas = 0;
    public const short Vsr = 40;
    public const short Vss = 41;
    public const short Vst = 42;
    public const short Vsu = 43;
    public const short Vsv = 44;
    public const short Vsw = 45;
    public const short Vsx = 46;
    public const short Vsy = 47;
    public const short Vsz = 48;
    public const short Vta = 49;
    public const short Vtb = 50;
    public const short Vtc = 51;
    public const short Vtd = 52;
    public const short Vte = 60;
    public const short Vtf = 61;
    public const short Vtg = 62;
    public const short Vth = 63;
    public const short Vti = 64;
    public const short Vtj = 65;
    public const short Vtk = 66;
    public const short Vtl = 67;
    public const short Vtm = 68;
    public const short Vtn = 69;
    public const short Vto = 70;
    public const short Vtp = 71;
    public const short Vtq = 72;
    public const short Vtr = 73;
    public const short Vbg = 255;
    }
    public class Vva 
    {
    }
    public class Vxk 
    {
    }
    /// <summary>
    /// Starts at 1 and skips 4 and 5, giving 1, 2, 3, 6, 7.
    /// </summary>
    public class Wea 
    {
    public const short Web = 1;
    public const short Wec = 2;
    public const short Wed = 3;
    public const short Wee = 6;
    public const short Wef = 7;
    }
    /// <summary>
    /// Repeats Uke's names Ukf through Ukn at lower values. Ukf to Uki are one less than in Uke
    /// (Uke.Uki 4, Wnw.Uki 3) and Ukk to Ukn two less (Uke.Ukn 11, Wnw.Ukn 9), with value (4) where
    /// Uke has Ukj (6). Converting between the two therefore needs a per-member mapping, not one
    /// offset.
    /// </summary>
    public class Wnw 
    {
    public const short Wnx = 0;
    /// <summary>
    /// Ukf shares 0 with Wnx. C# rejects two case labels with the same constant value in one
    /// switch, so a switch over Wnw can list only one name of each equal pair.
    /// </summary>
    public const short Ukf = 0;
    public const short Ukg = 1;
    public const short Ukh = 2;
    public const short Uki = 3;
    public const short value = 4;
    public const short Ukk = 5;
    public const short Ukl = 6;
    public const short Ukm = 7;
    public const short ei = 8;
    public const short Ukn = 9;
    /// <summary>
    /// Wny equals Ukn (9), so a value of 9 matches both names.
    /// </summary>
    public const short Wny = 9;
    }
    public class Wow 
    {
    public const short Wox = 0;
    public const short Woy = 1;
    public const short gt = 2;
    }
    public class Wsk 
    {
    public const short Wsl = 0;
    public const short Wsm = 1;
    public const short Wsn = 2;
    }
    public class Wsp 
    {
    public const short Wsq = 0;
    public const short Wsr = 1;
    public const short Wss = 2;
    public const short Wst = 3;
    }
    public class Wvt 
    {
    }
    public class Wzp 
    {
    public const short Wzq = 0;
    public const short Wzr = 1;
    public const short Wzs = 2;
    public const short Wzt = 3;
    }
    public class Xas 
    {
    public const short Xat = 0;
    public const short Xau = 1;
    }
    public class Xdh 
    {
    }
    public class Xew 
    {
    public const short Xex = 0;
    public const short Xey = 1;
    }
    /// <summary>
    /// Lzb is 3 here but 1 in Lza, and kwk is 1 as in Oqa and Quw.
    /// </summary>
    public class Xfn 
    {
    public const short gt = 0;
    public const short kwk = 1;
    public const short Xfo = 2;
    public const short Lzb = 3;
    }
    /// <summary>
    /// Rwt is 1 here but 15 in Rwk.
    /// </summary>
    public class Xfs 
    {
    public const short gt = 0;
    public const short Rwt = 1;
    public const short cda = 2;
    }
    /// <summary>
    /// Fmt and Fmu are 0 and 1 here, where Flx gives them 23 and 24.
    /// </summary>
    public class Xqs 
    {
    public const short Fmt = 0;
    public const short Fmu = 1;
    }
    public class Xua 
    {
    }
    public class Xyh 
    {
    public const short Xex = 0;
    public const short jss = 1;
    public const short Xyi = 2;
    }
    public class Xyr 
    {
    public const short Xex = 0;
    public const short qk = 1;
    public const short Xys = 2;
    public const short Mhw = 3;
    }
    public class Xzl 
    {
    public const short Xzm = 0;
    public const short Xzn = 1;
    public const short Xzo = 2;
    }
    /// <summary>
    /// Matches Xew exactly (Xex 0, Xey 1). Xex is 0 in Xyh and Xyr as well, while jss is 1 in Xyh
    /// against 2 in Vge.
    /// </summary>
    public class Ybt 
    {
    public const short Xex = 0;
    public const short Xey = 1;
    }
    public class Yii 
    {
    public const short xyu = 0;
    public const short xyv = 1;
    public const short yer = 2;
    public const short Yij = 3;
    public const short Yik = 4;
    public const short xyl = 5;
    }
    public class Ykb 
    {
    public const short Ykc = 0;
    public const short Ykd = 1;
    public const short Yke = 2;
    }
    public class Ymg 
    {
    public const short aet = 0;
    public const short Ymh = 1;
    }
    public class Yrx 
    {
    public const short bhh = 0;
    public const short Initialize = 1;
    public const short Yry = 2;
    public const short Yrz = 3;
    public const short Ysa = 4;
    public const short Ysb = 5;
    public const short Ysc = 6;
    public const short Ysd = 7;
    public const short Yse = 8;
    public const short Ysf = 9;
    public const short Ysg = 10;
    }
    public class Ysi 
    {
    public const short Ysj = 0;
    public const short Ysk = 1;
    public const short Ysl = 2;
    public const short owl = 3;
    }
    public class Yyr 
    {
    public const short Yys = 0;
    public const short Yyt = 1;
    public const short Yyu = 2;
    }
    public class Yyy 
    {
    public const short ha = 0;
    public const short Rab = 1;
    public const short jaq = 2;
    public const short Yyz = 3;
    }
    public class Yzi 
    {
    public const short bdj = 0;
    public const short bdk = 1;
    public const short bdl = 2;
    }
    public class Zaj 
    {
    public const short Zak = 0;
    public const short Text = 1;
    public const short Zal = 2;
    }
    public class Zan 
    {
    public const short Zao = 0;
    public const short Zap = 1;
    }
    /// <summary>
    /// kwk is 0 here and in Zjn and Qvj, but 1 in Oqa, Quw and Xfn; Zjl.Qvk is 2 against Qvj.Qvk 1.
    /// </summary>
    public class Zjl 
    {
    public const short kwk = 0;
    public const short Zjm = 1;
    public const short Qvk = 2;
    }
    public class Zjn 
    {
    public const short kwk = 0;
    public const short Zjo = 1;
    public const short Zjp = 2;
    public const short Zjq = 3;
    }
    public class Zjs 
    {
    public const short gt = 0;
    public const short fjh = 1;
    public const short Qvb = 2;
    public const short Zjt = 3;
    public const short Zju = 4;
    }
    public class Zjw 
    {
    public const short hw = 0;
    public const short owl = 1;
    }
    public class Zjz 
    {
    public const short ha = 0;
    public const short Rab = 1;
    public const short jaq = 2;
    }
    public class Zkg 
    {
    public const short ha = 0;
    public const short Update = 1;
    public const short Zkh = 2;
    }
    public class Zkj 
    {
    public const short ha = 0;
    public const short Zkk = 1;
    }
    /// <summary>
    /// Repeats Yyy's four members with the same values and adds Oje as 4, whereas Ojb.Oje is 3; Zjz
    /// and Raa also keep Rab at 1 and jaq at 2.
    /// </summary>
    public class Zmb 
    {
    public const short ha = 0;
    public const short Rab = 1;
    public const short jaq = 2;
    public const short Yyz = 3;
    public const short Oje = 4;
    }
    public class Zme 
    {
    public const short ha = 0;
    public const short Zmf = 1;
    public const short Zmg = 2;
    public const short Zmh = 3;
    }
    /// <summary>
    /// Numbered 0 to 8 without gaps, with ha at 0 as in the other classes that declare ha.
    /// </summary>
    public class Zmm 
    {
    public const short ha = 0;
    public const short Zmn = 1;
    public const short Zmo = 2;
    public const short Zmp = 3;
    public const short Zmq = 4;
    public const short Zmr = 5;
    public const short Zms = 6;
    public const short Zmt = 7;
    public const short Zmu = 8;
    }
    public class Zmz 
    {
    public const short Yys = 0;
    public const short Zna = 1;
    public const short Znb = 2;
    }
    public class Znd 
    {
    public const short axa = 0;
    public const short Zne = 1;
    public const short Znf = 2;
    public const short Zng = 3;
    }
    public class Znq 
    {
    public const short Znr = 0;
    public const short Zns = 1;
    public const short Znt = 2;
    public const short Znu = 3;
    }
    public class Znw 
    {
    public const short ha = 0;
    public const short Znx = 1;
    public const short Zny = 2;
    public const short Znz = 3;
    public const short Zoa = 4;
    public const short Zob = 5;
    public const short Zoc = 6;
    }
    public class Zoe 
    {
    public const short ha = 0;
    public const short Zof = 1;
    public const short Zog = 2;
    }
    public class Zon 
    {
    public const short ha = 0;
    public const short wwh = 1;
    public const short ewo = 2;
    }
    public class Zoz 
    {
    }
    /// <summary>
    /// Zry and Zsq declare identical names and values from 0 to 4.
    /// </summary>
    public class Zry 
    {
    public const short gt = 0;
    public const short Ojc = 1;
    public const short Ojd = 2;
    public const short Zrz = 3;
    public const short Zsa = 4;
    }
    public class Zsq 
    {
    public const short gt = 0;
    public const short Ojc = 1;
    public const short Ojd = 2;
    public const short Zrz = 3;
    public const short Zsa = 4;
    }
    /// <summary>
    /// gt is 0, with gkg and gkh at 1 and 2.
    /// </summary>
    public class Ztj 
    {
    public const short gt = 0;
    public const short gkg = 1;
    public const short gkh = 2;
    }
}

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.alarmmanager
{
    /// <summary>
    /// Same names and values as ConvertedIECCode.Vge, but a separate type. Code that imports both
    /// namespaces must qualify Vge, or C# reports the name as ambiguous.
    /// </summary>
    public class Vge
    {
        /// <summary>
        /// Nothing links this class to the other Vge, so changing a value in one leaves the other
        /// unchanged.
        /// </summary>
        public const short Vgf = 255;
        public const short Rvz = 0;
        public const short jss = 2;
        public const short Vgg = 3;
        public const short Vgh = 4;
        public const short Vgi = 1;
    }
}
