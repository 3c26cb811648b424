/*
 * Names short constants in separate groups: 0 to 14, 40 to 43, 60 to 65, and the single value 255.
 * The group ends 14, 40, 43, 60 and 65 equal numerically the values Ama stores in jko through jks,
 * and 255 equals Ama.jjw.
 */
using _3S.ElreVia.ConvertedIECCode;

namespace _3S.ElreVia.IntegratedVisu.__Generated.alarmmanager
{
	public class Akn
	{
	    public const short Ako = 0;
	    public const short Akp = 1;
	    public const short Akq = 2;
	    public const short Akr = 3;
	    public const short Aks = 4;
	    public const short Akt = 5;
	    public const short Aku = 6;
	    public const short Akv = 7;
	    public const short Akw = 8;
	    public const short Akx = 9;
	    public const short Aky = 10;
	    public const short Akz = 11;
	    public const short Ala = 12;
	    public const short Alb = 13;
	    public const short Alc = 14;
	    public const short Ald = 40;
	    public const short Ale = 41;
	    public const short Alf = 42;
	    public const short Alg = 43;
	    public const short Alh = 60;
	    public const short Ali = 61;
	    public const short Alj = 62;
	    public const short Alk = 63;
	    public const short All = 64;
	    public const short Alm = 65;
	    public const short Aln = 255;
	}
}
