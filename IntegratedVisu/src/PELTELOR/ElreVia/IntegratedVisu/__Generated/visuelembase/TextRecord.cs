namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
    using PELTELOR.ElreVia.ConvertedIECCode;

    /// <summary>
    /// The record that a meter's formatted table text is drawn with (MeterElement7.DrawFormattedTable).
    /// Its callers read none of its members but take
    /// their own copy of it, as every record parameter is taken.
    /// </summary>
    public class TextRecord
    {
        public TextRecord(IGlobalContext GlobalContext)
        {
        }

        public virtual object __getDeepCopy(IGlobalContext GlobalContext)
        {
            return new TextRecord(GlobalContext);
        }
    }
}
