/*
 * Holds fixed values for the text editor: the character codes for line feed, carriage return and
 * space, a tab width of 4 and a color value, all set in the constructor.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtexteditor {
  public class TextEditorConstants {
    public short LineFeed;
    public short CarriageReturn;
    public short Space;
    public short TabSize;
    public long WhiteColor;
    public TextEditorConstants(global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) : base() {
      this.LineFeed = 10; // 0x0A
      this.CarriageReturn = 13; // 0x0D
      this.Space = 32; // 0x20
      this.TabSize = 4;
      this.WhiteColor = (long)16777215; // 0x0FFFFFF
    }
    /// <summary>
    /// Sets no field, so the constants come only from the constructor.
    /// </summary>
    public void __Init(global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
      global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext __typedGlobalContext = (global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)GlobalContext;
    }
  }
}
