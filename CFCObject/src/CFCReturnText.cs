using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.CFCObject
{
    /// <summary>The text of a return element (RETURN).</summary>
    [TypeGuid("{FFF1E223-4C07-403a-8F65-EE9035C0AD4D}")]
    public class CFCReturnText : CFCText
    {
        public CFCReturnText()
        {
            Text = "RETURN";
            Modifiable = false;
        }
    }
}
