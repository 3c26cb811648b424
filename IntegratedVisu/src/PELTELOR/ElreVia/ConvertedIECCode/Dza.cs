/*
 * Holds forty-nine long constants numbered 0 through 48 with no gaps or repeats, so the set forms
 * one dense range that code can walk in order or use as table positions.
 */
namespace PELTELOR.ElreVia.ConvertedIECCode
{
  public class Dza
  {
    /// <summary>
    /// Declared as long, so using any of these as an array index or a short field needs an explicit
    /// cast; every value here fits easily in int.
    /// </summary>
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
    public const long Dzb = 20;
    public const long Dzc = 21;
    public const long aip = 22;
    public const long Dzd = 23;
    public const long aja = 24;
    public const long aim = 25;
    public const long ail = 26;
    public const long Dze = 27;
    public const long ain = 28;
    public const long ajf = 29;
    public const long Dzf = 30;
    public const long Dzg = 31;
    public const long Dzh = 32;
    public const long Dzi = 33;
    public const long Dzj = 34;
    public const long Dzk = 35;
    public const long Dzl = 36;
    public const long bpp = 37;
    public const long Dzm = 38;
    public const long Dzn = 39;
    public const long Dzo = 40;
    public const long Dzp = 41;
    public const long Dzq = 42;
    public const long Dzr = 43;
    public const long Dzs = 44;
    public const long Dzt = 45;
    public const long cyq = 46;
    public const long Dzu = 47;
    /// <summary>
    /// The highest value; a table sized by Dzv + 1 holds 49 slots, one per constant.
    /// </summary>
    public const long Dzv = 48;
  }
}
