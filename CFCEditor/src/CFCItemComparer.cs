using System.Linq;
using System.Text;
using PELTELOR.ElreVia.CFCObject;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.ProjectCompare;

namespace PELTELOR.ElreVia.CFCEditor
{
    /// <summary>
    /// Compares the items of two versions of a chart for the compare view (Common.GUID_CFC_ITEM_COMPARER):
    /// 0 when both are the same unchanged item: the same kind of item with the same texts, place,
    /// call kind and EN/ENO, and pins with the same negation and set/reset; a page with the same
    /// name and description.
    /// </summary>
    [TypeGuid("{5564174A-90B5-40A8-A282-651885BB8E31}")]
    public class CFCItemComparer : IDiffComparer
    {
        public int Compare(object x, object y)
        {
            return string.CompareOrdinal(Key(x), Key(y));
        }

        private static string Key(object item)
        {
            StringBuilder key = new StringBuilder(item?.GetType().FullName);
            if (item is ICFCText text)
                key.Append('|').Append(text.Text);
            if (item is ICFCPage page)
                key.Append('|').Append(page.Name?.Text).Append('|').Append(page.Description?.Text);
            if (item is ICFCElement element)
            {
                key.Append('|').Append(element.Bounds).Append('|').Append(element.KindOfCall).Append('|').Append(element.EnEno);
                foreach (ICFCText elementText in element.Texts.OfType<ICFCText>())
                    key.Append('|').Append(elementText.Text);
                foreach (ICFCPin pin in element.Inputs.OfType<ICFCPin>().Concat(element.Outputs.OfType<ICFCPin>()))
                    key.Append('|').Append(pin.Negated).Append(pin.HasSetReset ? pin.SetReset.ToString() : string.Empty);
            }
            return key.ToString();
        }
    }
}
