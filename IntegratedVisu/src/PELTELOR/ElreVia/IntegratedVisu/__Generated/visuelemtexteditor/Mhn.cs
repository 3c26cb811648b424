/*
 * Holds six fixed numeric values that the constructor sets. __Init only casts the context and
 * changes none of them, so the values stay as constructed unless a caller writes the public
 * fields.
 */
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems;
using PELTELOR.ElreVia.IntegratedVisu;
using PELTELOR.ElreVia.IntegratedVisu.__Generated;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.VisuGenerated;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtexteditor
{
  public class Mhn
  {
    public short pbw;
    public short pbx;
    public short pby;
    public short pbz;
    public long pca;
    public short pcb;
    /// <summary>
    /// The constructor is the only place in this class that assigns these fields, and it ignores
    /// its context argument.
    /// </summary>
    public Mhn(IGlobalContext GlobalContext)
    {
      this.pbw = (short)(10);
      this.pbx = (short)(13);
      this.pby = (short)(32);
      this.pbz = (short)(4);
      this.pca = (long)(16777215);
      this.pcb = (short)(4);
    } // End Procedure

    public void __Init(IGlobalContext GlobalContext)
    {
      __GlobalContext context = (__GlobalContext)(GlobalContext);
    } // End Procedure [__Init]

  } // End Class
} // End Namespace
