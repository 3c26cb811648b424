/*
 * Holds eight short values that only the constructor sets, to 100, 20, 20, 40, -1, -2, 0 and -1;
 * no other code in the class writes them.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase {
  public class Gbg {
    public short gbh;
    public short gbi;
    public short gbf;
    public short gbj;
    public short gbk;
    public short gbl;
    public short gbm;
    public short gbn;
    public Gbg(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
      this.gbh = (System.Int16)( 100 );
      this.gbi = (System.Int16)( 20 );
      this.gbf = (System.Int16)( 20 );
      this.gbj = (System.Int16)( 40 );
      this.gbk = (System.Int16)( -1 );
      this.gbl = (System.Int16)( -2 );
      this.gbm = (System.Int16)( 0 );
      this.gbn = (System.Int16)( -1 );
    }
    /// <summary>
    /// Leaves every field unchanged; the cast throws if GlobalContext is a non-null object of
    /// another type.
    /// </summary>
    public void __Init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
      __GlobalContext _ctx_ = (__GlobalContext)GlobalContext;
    }
  }
}
