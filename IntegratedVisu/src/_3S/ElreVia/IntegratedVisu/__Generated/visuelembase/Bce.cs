/*
 * Carries the parameters and results of one call through the
 * IVisuStructTwoDimensionalArrayElementCallParam interface, with each Get_ or Set_ method reading
 * or writing one field. Through the interface, nlb to nlh are only read, nlj, nlk, nlm and nln are
 * only written, and nli, eph and nll are both read and written. __init clears all fourteen fields
 * through the constructor's arm call.
 */
namespace _3S.ElreVia.IntegratedVisu.__Generated.visuelembase {
	using _3S._3SLangStandard.Rtl;
	using VisuGenerated;
	public class Bce : _3S.ElreVia.VisuInterfaceExtensions.IVisuStructTwoDimensionalArrayElementCallParam {
		public System.Int16 nlb;
		public _3S.ElreVia.VisuInterfaceExtensions.IVisuFbAnalyzeTwoDimensionalArray nlc;
		public System.Boolean nld;
		public System.Int32 nle;
		public System.Int32 nlf;
		public System.Int32 nlg;
		public System.Int32 nlh;
		public System.Int16 nli;
		public System.Boolean nlj;
		public System.String nlk;
		public System.Single eph;
		public System.Object nll;
		public System.Boolean nlm;
		public System.Int32 nln;
		public Bce(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext h = (__GlobalContext)GlobalContext;
			arm(false,false,GlobalContext);
		}
		public virtual void __init(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext h = (__GlobalContext)GlobalContext;
			nlb = 0;
			nlc = null;
			nld = false;
			nle = 0;
			nlf = 0;
			nlg = 0;
			nlh = 0;
			nli = 0;
			nlj = false;
			nlk = "";
			eph = 0.0f;
			nll = null;
			nlm = false;
			nln = 0;
		}
		public virtual object __getDeepCopy(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext h = (__GlobalContext)GlobalContext;
			Bce ret = new Bce(GlobalContext);
			ret.__MOVE(this,GlobalContext);
			return ret;
		}
		public virtual void __MOVE(object obj,_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			Bce h = (Bce)obj;
			nlb = h.nlb;
			// nlc and nll are copied as references, so a deep copy shares the objects they hold
			// with its source.
			nlc = h.nlc;
			nld = h.nld;
			nle = h.nle;
			nlf = h.nlf;
			nlg = h.nlg;
			nlh = h.nlh;
			nli = h.nli;
			nlj = h.nlj;
			nlk = h.nlk;
			// eph is already Single, so this cast, like those in Set_m_rvalue and Get_m_rvalue,
			// leaves the value unchanged.
			eph = (System.Single)(h.eph);
			nll = h.nll;
			nlm = h.nlm;
			nln = h.nln;
		}
		public virtual bool arm(bool bug,bool baj,_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__init(GlobalContext);
			bool ret = false;
			return ret;
		}
		public System.Int16 Get_m_icalltype() {
			return nlb;
		}
		public _3S.ElreVia.VisuInterfaceExtensions.IVisuFbAnalyzeTwoDimensionalArray Get_m_pvisufbanalyzetwodimensionalarray() {
			return nlc;
		}
		public System.Boolean Get_m_xenablemonitoring() {
			return nld;
		}
		public System.Int32 Get_m_diyindexfrom() {
			return nle;
		}
		public System.Int32 Get_m_diyindexto() {
			return nlf;
		}
		public System.Int32 Get_m_diindexx() {
			return nlg;
		}
		public System.Int32 Get_m_diindexy() {
			return nlh;
		}
		public void Set_m_itype(System.Int16 m_itype) {
			nli = m_itype;
		}
		public System.Int16 Get_m_itype() {
			return nli;
		}
		/// <summary>
		/// The setters store their argument as given, with no range or null checks.
		/// </summary>
		public void Set_m_xindexoutofbounds(System.Boolean m_xindexoutofbounds) {
			nlj = m_xindexoutofbounds;
		}
		public void Set_m_svalue(System.String m_svalue) {
			nlk = m_svalue;
		}
		public void Set_m_rvalue(System.Single m_rvalue) {
			eph = (System.Single)(m_rvalue);
		}
		public System.Single Get_m_rvalue() {
			return (System.Single)(eph);
		}
		/// <summary>
		/// The object is stored without copying, so later changes to it show through
		/// Get_m_pbyvalue.
		/// </summary>
		public void Set_m_pbyvalue(System.Object m_pbyvalue) {
			nll = m_pbyvalue;
		}
		public System.Object Get_m_pbyvalue() {
			return nll;
		}
		public void Set_m_xtypemismatch(System.Boolean m_xtypemismatch) {
			nlm = m_xtypemismatch;
		}
		public void Set_m_dichecksum(System.Int32 m_dichecksum) {
			nln = m_dichecksum;
		}
	}
}
