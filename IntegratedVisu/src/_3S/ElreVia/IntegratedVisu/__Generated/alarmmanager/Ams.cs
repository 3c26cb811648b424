/*
 * Gathers four __IecString texts, one instance each of Amr, Anf, Ang and Anh, two groups of 24 Ahu
 * objects and four Ahu arrays of length 14 into public fields. The constructor does nothing, so
 * every field stays null until __Init runs; __Init is the only code here that creates them and has
 * to be called before any field is read. Each call of __Init builds new objects for all fields, so
 * references taken from an earlier call no longer match the fields afterwards.
 */
using _3S.ElreVia.ConvertedIECCode;
using _3S.ElreVia.IntegratedVisu.__Generated.__Predefined;
using _3S.ElreVia.IntegratedVisu.__Generated.stringutils;
namespace _3S.ElreVia.IntegratedVisu.__Generated.alarmmanager
{
	public class Ams
	{
	    /// <summary>
	    /// jnc and jnd receive the literal patterns dd.MM.yyyy and HH:mm:ss in __Init; nothing in
	    /// this class formats with them.
	    /// </summary>
	    public _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString jnc;
	    public _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString jnd;
	    /// <summary>
	    /// jne, jou and jpg are built right after the two pattern strings, each by its own
	    /// constructor with the same context; jrz is built last.
	    /// </summary>
	    public Amr jne;
	    public Anf jou;
	    public Ang jpg;
	    /// <summary>
	    /// jpx holds the text AlarmManager.TL_AlarmStatus and jpy the text AlarmManager, both set
	    /// only in __Init.
	    /// </summary>
	    public _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString jpx;
	    public _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString jpy;
	    /// <summary>
	    /// jpz through jqw form the first group of 24 Ahu objects; __Init gives each 16 as its
	    /// second argument and a first argument between 5 and 14.
	    /// </summary>
	    public _3S.ElreVia.IntegratedVisu.__Generated.stringutils.Ahu jpz;
	    public _3S.ElreVia.IntegratedVisu.__Generated.stringutils.Ahu jqa;
	    public _3S.ElreVia.IntegratedVisu.__Generated.stringutils.Ahu jqb;
	    public _3S.ElreVia.IntegratedVisu.__Generated.stringutils.Ahu jqc;
	    public _3S.ElreVia.IntegratedVisu.__Generated.stringutils.Ahu jqd;
	    public _3S.ElreVia.IntegratedVisu.__Generated.stringutils.Ahu jqe;
	    public _3S.ElreVia.IntegratedVisu.__Generated.stringutils.Ahu jqf;
	    public _3S.ElreVia.IntegratedVisu.__Generated.stringutils.Ahu jqg;
	    public _3S.ElreVia.IntegratedVisu.__Generated.stringutils.Ahu jqh;
	    public _3S.ElreVia.IntegratedVisu.__Generated.stringutils.Ahu jqi;
	    public _3S.ElreVia.IntegratedVisu.__Generated.stringutils.Ahu jqj;
	    public _3S.ElreVia.IntegratedVisu.__Generated.stringutils.Ahu jqk;
	    public _3S.ElreVia.IntegratedVisu.__Generated.stringutils.Ahu jql;
	    public _3S.ElreVia.IntegratedVisu.__Generated.stringutils.Ahu jqm;
	    public _3S.ElreVia.IntegratedVisu.__Generated.stringutils.Ahu jqn;
	    public _3S.ElreVia.IntegratedVisu.__Generated.stringutils.Ahu jqo;
	    public _3S.ElreVia.IntegratedVisu.__Generated.stringutils.Ahu jqp;
	    public _3S.ElreVia.IntegratedVisu.__Generated.stringutils.Ahu jqq;
	    public _3S.ElreVia.IntegratedVisu.__Generated.stringutils.Ahu jqr;
	    public _3S.ElreVia.IntegratedVisu.__Generated.stringutils.Ahu jqs;
	    public _3S.ElreVia.IntegratedVisu.__Generated.stringutils.Ahu jqt;
	    public _3S.ElreVia.IntegratedVisu.__Generated.stringutils.Ahu jqu;
	    public _3S.ElreVia.IntegratedVisu.__Generated.stringutils.Ahu jqv;
	    public _3S.ElreVia.IntegratedVisu.__Generated.stringutils.Ahu jqw;
	    /// <summary>
	    /// jqx through jru form the second group of 24; each gets 17 as its second argument and a
	    /// first argument exactly twice that of the field at the same position in the first group,
	    /// for example jpz 5 and jqx 10, jqi 13 and jrg 26.
	    /// </summary>
	    public _3S.ElreVia.IntegratedVisu.__Generated.stringutils.Ahu jqx;
	    public _3S.ElreVia.IntegratedVisu.__Generated.stringutils.Ahu jqy;
	    public _3S.ElreVia.IntegratedVisu.__Generated.stringutils.Ahu jqz;
	    public _3S.ElreVia.IntegratedVisu.__Generated.stringutils.Ahu jra;
	    public _3S.ElreVia.IntegratedVisu.__Generated.stringutils.Ahu jrb;
	    public _3S.ElreVia.IntegratedVisu.__Generated.stringutils.Ahu jrc;
	    public _3S.ElreVia.IntegratedVisu.__Generated.stringutils.Ahu jrd;
	    public _3S.ElreVia.IntegratedVisu.__Generated.stringutils.Ahu jre;
	    public _3S.ElreVia.IntegratedVisu.__Generated.stringutils.Ahu jrf;
	    public _3S.ElreVia.IntegratedVisu.__Generated.stringutils.Ahu jrg;
	    public _3S.ElreVia.IntegratedVisu.__Generated.stringutils.Ahu jrh;
	    public _3S.ElreVia.IntegratedVisu.__Generated.stringutils.Ahu jri;
	    public _3S.ElreVia.IntegratedVisu.__Generated.stringutils.Ahu jrj;
	    public _3S.ElreVia.IntegratedVisu.__Generated.stringutils.Ahu jrk;
	    public _3S.ElreVia.IntegratedVisu.__Generated.stringutils.Ahu jrl;
	    public _3S.ElreVia.IntegratedVisu.__Generated.stringutils.Ahu jrm;
	    public _3S.ElreVia.IntegratedVisu.__Generated.stringutils.Ahu jrn;
	    public _3S.ElreVia.IntegratedVisu.__Generated.stringutils.Ahu jro;
	    public _3S.ElreVia.IntegratedVisu.__Generated.stringutils.Ahu jrp;
	    public _3S.ElreVia.IntegratedVisu.__Generated.stringutils.Ahu jrq;
	    public _3S.ElreVia.IntegratedVisu.__Generated.stringutils.Ahu jrr;
	    public _3S.ElreVia.IntegratedVisu.__Generated.stringutils.Ahu jrs;
	    public _3S.ElreVia.IntegratedVisu.__Generated.stringutils.Ahu jrt;
	    public _3S.ElreVia.IntegratedVisu.__Generated.stringutils.Ahu jru;
	    /// <summary>
	    /// These four arrays stay null until __Init creates them through __ArrayCopy.__CREATE_34.
	    /// </summary>
	    public _3S.ElreVia.IntegratedVisu.__Generated.stringutils.Ahu[] jrv;
	    public _3S.ElreVia.IntegratedVisu.__Generated.stringutils.Ahu[] jrw;
	    public _3S.ElreVia.IntegratedVisu.__Generated.stringutils.Ahu[] jrx;
	    public _3S.ElreVia.IntegratedVisu.__Generated.stringutils.Ahu[] jry;
	    public Anh jrz;
	
