/*
 * Modal dialog for choosing either explicit canvas dimensions or implicit ones, plus an optional
 * X/Y offset, checked against a bounding rectangle supplied by the caller. The caller runs
 * Initialize before showing it; that fills the text boxes and stores the rectangle. OnLoad and the
 * checked-state handlers keep the width/height controls enabled only in explicit mode, and the
 * offset controls only while the move box is checked. On OK the click handler parses and
 * range-checks the input; on any failure it shows an error and keeps the form open. The caller
 * then reads the results through the internal properties.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using PELTELOR.ElreVia.Core.OnlineHelp;
using PELTELOR.ElreVia.Core;

namespace PELTELOR.ElreVia.CFCEditor
{
    [AssociatedOnlineHelpTopic("core.CFCEditor.CFC.chm::/Edit_Working_Sheet.htm")]
    public partial class EditWorkingSheetDialog : Form
    {
        public EditWorkingSheetDialog()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Call this before the dialog is shown: _okButton_Click checks the input against the
        /// rectangle stored here. The offset boxes always start at "0", so checking the move box
        /// without typing anything gives a zero offset.
        /// </summary>
        internal void Initialize(bool bExplicitDimensions, int nWidth, int nHeight, Rectangle boundingRectangle)
        {
            _nInitialWidth = nWidth;
            _nInitialHeight = nHeight;

            _explicitDimensionsRadioButton.Checked = bExplicitDimensions;
            _implicitDimensionsRadioButton.Checked = !bExplicitDimensions;
            _widthTextBox.Text = nWidth.ToString();
            _heightTextBox.Text = nHeight.ToString();
            _xOffsetTextBox.Text = "0";
            _yOffsetTextBox.Text = "0";

            _boundingRectangle = boundingRectangle;
        }

        internal bool ExplicitDimensions
        {
            get { return _explicitDimensionsRadioButton.Checked; }
        }

        /// <summary>
        /// int.Parse throws on text that is not a number. _okButton_Click validates this box only
        /// when explicit dimensions are chosen.
        /// </summary>
        internal int CanvasWidth
        {
            get { return int.Parse(_widthTextBox.Text); }
        }

        internal int CanvasHeight
        {
            get { return int.Parse(_heightTextBox.Text); }
        }

        /// <summary>
        /// Returns 0 whenever the move box is unchecked, whatever the offset text box holds.
        /// </summary>
        internal int XOffset
        {
            get { return _moveCheckBox.Checked ? int.Parse(_xOffsetTextBox.Text) : 0; }
        }

        internal int YOffset
        {
            get { return _moveCheckBox.Checked ? int.Parse(_yOffsetTextBox.Text) : 0; }
        }

        /// <summary>
        /// CheckedChanged fires only when a state actually changes, so the enabled states are also
        /// applied once here to match what Initialize set.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            UpdateControlStates();
        }

        private void UpdateControlStates()
        {
            _widthLabel1.Enabled = _explicitDimensionsRadioButton.Checked;
            _widthLabel2.Enabled = _explicitDimensionsRadioButton.Checked;
            _widthTextBox.Enabled = _explicitDimensionsRadioButton.Checked;

            _heightLabel1.Enabled = _explicitDimensionsRadioButton.Checked;
            _heightLabel2.Enabled = _explicitDimensionsRadioButton.Checked;
            _heightTextBox.Enabled = _explicitDimensionsRadioButton.Checked;

            _xOffsetLabel1.Enabled = _moveCheckBox.Checked;
            _xOffsetLabel2.Enabled = _moveCheckBox.Checked;
            _xOffsetTextBox.Enabled = _moveCheckBox.Checked;

            _yOffsetLabel1.Enabled = _moveCheckBox.Checked;
            _yOffsetLabel2.Enabled = _moveCheckBox.Checked;
            _yOffsetTextBox.Enabled = _moveCheckBox.Checked;
        }

        private void _explicitDimensionsRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            UpdateControlStates();
        }

        private void _implicitDimensionsRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            UpdateControlStates();
        }

        private void _moveCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            UpdateControlStates();
        }

        /// <summary>
        /// Setting DialogResult to None cancels the close that the OK button's own DialogResult
        /// would cause, so the dialog stays open with focus on the bad field.
        /// </summary>
        private void _okButton_Click(object sender, EventArgs e)
        {
            int nValue;
            Rectangle size = new Rectangle();
            // Rectangle is a struct, so the Offset calls below move this copy and leave
            // _boundingRectangle unchanged.
            Rectangle scrollableRectangle = _boundingRectangle;
            if (_explicitDimensionsRadioButton.Checked)
            {
                if (!int.TryParse(_widthTextBox.Text, out nValue))
                {
                    SystemInstances.Engine.MessageService.Error(Strings.InvalidWidth);
                    _widthTextBox.Focus();
                    DialogResult = DialogResult.None;
                    return;
                }
                size.Width = nValue;

                if (!int.TryParse(_heightTextBox.Text, out nValue))
                {
                    SystemInstances.Engine.MessageService.Error(Strings.InvalidHeight);
                    _heightTextBox.Focus();
                    DialogResult = DialogResult.None;
                    return;
                }
                size.Height = nValue;
            }
            else
            {
                // In implicit mode the check uses a 65536 x 65536 canvas, the largest size the
                // range check below accepts.
                size.Width = 65536;
                size.Height = 65536;
            }

            if (_moveCheckBox.Checked)
            {
                if (!int.TryParse(_xOffsetTextBox.Text, out nValue))
                {
                    SystemInstances.Engine.MessageService.Error(Strings.InvalidXOffset);
                    _xOffsetTextBox.Focus();
                    DialogResult = DialogResult.None;
                    return;
                }
                scrollableRectangle.Offset(nValue, 0);

                if (!int.TryParse(_yOffsetTextBox.Text, out nValue))
                {
                    SystemInstances.Engine.MessageService.Error(Strings.InvalidYOffset);
                    _yOffsetTextBox.Focus();
                    DialogResult = DialogResult.None;
                    return;
                }
                scrollableRectangle.Offset(0, nValue);
            }

            // Each dimension must lie between 1 and 65536.
            if (size.Width <= 0 || size.Height <= 0 || size.Width > 65536 || size.Height > 65536)
            {
                SystemInstances.Engine.MessageService.Error(Strings.SomeSettingsOutOfRange);
                DialogResult = DialogResult.None;
                return;
            }
            // If either coordinate of the shifted rectangle equals int.MaxValue, the position
            // checks are skipped.
            if ((scrollableRectangle.X < int.MaxValue) && (scrollableRectangle.Y < int.MaxValue))
            {
                // Example: bounding (10,20,100,50) shifted by X -5 gives (5,20,100,50). On a
                // 200x100 canvas its right edge 105 and bottom edge 70 fit, so it passes. An X
                // shift of -15 gives X = -5, which fails.
                if (scrollableRectangle.X < 0 || scrollableRectangle.Y < 0 || !size.Contains(scrollableRectangle))
                {
                    SystemInstances.Engine.MessageService.Error(Strings.SomeSettingsOutOfRange);
                    DialogResult = DialogResult.None;
                    return;
                }
            }
        }

        #region Fields

        private int _nInitialWidth;
        private int _nInitialHeight;
        private Rectangle _boundingRectangle;

        #endregion
    }
}
