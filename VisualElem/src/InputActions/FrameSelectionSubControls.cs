using System;
using System.Drawing;
using System.Windows.Forms;

namespace PELTELOR.ElreVia.VisualElem
{
    /// <summary>The local part of the frame selection control: the frame of this visualisation and the index it shows.</summary>
    public class FrameSelectionLocallyControl : UserControl
    {
    }

    /// <summary>The step-local part of the frame selection control: the frame and the step it takes.</summary>
    public class FrameSelectionStepLocally : UserControl
    {
    }

    /// <summary>The global part of the frame selection control: the variable that the frames read and the expression assigned to it.</summary>
    public class FrameSelectionGloballyControl : UserControl, IInputActionControl
    {
        private readonly TextBox _tbExpression = new TextBox { Dock = DockStyle.Top };

        public FrameSelectionGloballyControl()
        {
            Controls.Add(_tbExpression);
        }

        /// <summary>The visualisation whose input the action configures.</summary>
        public Guid CallingObject { get; set; }

        public void InitializeIntellisense(int nProjectHandle, Guid gdOwningObj)
        {
            CallingObject = gdOwningObj;
        }

        public void InitializeBounds(Rectangle nodeBounds, Rectangle viewBounds)
        {
        }

        public void SetPositionOffset(long lPositionOffset, Control control)
        {
            _tbExpression.SelectionStart = (int)Math.Min(lPositionOffset, _tbExpression.TextLength);
        }

        public long GetPositionOffset(Control control)
        {
            return _tbExpression.SelectionStart;
        }
    }
}