		/// <summary>
		/// The constructor neither casts the context nor creates anything, so a new Ams has all
		/// fields null until __Init is called.
		/// </summary>
		public Ams(IGlobalContext GlobalContext)
		{
		}
	
	    public void __Init(IGlobalContext GlobalContext)
	    {
	        // The cast throws InvalidCastException unless the context is a __GlobalContext; a null
	        // context passes the cast and is handed on to every constructor below.
	        __GlobalContext GlobalContext0 = (__GlobalContext)GlobalContext;
	        // Fields are created in declaration order: texts and the Amr, Anf and Ang objects,
	        // then both Ahu groups, then the arrays, with Anh last.
	        jnc = new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("dd.MM.yyyy"); 
	        jnd = new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("HH:mm:ss"); 
	        jne = new Amr(GlobalContext);
	        jou = new Anf(GlobalContext);
	        jpg = new Ang(GlobalContext);
	        jpx = new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("AlarmManager.TL_AlarmStatus"); 
	        jpy = new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("AlarmManager"); 
	        // Every Ahu receives the same context; changing a first argument here leaves the
	        // matching second-group field unchanged, so the doubling relation holds only if both
	        // are edited together.
	        jpz = new _3S.ElreVia.IntegratedVisu.__Generated.stringutils.Ahu(5, 16L, GlobalContext);
	        jqa = new _3S.ElreVia.IntegratedVisu.__Generated.stringutils.Ahu(7, 16L, GlobalContext);
	        jqb = new _3S.ElreVia.IntegratedVisu.__Generated.stringutils.Ahu(11, 16L, GlobalContext);
	        jqc = new _3S.ElreVia.IntegratedVisu.__Generated.stringutils.Ahu(8, 16L, GlobalContext);
	        jqd = new _3S.ElreVia.IntegratedVisu.__Generated.stringutils.Ahu(5, 16L, GlobalContext);
	        jqe = new _3S.ElreVia.IntegratedVisu.__Generated.stringutils.Ahu(7, 16L, GlobalContext);
	        jqf = new _3S.ElreVia.IntegratedVisu.__Generated.stringutils.Ahu(6, 16L, GlobalContext);
	        jqg = new _3S.ElreVia.IntegratedVisu.__Generated.stringutils.Ahu(8, 16L, GlobalContext);
	        jqh = new _3S.ElreVia.IntegratedVisu.__Generated.stringutils.Ahu(11, 16L, GlobalContext);
	        jqi = new _3S.ElreVia.IntegratedVisu.__Generated.stringutils.Ahu(13, 16L, GlobalContext);
	        jqj = new _3S.ElreVia.IntegratedVisu.__Generated.stringutils.Ahu(9, 16L, GlobalContext);
	        jqk = new _3S.ElreVia.IntegratedVisu.__Generated.stringutils.Ahu(11, 16L, GlobalContext);
	        jql = new _3S.ElreVia.IntegratedVisu.__Generated.stringutils.Ahu(6, 16L, GlobalContext);
	        jqm = new _3S.ElreVia.IntegratedVisu.__Generated.stringutils.Ahu(8, 16L, GlobalContext);
	        jqn = new _3S.ElreVia.IntegratedVisu.__Generated.stringutils.Ahu(8, 16L, GlobalContext);
	        jqo = new _3S.ElreVia.IntegratedVisu.__Generated.stringutils.Ahu(13, 16L, GlobalContext);
	        jqp = new _3S.ElreVia.IntegratedVisu.__Generated.stringutils.Ahu(14, 16L, GlobalContext);
	        jqq = new _3S.ElreVia.IntegratedVisu.__Generated.stringutils.Ahu(13, 16L, GlobalContext);
	        jqr = new _3S.ElreVia.IntegratedVisu.__Generated.stringutils.Ahu(14, 16L, GlobalContext);
	        jqs = new _3S.ElreVia.IntegratedVisu.__Generated.stringutils.Ahu(7, 16L, GlobalContext);
	        jqt = new _3S.ElreVia.IntegratedVisu.__Generated.stringutils.Ahu(8, 16L, GlobalContext);
	        jqu = new _3S.ElreVia.IntegratedVisu.__Generated.stringutils.Ahu(7, 16L, GlobalContext);
	        jqv = new _3S.ElreVia.IntegratedVisu.__Generated.stringutils.Ahu(8, 16L, GlobalContext);
	        jqw = new _3S.ElreVia.IntegratedVisu.__Generated.stringutils.Ahu(6, 16L, GlobalContext);
	        // From here the second argument switches from 16 to 17 for the rest of the Ahu fields.
	        jqx = new _3S.ElreVia.IntegratedVisu.__Generated.stringutils.Ahu(10, 17L, GlobalContext);
	        jqy = new _3S.ElreVia.IntegratedVisu.__Generated.stringutils.Ahu(14, 17L, GlobalContext);
	        jqz = new _3S.ElreVia.IntegratedVisu.__Generated.stringutils.Ahu(22, 17L, GlobalContext);
	        jra = new _3S.ElreVia.IntegratedVisu.__Generated.stringutils.Ahu(16, 17L, GlobalContext);
	        jrb = new _3S.ElreVia.IntegratedVisu.__Generated.stringutils.Ahu(10, 17L, GlobalContext);
	        jrc = new _3S.ElreVia.IntegratedVisu.__Generated.stringutils.Ahu(14, 17L, GlobalContext);
	        jrd = new _3S.ElreVia.IntegratedVisu.__Generated.stringutils.Ahu(12, 17L, GlobalContext);
	        jre = new _3S.ElreVia.IntegratedVisu.__Generated.stringutils.Ahu(16, 17L, GlobalContext);
	        jrf = new _3S.ElreVia.IntegratedVisu.__Generated.stringutils.Ahu(22, 17L, GlobalContext);
	        jrg = new _3S.ElreVia.IntegratedVisu.__Generated.stringutils.Ahu(26, 17L, GlobalContext);
	        jrh = new _3S.ElreVia.IntegratedVisu.__Generated.stringutils.Ahu(18, 17L, GlobalContext);
	        jri = new _3S.ElreVia.IntegratedVisu.__Generated.stringutils.Ahu(22, 17L, GlobalContext);
	        jrj = new _3S.ElreVia.IntegratedVisu.__Generated.stringutils.Ahu(12, 17L, GlobalContext);
	        jrk = new _3S.ElreVia.IntegratedVisu.__Generated.stringutils.Ahu(16, 17L, GlobalContext);
	        jrl = new _3S.ElreVia.IntegratedVisu.__Generated.stringutils.Ahu(16, 17L, GlobalContext);
	        jrm = new _3S.ElreVia.IntegratedVisu.__Generated.stringutils.Ahu(26, 17L, GlobalContext);
	        jrn = new _3S.ElreVia.IntegratedVisu.__Generated.stringutils.Ahu(28, 17L, GlobalContext);
	        jro = new _3S.ElreVia.IntegratedVisu.__Generated.stringutils.Ahu(26, 17L, GlobalContext);
	        jrp = new _3S.ElreVia.IntegratedVisu.__Generated.stringutils.Ahu(28, 17L, GlobalContext);
	        jrq = new _3S.ElreVia.IntegratedVisu.__Generated.stringutils.Ahu(14, 17L, GlobalContext);
	        jrr = new _3S.ElreVia.IntegratedVisu.__Generated.stringutils.Ahu(16, 17L, GlobalContext);
	        jrs = new _3S.ElreVia.IntegratedVisu.__Generated.stringutils.Ahu(14, 17L, GlobalContext);
	        jrt = new _3S.ElreVia.IntegratedVisu.__Generated.stringutils.Ahu(16, 17L, GlobalContext);
	        jru = new _3S.ElreVia.IntegratedVisu.__Generated.stringutils.Ahu(12, 17L, GlobalContext);
	        // Each array call gets its own fresh one-element dims array holding 14, so no dims
	        // array is shared between the four calls.
	        int[] dims = {14}; 
	        jrv = __Predefined.__ArrayCopy.__CREATE_34(dims, GlobalContext);
	        int[] dims0 = {14}; 
	        jrw = __Predefined.__ArrayCopy.__CREATE_34(dims0, GlobalContext);
	        int[] dims1 = {14}; 
	        jrx = __Predefined.__ArrayCopy.__CREATE_34(dims1, GlobalContext);
	        int[] dims2 = {14}; 
	        jry = __Predefined.__ArrayCopy.__CREATE_34(dims2, GlobalContext);
	        jrz = new Anh(GlobalContext);
	    }
	}
}
