/*
 * Draws the IM property rows. The text of any property the adapter reports as not updatable is
 * greyed, and the value column of any property it reports as updated is set in italics.
 */
using PELTELOR.ElreVia.Controls.Controls;
using System.Drawing;

namespace PELTELOR.ElreVia.ProfinetIO.IM
{
    class IMDataTreeTableViewRenderer : LabelTreeTableViewRenderer
    {
        /// <summary>
        /// Shared instance without path ellipses, handed out through NormalString.
        /// </summary>
        private static ITreeTableViewRenderer s_normalString
            = new IMDataTreeTableViewRenderer(false);

        public static ITreeTableViewRenderer NormalString
        {
            get { return s_normalString; }
        }

        #region construction

        public IMDataTreeTableViewRenderer(bool bPathEllipses)
            : base(bPathEllipses)
        {
        }

        #endregion

        protected override Brush GetForeColorBrush(TreeTableViewNode node, int nColumnIndex)
        {
            ITreeTableNode nd = node.View.GetModelNode(node);
            PropertyNodeWriteable pn = nd as PropertyNodeWriteable;

            // CanUpdate also drives PropertyNodeWriteable.IsEditable, so grey text marks the rows
            // whose value cannot be edited.
            if (pn != null && !pn.IMData.CanUpdate(pn.PropertyType))
            {
                return new SolidBrush(SystemColors.GrayText);
            }
            return base.GetForeColorBrush(node, nColumnIndex);
        }

        protected override System.Drawing.FontStyle GetFontStyle(TreeTableViewNode node, int nColumnIndex)
        {
            ITreeTableNode nd = node.View.GetModelNode(node);
            PropertyNodeWriteable pn = nd as PropertyNodeWriteable;
            // Only column 1, the value column, is marked; the base style is kept and Italic is
            // added to it.
            if (nColumnIndex == 1 && pn != null && pn.IMData.IsUpdated(pn.PropertyType))
            {
                FontStyle fontStyle = base.GetFontStyle(node, nColumnIndex);
                fontStyle |= FontStyle.Italic;
                return fontStyle;
            }
            return base.GetFontStyle(node, nColumnIndex);
        }
    }
}
