using System;
using System.Drawing;

using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.MultiplexObject;
using PELTELOR.ElreVia.PropertyView;

namespace PELTELOR.ElreVia.VisualElem {

    /// <summary>
    /// The factory that creates a <see cref="VariableWithConversionRenderer"/> for a IVariableWithConversion object
    /// </summary>
    internal sealed class VariableWithConversionRendererFactory : IPropertyViewRendererFactory {
        /// <summary>
        /// Constructor
        /// </summary>        
        internal VariableWithConversionRendererFactory() : base() {            
            // One renderer instance serves every request, whatever guid is asked for; it keeps no
            // state of its own.
            m_ConversionColumnRenderer = new VariableWithConversionRenderer();
        }

        #region IPropertyViewRendererFactory Members

        public IPropertyViewRenderer CreatePropertyViewRenderer(Guid guid) {
            return m_ConversionColumnRenderer;
        }

        #endregion

        /// <summary>
        /// Member field for the <see cref="VariableWithConversionRenderer"/>
        /// </summary>
        private VariableWithConversionRenderer m_ConversionColumnRenderer;
    }

    /// <summary>
    /// An IPropertyViewRenderer that renders an object of type <see cref="IVariableWithConversion"/>
    /// </summary>
    public class VariableWithConversionRenderer : IPropertyViewRenderer {

        /// <summary>
        /// Constructor
        /// </summary>                
        public VariableWithConversionRenderer(): base() {
        }

        #region IPropertyViewRenderer Members
        /// <summary>
        /// Draws the variable of an IVariableWithConversion instance, or a string value, into the bounds of the cell.
        /// </summary>
        /// <param name="nodeDescription">Description of the node whose value is drawn.</param>
        /// <param name="nColumnIndex">Index of the column.</param>
        /// <param name="g">Graphics to draw on.</param>
        /// <exception cref="System.ArgumentNullException">nodeDescription == null, or g == null while a value is present</exception>

        public void DrawCell(IPropertyViewNodeDescription nodeDescription, int nColumnIndex, Graphics g) {
            if (nodeDescription == null) {
                throw new ArgumentNullException("nodeDescription");
            }

            // A null value draws nothing and does not check g, so g may be null for empty cells.
            if (nodeDescription.Value != null) {
                if (g == null) {
                    throw new ArgumentNullException("g");
                }

                IVariableWithConversion variableWithConversion = null;
                

                string value = string.Empty;

                // Anything that is neither an IVariableWithConversion nor a string is drawn as an
                // empty string.
                if (nodeDescription.Value is IVariableWithConversion) {
                    variableWithConversion = nodeDescription.Value as IVariableWithConversion;
                    if (variableWithConversion != null) {
                        value = variableWithConversion.Variable;
                    }
                }
                else if (nodeDescription.Value is string) {
                    value = nodeDescription.Value as string;                    
                }

                Rectangle bounds = nodeDescription.Bounds;

                // The text is clipped to the cell bounds; no measuring or ellipsis is done.
                g.DrawString(
                    value,
                    nodeDescription.Font,
                    new SolidBrush(nodeDescription.ForeColor),
                    bounds);
            }
        }

        public Rectangle GetEditableArea(IPropertyViewNodeDescription nodeDescription, int nColumnIndex, Graphics g) {
            return nodeDescription.Bounds;
        }

        /// <summary>
        /// The preferred width is the current cell width, so the column never asks for more room
        /// for long variable names.
        /// </summary>
        public int GetPreferredWidth(IPropertyViewNodeDescription nodeDescription, int nColumnIndex, Graphics g) {
            Rectangle fallbackBounds = nodeDescription.Bounds;
            return fallbackBounds.Width;
        }

        /// <summary>
        /// Gives the same text that DrawCell draws, and an empty string for null or other value
        /// types.
        /// </summary>
        public string GetStringRepresentation(IPropertyViewNodeDescription nodeDescription, int nColumnIndex) {
            if (nodeDescription.Value == null)
                return string.Empty;

            if (nodeDescription.Value is IVariableWithConversion) {

                IVariableWithConversion variableWithConversion = nodeDescription.Value as IVariableWithConversion;
                if (variableWithConversion != null) {
                    return variableWithConversion.Variable;
                }
            }
            else if (nodeDescription.Value is string) {
                return nodeDescription.Value.ToString();
            }

            return string.Empty;
        }
        #endregion
    }
}
