/*
 * Declares named Int16, Int32 and Int64 constants grouped into classes, so callers can store and
 * compare plain integers by name instead of by literal. Some classes hold consecutive codes
 * starting at 0 or 1. Others hold single-bit values that can be OR-ed into a mask and tested with
 * AND, and a few also carry a combined mask. No class has methods, many declare no members at all,
 * and the only mutable value is the static field in Oja. The same member name often has a
 * different value in different classes, so each use must go through its class name rather than be
 * matched by name or number.
 */
namespace PELTELOR.ElreVia.ConvertedIECCode
{
    /// <summary>
    /// Six consecutive codes, 0 through 5, with no gaps; any other Int16 matches none of them, so a
    /// switch over these names needs its own default branch.
    /// </summary>
    public class Ehp
    {
        public const System.Int16 Ehq = 0;
        public const System.Int16 Ehr = 1;
        public const System.Int16 Ehs = 2;
        public const System.Int16 Eht = 3;
        public const System.Int16 Ehu = 4;
        public const System.Int16 Ehv = 5;
    }
    /// <summary>
    /// Two codes, 0 and 1. The name aeu is 0 here but 1 in Ezt, so Epn.aeu and Ezt.aeu are not
    /// interchangeable.
    /// </summary>
    public class Epn
    {
        public const System.Int16 aeu = 0;
        public const System.Int16 Epo = 1;
    }
    /// <summary>
    /// A zero member followed by single-bit values: ht, hr, im and ip occupy bits 0 to 3, so any
    /// combination lies in 0..15. For example ht|im is 1|4 = 5, and (mask &amp; Eqm.im) != 0 tests
    /// for im. In C#, OR-ing two Int16 values yields an int, so storing a combination back into an
    /// Int16 needs a cast.
    /// </summary>
    public class Eqm
    {
        /// <summary>
        /// gt is 0, the value with no bits set, so (mask &amp; gt) is always 0; test for it with
        /// mask == gt instead.
        /// </summary>
        public const System.Int16 gt = 0;
        public const System.Int16 ht = 1;
        public const System.Int16 hr = 2;
        public const System.Int16 im = 4;
        public const System.Int16 ip = 8;
    }
    public class Esc
    {
    }
    /// <summary>
    /// Three consecutive codes, 0 to 2.
    /// </summary>
    public class Exw
    {
        public const System.Int16 Exx = 0;
        public const System.Int16 Exy = 1;
        public const System.Int16 Exz = 2;
    }
    /// <summary>
    /// Two codes: gt at 0 and Ezo at 1.
    /// </summary>
    public class Ezn
    {
        public const System.Int16 gt = 0;
        public const System.Int16 Ezo = 1;
    }
    /// <summary>
    /// Four consecutive codes, 0 to 3; aeu is 1 here, unlike Epn.
    /// </summary>
    public class Ezt
    {
        public const System.Int16 Ezu = 0;
        public const System.Int16 aeu = 1;
        public const System.Int16 Ezv = 2;
        public const System.Int16 Ezw = 3;
    }
    /// <summary>
    /// A single Int64 member of value 0. Like every const here, its value is compiled into each
    /// place that uses it, so changing it has no effect on already-built assemblies until they are
    /// rebuilt.
    /// </summary>
    public class Ezz
    {
        public const System.Int64 Faa = 0;
    }
    /// <summary>
    /// bhi and bhj are 0 and 1 here, but 0 and 2 in Qvs and 1 and 2 in Ywa, so these names carry no
    /// fixed number across classes.
    /// </summary>
    public class Fbn
    {
        public const System.Int16 bhi = 0;
        public const System.Int16 bhj = 1;
        public const System.Int16 Fbo = 2;
    }
    /// <summary>
    /// hr is 0 and ht is 2 here, while Eqm gives hr 2 and ht 1; values from one class cannot be
    /// tested with the other's names.
    /// </summary>
    public class Fbq
    {
        public const System.Int16 hr = 0;
        public const System.Int16 ws = 1;
        public const System.Int16 ht = 2;
    }
    /// <summary>
    /// gt = 0, then fifteen single bits covering bits 0 to 14 of an Int16. All fifteen OR to 32767,
    /// the largest Int16, so no further bit fits as an Int16 const: 32768 is out of range and will
    /// not compile. Example: Fcq|Fcs|Fcy = 1+4+256 = 261.
    /// </summary>
    public class Fcp
    {
        public const System.Int16 gt = 0;
        public const System.Int16 Fcq = 1;
        public const System.Int16 Fcr = 2;
        public const System.Int16 Fcs = 4;
        public const System.Int16 Fct = 8;
        public const System.Int16 Fcu = 16;
        public const System.Int16 Fcv = 32;
        public const System.Int16 Fcw = 64;
        public const System.Int16 Fcx = 128;
        public const System.Int16 Fcy = 256;
        public const System.Int16 Fcz = 512;
        public const System.Int16 Fda = 1024;
        public const System.Int16 Fdb = 2048;
        /// <summary>
        /// Fdc, Fdd, Fde and Fdb are also declared in Igc, as 16, 32, 64 and 128. Here Fdc is 4096,
        /// so a mask built with one class's constants cannot be tested with the other's.
        /// </summary>
        public const System.Int16 Fdc = 4096;
        public const System.Int16 Fdd = 8192;
        public const System.Int16 Fde = 16384;
    }
    public class Fiw
    {
    }
    /// <summary>
    /// Thirty consecutive codes, 0 through 29, with no gaps; Month and Day take 5 and 6 here, while
    /// Rta gives them 14 and 12.
    /// </summary>
    public class Flq
    {
        public const System.Int16 Flr = 0;
        public const System.Int16 Fls = 1;
        public const System.Int16 Flt = 2;
        public const System.Int16 Flu = 3;
        public const System.Int16 Flv = 4;
        public const System.Int16 Month = 5;
        public const System.Int16 Day = 6;
        public const System.Int16 Flw = 7;
        public const System.Int16 Flx = 8;
        public const System.Int16 Fly = 9;
        public const System.Int16 Flz = 10;
        public const System.Int16 Fma = 11;
        public const System.Int16 Fmb = 12;
        public const System.Int16 Fmc = 13;
        public const System.Int16 Fmd = 14;
        public const System.Int16 Fme = 15;
        public const System.Int16 Fmf = 16;
        public const System.Int16 Fmg = 17;
        public const System.Int16 Fmh = 18;
        public const System.Int16 Fmi = 19;
        public const System.Int16 Fmj = 20;
        public const System.Int16 Fmk = 21;
        public const System.Int16 Fml = 22;
        public const System.Int16 Fmm = 23;
        public const System.Int16 Fmn = 24;
        public const System.Int16 Fmo = 25;
        public const System.Int16 Fmp = 26;
        public const System.Int16 Fmq = 27;
        public const System.Int16 Fmr = 28;
        /// <summary>
        /// MaxValue is 29, one above Fmr (28), so it equals the count of the other members and
        /// works as an exclusive bound: for (i = 0; i &lt; MaxValue; i++) visits the 29 codes Flr
        /// through Fmr. It is its own value, not an alias of Fmr.
        /// </summary>
        public const System.Int16 MaxValue = 29;
    }
    /// <summary>
    /// Seven consecutive codes, gt at 0 through Fxp at 5 and Fxq at 6.
    /// </summary>
    public class Fxk
    {
        public const System.Int16 gt = 0;
        public const System.Int16 Fxl = 1;
        public const System.Int16 Fxm = 2;
        public const System.Int16 Fxn = 3;
        public const System.Int16 Fxo = 4;
        public const System.Int16 Fxp = 5;
        public const System.Int16 Fxq = 6;
    }
    public class Fxr
    {
    }
    public class Ged
    {
    }
    /// <summary>
    /// Int64 codes 0, 1 and 2, compared against long values without any cast.
    /// </summary>
    public class Gei
    {
        public const System.Int64 gt = 0;
        public const System.Int64 Gej = 1;
        public const System.Int64 Gek = 2;
    }
    /// <summary>
    /// Two codes, 0 and 1.
    /// </summary>
    public class Gel
    {
        public const System.Int16 Gem = 0;
        public const System.Int16 Gen = 1;
    }
    /// <summary>
    /// Two codes, 0 and 1; Copy is simply the member with value 1.
    /// </summary>
    public class Gfd
    {
        public const System.Int16 Gfe = 0;
        public const System.Int16 Copy = 1;
    }
    public class Gie
    {
    }
    /// <summary>
    /// gt = 0, then eight single bits, 0 to 7. All of them OR to 255, so any combination of Gje
    /// through Gjl stays within the low byte of the Int16.
    /// </summary>
    public class Gjd
    {
        public const System.Int16 gt = 0;
        public const System.Int16 Gje = 1;
        public const System.Int16 Gjf = 2;
        public const System.Int16 Gjg = 4;
        public const System.Int16 Gjh = 8;
        public const System.Int16 Gji = 16;
        public const System.Int16 Gjj = 32;
        public const System.Int16 Gjk = 64;
        public const System.Int16 Gjl = 128;
    }
    /// <summary>
    /// Three consecutive codes, 0 to 2; bhh is 0 here as it is in Ppy and Yoe.
    /// </summary>
    public class Gnc
    {
        public const System.Int16 bhh = 0;
        public const System.Int16 aha = 1;
        public const System.Int16 Gnd = 2;
    }
    public class Gpi
    {
    }
    public class Gsi
    {
    }
    /// <summary>
    /// Five single bits, gn through alm (1, 2, 4, 8, 16), plus gm = 0 and two combined masks, gr
    /// and gs.
    /// </summary>
    public class Gss
    {
        public const System.Int16 gm = 0;
        public const System.Int16 gn = 1;
        public const System.Int16 go = 2;
        public const System.Int16 gp = 4;
        public const System.Int16 gq = 8;
        public const System.Int16 alm = 16;
        /// <summary>
        /// gr is 27, binary 11011: gn|go|gq|alm (1+2+8+16) with gp (4) left out. gs is 31, binary
        /// 11111, the OR of all five bits. A mask m holds every gr bit when (m &amp; gr) == gr, so
        /// 27 and 31 pass, but 23 (gp set, gq clear) gives 19 and fails.
        /// </summary>
        public const System.Int16 gr = 27;
        public const System.Int16 gs = 31;
    }
    public class Gui
    {
    }
    /// <summary>
    /// Codes 0 and 2 through 20. No member holds 1, so the value 1 falls through any switch that
    /// lists only these names.
    /// </summary>
    public class Gwi
    {
        public const System.Int16 Gwj = 0;
        public const System.Int16 Gwk = 2;
        public const System.Int16 Gwl = 3;
        public const System.Int16 Gwm = 4;
        public const System.Int16 Gwn = 5;
        public const System.Int16 Gwo = 6;
        public const System.Int16 Gwp = 7;
        public const System.Int16 Gwq = 8;
        public const System.Int16 Gwr = 9;
        public const System.Int16 Gws = 10;
        public const System.Int16 Gwt = 11;
        public const System.Int16 Gwu = 12;
        public const System.Int16 Gwv = 13;
        public const System.Int16 Gww = 14;
        public const System.Int16 Gwx = 15;
        public const System.Int16 Gwy = 16;
        public const System.Int16 Gwz = 17;
        public const System.Int16 Gxa = 18;
        public const System.Int16 Gxb = 19;
        public const System.Int16 Gxc = 20;
    }
    public class Hct
    {
    }
    /// <summary>
    /// Two codes, 0 and 1.
    /// </summary>
    public class Hjo
    {
        public const System.Int16 aec = 0;
        public const System.Int16 abv = 1;
    }
    /// <summary>
    /// Int64 flags: gt = 0 and single bits 1, 2 and 4, which OR to 7 when all are set.
    /// </summary>
    public class Hld
    {
        public const System.Int64 gt = 0;
        public const System.Int64 Hle = 1;
        public const System.Int64 Hlf = 2;
        public const System.Int64 Hlg = 4;
    }
    /// <summary>
    /// Int64 single bits for bits 16 through 24, plus Hyp as a mask over eight of them.
    /// </summary>
    public class Hyg
    {
        public const System.Int64 gt = 0;
        public const System.Int64 Hyh = 65536;
        public const System.Int64 Hyi = 131072;
        public const System.Int64 Hyj = 262144;
        public const System.Int64 Hyk = 524288;
        public const System.Int64 Hyl = 1048576;
        public const System.Int64 Hym = 2097152;
        public const System.Int64 Hyn = 4194304;
        public const System.Int64 Hyo = 8388608;
        /// <summary>
        /// Hyp is 16711680, hex 0xFF0000: the OR of the eight bits Hyh through Hyo (65536 up to
        /// 8388608). So (x &amp; Hyp) &gt;&gt; 16 extracts that byte as 0..255; for example x =
        /// 0x030005 gives 3. Hyq (16777216) is bit 24, just above the mask, and is not cleared or
        /// kept by it.
        /// </summary>
        public const System.Int64 Hyp = 16711680;
        public const System.Int64 Hyq = 16777216;
    }
    public class Ieo
    {
    }
    /// <summary>
    /// Int64 single bits for bits 0 through 16 after gt = 0; all seventeen OR to 131071. Igj
    /// (32768) and Igk (65536) exceed the Int16 range, so these values cannot go into an Int16
    /// without a cast.
    /// </summary>
    public class Igc
    {
        public const System.Int64 gt = 0;
        public const System.Int64 Igd = 1;
        public const System.Int64 Ige = 2;
        public const System.Int64 Igf = 4;
        public const System.Int64 Igg = 8;
        public const System.Int64 Fdc = 16;
        public const System.Int64 Fdd = 32;
        public const System.Int64 Fde = 64;
        public const System.Int64 Fdb = 128;
        /// <summary>
        /// Hyk through Hyn reuse Hyg's names but are 256 to 2048 here, against 524288 to 4194304
        /// there.
        /// </summary>
        public const System.Int64 Hyk = 256;
        public const System.Int64 Hyl = 512;
        public const System.Int64 Hym = 1024;
        public const System.Int64 Hyn = 2048;
        public const System.Int64 bxa = 4096;
        public const System.Int64 Igh = 8192;
        public const System.Int64 Igi = 16384;
        public const System.Int64 Igj = 32768;
        public const System.Int64 Igk = 65536;
    }
    /// <summary>
    /// Six consecutive codes, 0 to 5.
    /// </summary>
    public class Ija
    {
        public const System.Int16 Ijb = 0;
        public const System.Int16 Ijc = 1;
        public const System.Int16 Ijd = 2;
        public const System.Int16 Ije = 3;
        public const System.Int16 Ijf = 4;
        public const System.Int16 Ijg = 5;
    }
    public class Iqr
    {
    }
    /// <summary>
    /// Iwy, Iwz and Ixa are 0, 1 and 2; Oxe keeps Iwy at 0 but gives Ixa 1, so Ixa values differ
    /// between the two classes.
    /// </summary>
    public class Iwx
    {
        public const System.Int16 Iwy = 0;
        public const System.Int16 Iwz = 1;
        public const System.Int16 Ixa = 2;
    }
    public class Jdg
    {
    }
    /// <summary>
    /// gt, ht and ip are 0, 1 and 2 here, consecutive, while Eqm uses the same names as bit flags
    /// with ip at 8.
    /// </summary>
    public class Jgv
    {
        public const System.Int16 gt = 0;
        public const System.Int16 ht = 1;
        public const System.Int16 ip = 2;
    }
    /// <summary>
    /// Three consecutive codes, 0 to 2.
    /// </summary>
    public class Jis
    {
        public const System.Int16 Jit = 0;
        public const System.Int16 Jiu = 1;
        public const System.Int16 Jiv = 2;
    }
    /// <summary>
    /// Three consecutive codes, 0 to 2.
    /// </summary>
    public class Jjj
    {
        public const System.Int16 Jjk = 0;
        public const System.Int16 Jjl = 1;
        public const System.Int16 Jjm = 2;
    }
    public class Jll
    {
    }
    /// <summary>
    /// Three consecutive codes, 0 to 2.
    /// </summary>
    public class Jnj
    {
        public const System.Int16 Jnk = 0;
        public const System.Int16 aqs = 1;
        public const System.Int16 Jnl = 2;
    }
    /// <summary>
    /// Int64 codes 0 and 1.
    /// </summary>
    public class Kce
    {
        public const System.Int64 bxg = 0;
        public const System.Int64 Kcf = 1;
    }
    /// <summary>
    /// Three consecutive codes, 0 to 2.
    /// </summary>
    public class Kkq
    {
        public const System.Int16 blo = 0;
        public const System.Int16 Kkr = 1;
        public const System.Int16 Kks = 2;
    }
    /// <summary>
    /// hu is 0 and hw is 2, and no member takes 1; Yxv gives hu 1 and keeps hw at 2.
    /// </summary>
    public class Lin
    {
        public const System.Int16 hu = 0;
        public const System.Int16 hw = 2;
    }
    /// <summary>
    /// Four consecutive codes, 0 to 3.
    /// </summary>
    public class Liq
    {
        public const System.Int16 Lir = 0;
        public const System.Int16 Lis = 1;
        public const System.Int16 Lit = 2;
        public const System.Int16 Liu = 3;
    }
    /// <summary>
    /// Liv, Liw and Lix have the same names and values as Pdw, Pdx and Pdy. They are distinct
    /// classes, but as constants Liv.awz and Pdw.awz compare equal (both 0).
    /// </summary>
    public class Liv
    {
        public const System.Int16 awz = 0;
        public const System.Int16 axa = 1;
    }
    public class Liw
    {
        public const System.Int16 axb = 0;
        public const System.Int16 axc = 1;
    }
    public class Lix
    {
        public const System.Int16 axe = 0;
        public const System.Int16 axd = 1;
    }
    /// <summary>
    /// Two codes, 0 and 1.
    /// </summary>
    public class Ljk
    {
        public const System.Int16 Ljl = 0;
        public const System.Int16 Ljm = 1;
    }
    /// <summary>
    /// Three consecutive codes, 0 to 2.
    /// </summary>
    public class Lkf
    {
        public const System.Int16 Lkg = 0;
        public const System.Int16 Lkh = 1;
        public const System.Int16 Lki = 2;
    }
    public class Lkq
    {
    }
    public class Lpv
    {
    }
    public class Lqd
    {
    }
    public class Lqn
    {
    }
    public class Lrg
    {
    }
    /// <summary>
    /// jwa is 0 here, 1 in Mhd and 8 in Slm, so a jwa value must be read through the class that
    /// produced it.
    /// </summary>
    public class Lwg
    {
        public const System.Int16 jwa = 0;
        public const System.Int16 Lwh = 1;
        public const System.Int16 Lwi = 2;
    }
    /// <summary>
    /// Four consecutive codes, 0 to 3.
    /// </summary>
    public class Mco
    {
        public const System.Int16 Mcp = 0;
        public const System.Int16 Mcq = 1;
        public const System.Int16 Mcr = 2;
        public const System.Int16 Mcs = 3;
    }
    /// <summary>
    /// im, ip, hr and ht are 0 to 3 here, consecutive; Eqm gives the same names 4, 8, 2 and 1 as
    /// bit flags, and only hr is 2 in both.
    /// </summary>
    public class Mdm
    {
        public const System.Int16 im = 0;
        public const System.Int16 ip = 1;
        public const System.Int16 hr = 2;
        public const System.Int16 ht = 3;
    }
    /// <summary>
    /// Only two members, 6 and 7, with nothing below them; a default Int16 (0) matches neither. Xuz
    /// gives Mfc 3.
    /// </summary>
    public class Mfb
    {
        public const System.Int16 Mfc = 6;
        public const System.Int16 Mfd = 7;
    }
    /// <summary>
    /// Three consecutive codes, 0 to 2.
    /// </summary>
    public class Mhd
    {
        public const System.Int16 Mhe = 0;
        public const System.Int16 jwa = 1;
        public const System.Int16 Mhf = 2;
    }
    /// <summary>
    /// Two codes, 0 and 1.
    /// </summary>
    public class Mhp
    {
        public const System.Int16 Mhq = 0;
        public const System.Int16 Mhr = 1;
    }
    public class Mkx
    {
        public const System.Int16 Mky = 0;
        public const System.Int16 Mkz = 1;
    }
    /// <summary>
    /// im is 0 and Mni is 1.
    /// </summary>
    public class Mnh
    {
        public const System.Int16 im = 0;
        public const System.Int16 Mni = 1;
    }
    public class Mvs
    {
    }
    public class Nrk
    {
        public const System.Int16 Nrl = 0;
        public const System.Int16 Nrm = 1;
    }
    /// <summary>
    /// Igh is 1 here but 8192 in Igc.
    /// </summary>
    public class Nuv
    {
        public const System.Int16 Nuw = 0;
        public const System.Int16 Igh = 1;
    }
    /// <summary>
    /// Same names and values as Vnb (0 to 3), in a separate class.
    /// </summary>
    public class Nxf
    {
        public const System.Int16 Nxg = 0;
        public const System.Int16 Nxh = 1;
        public const System.Int16 Nxi = 2;
        public const System.Int16 Nxj = 3;
    }
    /// <summary>
    /// Ogd is 0 and gt is 1 here, unlike most classes, where gt is 0; Zof and Zox put gt at 0 and
    /// move Ogd and Oge to 1 and 2.
    /// </summary>
    public class Ogc
    {
        public const System.Int16 Ogd = 0;
        public const System.Int16 gt = 1;
        public const System.Int16 Oge = 2;
        public const System.Int16 Ogf = 3;
    }
    /// <summary>
    /// gt = 0 and single bits 1 through 32 (bits 0 to 5), which OR to 63 when all are set.
    /// </summary>
    public class Oja
    {
        public const System.Int16 gt = 0;
        public const System.Int16 Ojb = 1;
        public const System.Int16 Ojc = 2;
        public const System.Int16 Ojd = 4;
        public const System.Int16 Oje = 8;
        public const System.Int16 Ojf = 16;
        public const System.Int16 Ojg = 32;
        /// <summary>
        /// Ojh is static, not const. It starts at 7, which equals Ojb|Ojc|Ojd (1|2|4), and any
        /// assignment changes the value every reader sees for the rest of the process. Because it
        /// is not a constant, it cannot be a case label or a default parameter value, and each read
        /// loads its current value.
        /// </summary>
        public static System.Int16 Ojh = 7;
    }
    /// <summary>
    /// Four consecutive codes, 0 to 3.
    /// </summary>
    public class Okv
    {
        public const System.Int16 gt = 0;
        public const System.Int16 Okw = 1;
        public const System.Int16 Okx = 2;
        public const System.Int16 Oky = 3;
    }
    /// <summary>
    /// ktt is 1 here, also 1 in Qrl and Xbv, but 0 in Zfs and Zfu.
    /// </summary>
    public class Onc
    {
        public const System.Int16 Ond = 0;
        public const System.Int16 ktt = 1;
    }
    public class Ood
    {
        public const System.Int16 Ooe = 0;
        public const System.Int16 Oof = 1;
    }
    /// <summary>
    /// Iwy is 0 and Ixa is 1, compared with 0 and 2 in Iwx.
    /// </summary>
    public class Oxe
    {
        public const System.Int16 Iwy = 0;
        public const System.Int16 Ixa = 1;
    }
    /// <summary>
    /// Runs from 1 (oxn) to 4; no member holds 0, so a zero or default-valued Int16 matches none of
    /// them.
    /// </summary>
    public class Oxo
    {
        public const System.Int16 oxn = 1;
        public const System.Int16 Oxp = 2;
        public const System.Int16 Oxq = 3;
        public const System.Int16 Oxr = 4;
    }
    /// <summary>
    /// Three consecutive codes, 0 to 2.
    /// </summary>
    public class Pdr
    {
        public const System.Int16 im = 0;
        public const System.Int16 ip = 1;
        public const System.Int16 Pds = 2;
    }
    /// <summary>
    /// Three consecutive codes, 0 to 2, with hr before ht.
    /// </summary>
    public class Pdu
    {
        public const System.Int16 hr = 0;
        public const System.Int16 ht = 1;
        public const System.Int16 Pdv = 2;
    }
    public class Pdw
    {
        public const System.Int16 awz = 0;
        public const System.Int16 axa = 1;
    }
    public class Pdx
    {
        public const System.Int16 axb = 0;
        public const System.Int16 axc = 1;
    }
    public class Pdy
    {
        public const System.Int16 axe = 0;
        public const System.Int16 axd = 1;
    }
    /// <summary>
    /// Four consecutive codes, 0 to 3.
    /// </summary>
    public class Ppy
    {
        public const System.Int16 bhh = 0;
        public const System.Int16 Ppz = 1;
        public const System.Int16 Pqa = 2;
        public const System.Int16 Pqb = 3;
    }
    public class Pue
    {
        public const System.Int16 Puf = 0;
        public const System.Int16 prr = 1;
    }
    /// <summary>
    /// Pwa is 1 here but 2 in Ubi.
    /// </summary>
    public class Pvz
    {
        public const System.Int16 gt = 0;
        public const System.Int16 Pwa = 1;
        public const System.Int16 Pwb = 2;
    }
    /// <summary>
    /// Declared as Int32, unlike its neighbours; after gt = 0, the single bits 1, 2 and 4 OR to 7.
    /// </summary>
    public class Pxh
    {
        public const System.Int32 gt = 0;
        public const System.Int32 Pxi = 1;
        public const System.Int32 Pxj = 2;
        public const System.Int32 Pxk = 4;
    }
    public class Qaz
    {
        public const System.Int16 Qba = 0;
        public const System.Int16 Qbb = 1;
    }
    /// <summary>
    /// Five consecutive codes, 0 to 4.
    /// </summary>
    public class Qcp
    {
        public const System.Int16 Qcq = 0;
        public const System.Int16 Qcr = 1;
        public const System.Int16 Qcs = 2;
        public const System.Int16 Qct = 3;
        public const System.Int16 Qcu = 4;
    }
    public class Qna
    {
    }
    /// <summary>
    /// Shares Qqi (0), Qqk (3) and Qql (4) with Sly at the same values; only the members at 1 and 2
    /// differ.
    /// </summary>
    public class Qqh
    {
        public const System.Int16 Qqi = 0;
        public const System.Int16 Qqj = 1;
        public const System.Int16 fja = 2;
        public const System.Int16 Qqk = 3;
        public const System.Int16 Qql = 4;
    }
    /// <summary>
    /// Qrm is 2 here but 9 in Slm.
    /// </summary>
    public class Qrl
    {
        public const System.Int16 gt = 0;
        public const System.Int16 ktt = 1;
        public const System.Int16 Qrm = 2;
    }
    /// <summary>
    /// Five consecutive codes, 0 to 4. Zfz matches gt, fja and Qrq (0, 1, 2) but not the rest, and
    /// Slm moves Qrr and Qrs to 12 and 13.
    /// </summary>
    public class Qrp
    {
        public const System.Int16 gt = 0;
        public const System.Int16 fja = 1;
        public const System.Int16 Qrq = 2;
        public const System.Int16 Qrr = 3;
        public const System.Int16 Qrs = 4;
    }
    /// <summary>
    /// Three consecutive codes, 0 to 2; izb is 2 here, as it is in Qwp, Yvf and Zgg.
    /// </summary>
    public class Qsb
    {
        public const System.Int16 Qsc = 0;
        public const System.Int16 DrawBackground = 1;
        public const System.Int16 izb = 2;
    }
    public class Qta
    {
    }
    /// <summary>
    /// bhi 0, Qvt 1 and bhj 2; bhj comes after Qvt here, unlike in Fbn.
    /// </summary>
    public class Qvs
    {
        public const System.Int16 bhi = 0;
        public const System.Int16 Qvt = 1;
        public const System.Int16 bhj = 2;
    }
    /// <summary>
    /// gt, Qwq and izb are 0, 1 and 2; Zgg has the same values with ha in place of gt.
    /// </summary>
    public class Qwp
    {
        public const System.Int16 gt = 0;
        public const System.Int16 Qwq = 1;
        public const System.Int16 izb = 2;
    }
    /// <summary>
    /// hw is 2 here, as in Lin and Yxv, but 0 in Zgd.
    /// </summary>
    public class Rdj
    {
        public const System.Int16 rdi = 0;
        public const System.Int16 Rdk = 1;
        public const System.Int16 hw = 2;
    }
    public class Rdv
    {
        public const System.Int16 rdu = 0;
        public const System.Int16 Rdw = 1;
    }
    public class Rrq
    {
    }
    /// <summary>
    /// Rsp is 1 here but 0 in Vcs.
    /// </summary>
    public class Rsn
    {
        public const System.Int16 Rso = 0;
        public const System.Int16 Rsp = 1;
        public const System.Int16 Rsq = 2;
    }
    /// <summary>
    /// Eighteen consecutive codes, 0 to 17. Millisecond, Second, Minute, Hour, Day, Month and Year
    /// rise in that order (2, 4, 7, 10, 12, 14, 17), so comparing two of these codes with &lt;
    /// follows declaration order. Month and Day differ from Flq (14 and 12 here, 5 and 6 there),
    /// and Zjp gives Second 1.
    /// </summary>
    public class Rta
    {
        public const System.Int16 gt = 0;
        public const System.Int16 Rtb = 1;
        public const System.Int16 Millisecond = 2;
        public const System.Int16 Rtc = 3;
        public const System.Int16 Second = 4;
        public const System.Int16 Rtd = 5;
        public const System.Int16 Rte = 6;
        public const System.Int16 Minute = 7;
        public const System.Int16 Rtf = 8;
        public const System.Int16 Rtg = 9;
        public const System.Int16 Hour = 10;
        public const System.Int16 Rth = 11;
        public const System.Int16 Day = 12;
        public const System.Int16 Rti = 13;
        public const System.Int16 Month = 14;
        public const System.Int16 Rtj = 15;
        public const System.Int16 Rtk = 16;
        public const System.Int16 Year = 17;
    }
    /// <summary>
    /// Eleven consecutive codes, 0 to 10.
    /// </summary>
    public class Sgx
    {
        public const System.Int16 gt = 0;
        public const System.Int16 Sgy = 1;
        public const System.Int16 Sgz = 2;
        public const System.Int16 Sha = 3;
        public const System.Int16 Shb = 4;
        public const System.Int16 Shc = 5;
        public const System.Int16 Shd = 6;
        public const System.Int16 She = 7;
        public const System.Int16 Shf = 8;
        public const System.Int16 Shg = 9;
        public const System.Int16 Shh = 10;
    }
    public class Sht
    {
    }
    /// <summary>
    /// Ten consecutive codes, 0 to 9, ending with bxc.
    /// </summary>
    public class Siu
    {
        public const System.Int16 Siv = 0;
        public const System.Int16 Siw = 1;
        public const System.Int16 Six = 2;
        public const System.Int16 Siy = 3;
        public const System.Int16 Siz = 4;
        public const System.Int16 Sja = 5;
        public const System.Int16 Sjb = 6;
        public const System.Int16 Sjc = 7;
        public const System.Int16 Sjd = 8;
        public const System.Int16 bxc = 9;
    }
    public class Sjl
    {
    }
    /// <summary>
    /// Eighteen consecutive codes, 0 to 17, that reuse names from other classes at other values.
    /// Qrq stays 2, but Qrr is 12 (3 in Qrp), Qrs is 13 (4 in Qrp), Qrm is 9 (2 in Qrl) and jwa is
    /// 8.
    /// </summary>
    public class Slm
    {
        public const System.Int16 gt = 0;
        public const System.Int16 Sln = 1;
        public const System.Int16 Qrq = 2;
        public const System.Int16 Slo = 3;
        public const System.Int16 Slp = 4;
        public const System.Int16 azv = 5;
        public const System.Int16 Slq = 6;
        public const System.Int16 Slr = 7;
        public const System.Int16 jwa = 8;
        public const System.Int16 Qrm = 9;
        public const System.Int16 Sls = 10;
        public const System.Int16 Slt = 11;
        public const System.Int16 Qrr = 12;
        public const System.Int16 Qrs = 13;
        public const System.Int16 Slu = 14;
        public const System.Int16 Slv = 15;
        public const System.Int16 Slw = 16;
        public const System.Int16 Slx = 17;
    }
    public class Sly
    {
        public const System.Int16 Qqi = 0;
        public const System.Int16 Slz = 1;
        public const System.Int16 Sma = 2;
        public const System.Int16 Qqk = 3;
        public const System.Int16 Qql = 4;
        public const System.Int16 Smb = 5;
    }
    public class Sqo
    {
    }
    public class Squ
    {
    }
    /// <summary>
    /// Three consecutive codes, 0 to 2.
    /// </summary>
    public class Szl
    {
        public const System.Int16 Szm = 0;
        public const System.Int16 Szn = 1;
        public const System.Int16 Szo = 2;
    }
    /// <summary>
    /// Two codes, 0 and 1.
    /// </summary>
    public class Tjl
    {
        public const System.Int16 Tjm = 0;
        public const System.Int16 Tjn = 1;
    }
    /// <summary>
    /// ffx is 0, and the other five are single bits 1 to 16, which OR to 31.
    /// </summary>
    public class Tmj
    {
        public const System.Int16 ffx = 0;
        public const System.Int16 fgb = 1;
        public const System.Int16 Tmk = 2;
        public const System.Int16 Tml = 4;
        public const System.Int16 cnb = 8;
        public const System.Int16 cnc = 16;
    }
    /// <summary>
    /// Int64 values: Tpo is 0, and the others are bits 0, 1, 2, 4, 5 and 6. No member is 8 (bit 3),
    /// so the OR of every member is 119, not 127, and a test against 8 matches none of these names.
    /// </summary>
    public class Tpn
    {
        public const System.Int64 Tpo = 0;
        public const System.Int64 Tpp = 1;
        public const System.Int64 Tpq = 2;
        public const System.Int64 Tpr = 4;
        public const System.Int64 Tps = 16;
        public const System.Int64 Tpt = 32;
        public const System.Int64 Tpu = 64;
    }
    public class Tso
    {
    }
    /// <summary>
    /// gt is the last member here, at 2, not 0 as in most classes.
    /// </summary>
    public class Tvi
    {
        public const System.Int16 Tvj = 0;
        public const System.Int16 Tvk = 1;
        public const System.Int16 gt = 2;
    }
    /// <summary>
    /// Ubj, iq and Pwa are 0, 1 and 2.
    /// </summary>
    public class Ubi
    {
        public const System.Int16 Ubj = 0;
        public const System.Int16 iq = 1;
        public const System.Int16 Pwa = 2;
    }
    /// <summary>
    /// ha is 0, as in Yvf, Zgg, Zgn, Zgq, Zil, Zit, Zkl and Zku.
    /// </summary>
    public class Ufj
    {
        public const System.Int16 ha = 0;
        public const System.Int16 gz = 1;
        public const System.Int16 Ufk = 2;
    }
    /// <summary>
    /// Only 1 and 2; a default Int16 (0) matches neither.
    /// </summary>
    public class Ufq
    {
        public const System.Int16 Ufr = 1;
        public const System.Int16 Ufs = 2;
    }
    /// <summary>
    /// Three bands of codes: 0 to 11 without 5, then 102 to 110, then 201 to 210. Integer division
    /// by 100 separates the bands; for example 7, 105 and 203 give 0, 1 and 2.
    /// </summary>
    public class Ugt
    {
        public const System.Int16 ugs = 0;
        public const System.Int16 Ugu = 1;
        public const System.Int16 Ugv = 2;
        public const System.Int16 Ugw = 3;
        public const System.Int16 Ugx = 4;
        public const System.Int16 Ugy = 6;
        public const System.Int16 Ugz = 7;
        public const System.Int16 Uha = 8;
        public const System.Int16 Uhb = 9;
        public const System.Int16 ei = 10;
        public const System.Int16 Uhc = 11;
        /// <summary>
        /// The hundreds bands start at 102 and 201, so 100, 101 and 200 are not members.
        /// </summary>
        public const System.Int16 Uhd = 102;
        public const System.Int16 Uhe = 103;
        public const System.Int16 Uhf = 104;
        public const System.Int16 Uhg = 105;
        public const System.Int16 Uhh = 106;
        public const System.Int16 Uhi = 107;
        public const System.Int16 Uhj = 108;
        public const System.Int16 Uhk = 109;
        public const System.Int16 Uhl = 110;
        public const System.Int16 Uhm = 201;
        public const System.Int16 Uhn = 202;
        public const System.Int16 Uho = 203;
        public const System.Int16 Uhp = 204;
        public const System.Int16 Uhq = 205;
        public const System.Int16 Uhr = 206;
        public const System.Int16 Uhs = 207;
        public const System.Int16 Uht = 208;
        public const System.Int16 Uhu = 209;
        public const System.Int16 Uhv = 210;
    }
    public class Urh
    {
    }
    /// <summary>
    /// Four consecutive codes, 0 to 3.
    /// </summary>
    public class Uzl
    {
        public const System.Int16 Uzm = 0;
        public const System.Int16 Uzn = 1;
        public const System.Int16 Uzo = 2;
        public const System.Int16 Uzp = 3;
    }
    /// <summary>
    /// Vct is 255 and is declared first; the rest do not follow numeric order (Rsp 0, Vcw 1, jpy 2,
    /// Vcu 3, Vcv 4). The alarmmanager namespace declares a separate Vcs with identical members;
    /// code must name the type it uses, though the values compare equal.
    /// </summary>
    public class Vcs
    {
        public const System.Int16 Vct = 255;
        public const System.Int16 Rsp = 0;
        public const System.Int16 jpy = 2;
        public const System.Int16 Vcu = 3;
        public const System.Int16 Vcv = 4;
        public const System.Int16 Vcw = 1;
    }
    public class Vnb
    {
        public const System.Int16 Nxg = 0;
        public const System.Int16 Nxh = 1;
        public const System.Int16 Nxi = 2;
        public const System.Int16 Nxj = 3;
    }
    public class Vnl
    {
    }
    public class Voe
    {
    }
    /// <summary>
    /// Uxg (0) and Uxu (255) sit at the ends. Between them are two runs of thirteen, 40 to 52 and
    /// 60 to 72, with 53 to 59 unassigned.
    /// </summary>
    public class Vpe
    {
        public const System.Int16 Uxg = 0;
        public const System.Int16 Vpf = 40;
        public const System.Int16 Vpg = 41;
        public const System.Int16 Vph = 42;
        public const System.Int16 Vpi = 43;
        public const System.Int16 Vpj = 44;
        public const System.Int16 Vpk = 45;
        public const System.Int16 Vpl = 46;
        public const System.Int16 Vpm = 47;
        public const System.Int16 Vpn = 48;
        public const System.Int16 Vpo = 49;
        public const System.Int16 Vpp = 50;
        public const System.Int16 Vpq = 51;
        public const System.Int16 Vpr = 52;
        public const System.Int16 Vps = 60;
        public const System.Int16 Vpt = 61;
        public const System.Int16 Vpu = 62;
        public const System.Int16 Vpv = 63;
        public const System.Int16 Vpw = 64;
        public const System.Int16 Vpx = 65;
        public const System.Int16 Vpy = 66;
        public const System.Int16 Vpz = 67;
        public const System.Int16 Vqa = 68;
        public const System.Int16 Vqb = 69;
        public const System.Int16 Vqc = 70;
        public const System.Int16 Vqd = 71;
        public const System.Int16 Vqe = 72;
        public const System.Int16 Uxu = 255;
    }
    public class Vrn
    {
    }
    public class Vts
    {
    }
    /// <summary>
    /// Values 1, 2, 3, 6 and 7; 0, 4 and 5 match no member.
    /// </summary>
    public class Wai
    {
        public const System.Int16 Waj = 1;
        public const System.Int16 Wak = 2;
        public const System.Int16 Wal = 3;
        public const System.Int16 Wam = 6;
        public const System.Int16 Wan = 7;
    }
    /// <summary>
    /// Wkf and Ugu are both 0, and Uhc and Wkg are both 9, so each pair cannot be told apart at run
    /// time, and C# rejects both names of a pair as separate case labels in one switch. Names
    /// shared with Ugt are shifted here (Ugu is 0 against 1 there, Uhc 9 against 11), so values
    /// cannot pass between the two classes unchanged.
    /// </summary>
    public class Wke
    {
        public const System.Int16 Wkf = 0;
        public const System.Int16 Ugu = 0;
        public const System.Int16 Ugv = 1;
        public const System.Int16 Ugw = 2;
        public const System.Int16 Ugx = 3;
        /// <summary>
        /// value is an ordinary member name here, holding 4, the slot Ugt fills with Ugy (6).
        /// </summary>
        public const System.Int16 value = 4;
        public const System.Int16 Ugz = 5;
        public const System.Int16 Uha = 6;
        public const System.Int16 Uhb = 7;
        public const System.Int16 ei = 8;
        public const System.Int16 Uhc = 9;
        public const System.Int16 Wkg = 9;
    }
    /// <summary>
    /// Like Tvi, puts gt last, at 2.
    /// </summary>
    public class Wle
    {
        public const System.Int16 Wlf = 0;
        public const System.Int16 Wlg = 1;
        public const System.Int16 gt = 2;
    }
    /// <summary>
    /// Three consecutive codes, 0 to 2.
    /// </summary>
    public class Wos
    {
        public const System.Int16 Wot = 0;
        public const System.Int16 Wou = 1;
        public const System.Int16 Wov = 2;
    }
    /// <summary>
    /// Four consecutive codes, 0 to 3.
    /// </summary>
    public class Wox
    {
        public const System.Int16 Woy = 0;
        public const System.Int16 Woz = 1;
        public const System.Int16 Wpa = 2;
        public const System.Int16 Wpb = 3;
    }
    public class Wsb
    {
    }
    /// <summary>
    /// Four consecutive codes, 0 to 3.
    /// </summary>
    public class Wvx
    {
        public const System.Int16 Wvy = 0;
        public const System.Int16 Wvz = 1;
        public const System.Int16 Wwa = 2;
        public const System.Int16 Wwb = 3;
    }
    public class Wxa
    {
        public const System.Int16 Wxb = 0;
        public const System.Int16 Wxc = 1;
    }
    public class Wzr
    {
    }
    /// <summary>
    /// Identical to Xyb: Xbf 0, Xbg 1.
    /// </summary>
    public class Xbe
    {
        public const System.Int16 Xbf = 0;
        public const System.Int16 Xbg = 1;
    }
    /// <summary>
    /// Lwh is 3 here but 1 in Lwg.
    /// </summary>
    public class Xbv
    {
        public const System.Int16 gt = 0;
        public const System.Int16 ktt = 1;
        public const System.Int16 Xbw = 2;
        public const System.Int16 Lwh = 3;
    }
    /// <summary>
    /// Rtj is 1 here but 15 in Rta.
    /// </summary>
    public class Xca
    {
        public const System.Int16 gt = 0;
        public const System.Int16 Rtj = 1;
        public const System.Int16 cda = 2;
    }
    public class Xqi
    {
    }
    /// <summary>
    /// jpy is 1 here but 2 in Vcs.
    /// </summary>
    public class Xup
    {
        public const System.Int16 Xbf = 0;
        public const System.Int16 jpy = 1;
        public const System.Int16 Xuq = 2;
    }
    /// <summary>
    /// Mfc is 3 here but 6 in Mfb.
    /// </summary>
    public class Xuz
    {
        public const System.Int16 Xbf = 0;
        public const System.Int16 qk = 1;
        public const System.Int16 Xva = 2;
        public const System.Int16 Mfc = 3;
    }
    /// <summary>
    /// Three consecutive codes, 0 to 2.
    /// </summary>
    public class Xvt
    {
        public const System.Int16 Xvu = 0;
        public const System.Int16 Xvv = 1;
        public const System.Int16 Xvw = 2;
    }
    public class Xyb
    {
        public const System.Int16 Xbf = 0;
        public const System.Int16 Xbg = 1;
    }
    /// <summary>
    /// Six consecutive codes, 0 to 5.
    /// </summary>
    public class Yeq
    {
        public const System.Int16 xvc = 0;
        public const System.Int16 xvd = 1;
        public const System.Int16 yaz = 2;
        public const System.Int16 Yer = 3;
        public const System.Int16 Yes = 4;
        public const System.Int16 xut = 5;
    }
    public class Ygj
    {
        public const System.Int16 Ygk = 0;
        public const System.Int16 Ygl = 1;
        public const System.Int16 Ygm = 2;
    }
    public class Yin
    {
        public const System.Int16 aet = 0;
        public const System.Int16 Yio = 1;
    }
    /// <summary>
    /// Eleven consecutive codes, 0 to 10; Initialize is simply the member at 1.
    /// </summary>
    public class Yoe
    {
        public const System.Int16 bhh = 0;
        public const System.Int16 Initialize = 1;
        public const System.Int16 Yof = 2;
        public const System.Int16 Yog = 3;
        public const System.Int16 Yoh = 4;
        public const System.Int16 Yoi = 5;
        public const System.Int16 Yoj = 6;
        public const System.Int16 Yok = 7;
        public const System.Int16 Yol = 8;
        public const System.Int16 Yom = 9;
        public const System.Int16 Yon = 10;
    }
    /// <summary>
    /// otl is 3 here but 1 in Zgd.
    /// </summary>
    public class Yop
    {
        public const System.Int16 Yoq = 0;
        public const System.Int16 Yor = 1;
        public const System.Int16 Yos = 2;
        public const System.Int16 otl = 3;
    }
    /// <summary>
    /// Yuz is 0 here, as in Zjg; the other two names differ.
    /// </summary>
    public class Yuy
    {
        public const System.Int16 Yuz = 0;
        public const System.Int16 Yva = 1;
        public const System.Int16 Yvb = 2;
    }
    public class Yvf
    {
        public const System.Int16 ha = 0;
        public const System.Int16 Qwq = 1;
        public const System.Int16 izb = 2;
        public const System.Int16 Yvg = 3;
    }
    public class Yvp
    {
        public const System.Int16 bdj = 0;
        public const System.Int16 bdk = 1;
        public const System.Int16 bdl = 2;
    }
    /// <summary>
    /// Five consecutive codes, 0 to 4, with bhi and bhj at 1 and 2 and hr and ht at 3 and 4.
    /// </summary>
    public class Ywa
    {
        public const System.Int16 Ywb = 0;
        public const System.Int16 bhi = 1;
        public const System.Int16 bhj = 2;
        public const System.Int16 hr = 3;
        public const System.Int16 ht = 4;
    }
    public class Ywq
    {
        public const System.Int16 Ywr = 0;
        public const System.Int16 Text = 1;
        public const System.Int16 Yws = 2;
    }
    public class Ywu
    {
        public const System.Int16 Ywv = 0;
        public const System.Int16 Yww = 1;
    }
    /// <summary>
    /// hv, hu and hw are 0, 1 and 2; Lin omits hv and puts hu at 0.
    /// </summary>
    public class Yxv
    {
        public const System.Int16 hv = 0;
        public const System.Int16 hu = 1;
        public const System.Int16 hw = 2;
    }
    /// <summary>
    /// ktt is 0 here and in Zfu, but 1 in Onc, Qrl and Xbv.
    /// </summary>
    public class Zfs
    {
        public const System.Int16 ktt = 0;
        public const System.Int16 Zft = 1;
        public const System.Int16 Qrz = 2;
    }
    public class Zfu
    {
        public const System.Int16 ktt = 0;
        public const System.Int16 Zfv = 1;
        public const System.Int16 Zfw = 2;
        public const System.Int16 Zfx = 3;
    }
    /// <summary>
    /// Starts like Qrp (gt 0, fja 1, Qrq 2), then uses its own names at 3 and 4.
    /// </summary>
    public class Zfz
    {
        public const System.Int16 gt = 0;
        public const System.Int16 fja = 1;
        public const System.Int16 Qrq = 2;
        public const System.Int16 Zga = 3;
        public const System.Int16 Zgb = 4;
    }
    public class Zgd
    {
        public const System.Int16 hw = 0;
        public const System.Int16 otl = 1;
    }
    public class Zgg
    {
        public const System.Int16 ha = 0;
        public const System.Int16 Qwq = 1;
        public const System.Int16 izb = 2;
    }
    /// <summary>
    /// Three codes, 0 to 2; Update is simply the member at 1.
    /// </summary>
    public class Zgn
    {
        public const System.Int16 ha = 0;
        public const System.Int16 Update = 1;
        public const System.Int16 Zgo = 2;
    }
    public class Zgq
    {
        public const System.Int16 ha = 0;
        public const System.Int16 Zgr = 1;
    }
    public class Zil
    {
        public const System.Int16 ha = 0;
        public const System.Int16 Zim = 1;
        public const System.Int16 Zin = 2;
        public const System.Int16 Zio = 3;
    }
    /// <summary>
    /// Nine consecutive codes, 0 to 8.
    /// </summary>
    public class Zit
    {
        public const System.Int16 ha = 0;
        public const System.Int16 Ziu = 1;
        public const System.Int16 Ziv = 2;
        public const System.Int16 Ziw = 3;
        public const System.Int16 Zix = 4;
        public const System.Int16 Ziy = 5;
        public const System.Int16 Ziz = 6;
        public const System.Int16 Zja = 7;
        public const System.Int16 Zjb = 8;
    }
    public class Zjg
    {
        public const System.Int16 Yuz = 0;
        public const System.Int16 Zjh = 1;
        public const System.Int16 Zji = 2;
    }
    public class Zjp
    {
        public const System.Int16 Zjq = 0;
        public const System.Int16 Second = 1;
    }
    public class Zjx
    {
        public const System.Int16 Zjy = 0;
        public const System.Int16 Zjz = 1;
        public const System.Int16 Zka = 2;
        public const System.Int16 Zkb = 3;
    }
    public class Zkl
    {
        public const System.Int16 ha = 0;
        public const System.Int16 Zkm = 1;
        public const System.Int16 Zkn = 2;
    }
    public class Zku
    {
        public const System.Int16 ha = 0;
        public const System.Int16 wsp = 1;
        public const System.Int16 ewi = 2;
    }
    public class Zlg
    {
    }
    /// <summary>
    /// Zof and Zox declare the same five names with the same values, 0 to 4, as separate classes.
    /// </summary>
    public class Zof
    {
        public const System.Int16 gt = 0;
        public const System.Int16 Ogd = 1;
        public const System.Int16 Oge = 2;
        public const System.Int16 Zog = 3;
        public const System.Int16 Zoh = 4;
    }
    public class Zox
    {
        public const System.Int16 gt = 0;
        public const System.Int16 Ogd = 1;
        public const System.Int16 Oge = 2;
        public const System.Int16 Zog = 3;
        public const System.Int16 Zoh = 4;
    }
    /// <summary>
    /// Three consecutive codes, 0 to 2.
    /// </summary>
    public class Zpq
    {
        public const System.Int16 gt = 0;
        public const System.Int16 gjt = 1;
        public const System.Int16 gju = 2;
    }
}
