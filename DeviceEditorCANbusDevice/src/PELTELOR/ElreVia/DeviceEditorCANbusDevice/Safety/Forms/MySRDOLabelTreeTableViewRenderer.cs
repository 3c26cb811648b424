/*
 * Draws labels in the SRDO selection tree: SRDO rows in bold, while mapping rows and colors are
 * left to the base renderer.
 */
using PELTELOR.ElreVia.Controls.Controls;
using System.Drawing;
 
namespace PELTELOR.ElreVia.DeviceEditorCANbusDevice.Safety.Forms
{
    internal class MySRDOLabelTreeTableViewRenderer : LabelTreeTableViewRenderer
    {
        /// <summary>
        /// One shared instance without path ellipses, handed to every column through NormalString.
        /// </summary>
        private static ITreeTableViewRenderer s_normalString = new MySRDOLabelTreeTableViewRenderer(false);

        public MySRDOLabelTreeTableViewRenderer(bool bPathEllipses)
            : base(bPathEllipses)
        { }


        public static ITreeTableViewRenderer NormalString
        { get { return s_normalString; } }

        /// <summary>
        /// The check goes through the view's model node, so only rows backed by AddSRDONode are
        /// drawn bold.
        /// </summary>
        protected override FontStyle GetFontStyle(TreeTableViewNode node, int nColumnIndex)
        {
            if (node.View.GetModelNode(node) is AddSRDONode)
            {
                return FontStyle.Bold;
            }
            return base.GetFontStyle(node, nColumnIndex);
        }

        protected override Brush GetForeColorBrush(TreeTableViewNode node, int nColumnIndex)
        {
            node.View.GetModelNode(node);
           
            return base.GetForeColorBrush(node,nColumnIndex);
        }
    }
}
