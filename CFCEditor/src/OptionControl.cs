using System;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using System.Text;

using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.Controls;
using PELTELOR.ElreVia.Controls.Controls;
using PELTELOR.ElreVia.Utilities;
using PELTELOR.ElreVia.Core.LanguageModel;

namespace PELTELOR.ElreVia.CFCEditor
{
	/// <summary>
	/// User control for CFC Editor options
	/// </summary>
	public class OptionControl : UserControl
	{
		#region consts, members, properties 

		private IContainer components;
		private CheckBox _enableAutoConnectCheckBox;
		private TabControl _tabControl;
		private TabPage tabPageGeneral;
		private TabPage tabPagePrint;
		private GroupBox groupBox1;
		private IconComboBox _fitMethodIconComboBox;
		private Label _fitMethodLabel;
		private Label _lbScale;
		private CustomNumericUpDown _numericScale;
		private CheckBox _preparedValueCheckBox;
		private bool _bAutoConnectTouched;
		private bool _bDisplayGridTouched;
		private bool _bPrepareValuesTouched;
		private bool _bShowBoxIconTouched;
		private LDictionary<TypeClass, Color> _types;
		private FontDialog _fontDialog;
		private TabPage tabPageView;
		private Button _fontButton;
		private Label _fontLabel;
		private Button _btnEditLineColors;
		private CheckBox _displayGridPointsCheckBox;
		private CheckBox _showBoxIconCheckBox;

		#endregion

		#region Constructor / Destructor

		/// <summary>
		/// Constructor
		/// </summary>
		public OptionControl()
        {
            InitializeComponent();
        }

		#endregion

		#region Overrides

		/// <summary>
		/// Called when [load].
		/// </summary>
		/// <param name="e">The e.</param>
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad (e);
			// Subscribed here rather than in InitializeComponent, and before the Checked values
			// are loaded. Loading still fires the CheckedChanged handlers, so the touched flags
			// are cleared at the end of this method.
			_displayGridPointsCheckBox.CheckedChanged += _displayGridPointsCheckBox_CheckedChanged;
			// Only a stored value of 2 means auto connect is off. Any other value, including 0,
			// shows the box checked.
			switch (OptionsHelper.AutoConnect)
			{
				case 2:
					_enableAutoConnectCheckBox.Checked = false;
					break;
				default:
					_enableAutoConnectCheckBox.Checked = true;
					break;
			}
			_displayGridPointsCheckBox.Checked = OptionsHelper.DisplayGrid;
			_showBoxIconCheckBox.Checked = OptionsHelper.ShowBoxIcon;
			_preparedValueCheckBox.Checked = OptionsHelper.PrepareValuesOnline;
			_fitMethodIconComboBox.Items.Add(new IconComboBoxItem(SystemInstances.Engine.ResourceManager.GetString(typeof(Strings), "PrintPoster"), SystemInstances.Engine.ResourceManager.GetIcon(this.GetType(), "PELTELOR.ElreVia.CFCEditor.Resources.PrintPoster.ico"), null));
			_fitMethodIconComboBox.Items.Add(new IconComboBoxItem(SystemInstances.Engine.ResourceManager.GetString(typeof(Strings), "PrintPage"), SystemInstances.Engine.ResourceManager.GetIcon(this.GetType(), "PELTELOR.ElreVia.CFCEditor.Resources.PrintPage.ico"), null));
			// The index must match the order of the Items.Add calls above: 0 is poster, 1 is page.
			// A stored value outside -1..1 makes the setter throw.
			_fitMethodIconComboBox.SelectedIndex = OptionsHelper.PrintFitMethod;
			decimal newScale;
			// PrintScale is stored as a factor and shown as a percentage. For example, 0.75
			// becomes 75. The result must lie within the Minimum 20 and Maximum 200 set in
			// InitializeComponent, or the setter throws. If the text cannot be parsed, 100 is
			// used.
			_numericScale.Value = (decimal.TryParse(OptionsHelper.PrintScale.ToString(), out newScale)) ? (int)Math.Round(newScale * 100) : 100;
			// Key presses in the scale field are swallowed, so no value can be typed in.
			_numericScale.KeyDown += OnNumericScaleKeyDown;

			// Set font and font size
			_fontButton.Font = CombineFont(OptionsHelper.Font, OptionsHelper.FontSize, FontStyle.Regular);

			// Clears the flags set by the loading above, so that only real user changes count.
			_bAutoConnectTouched = false;
			_bDisplayGridTouched = false;
			_bPrepareValuesTouched = false;
			_bShowBoxIconTouched = false;
		}

		/// <summary>
		/// Destroy Handle
		/// </summary>
		protected override void DestroyHandle()
		{
			// Removes the handlers that OnLoad attached.
			_numericScale.KeyDown -= OnNumericScaleKeyDown;
			_displayGridPointsCheckBox.CheckedChanged -= _displayGridPointsCheckBox_CheckedChanged;
			base.DestroyHandle();
		}

		private void OnNumericScaleKeyDown(object sender, KeyEventArgs e)
		{
			// SuppressKeyPress also sets Handled, so the key does not reach the edit text.
			e.SuppressKeyPress = true;
		}

		#endregion

		#region Callbacks

		#region Save

		/// <summary>
		/// Saves this editor.
		/// </summary>
		internal void Save()
		{
			// Only options the user toggled are written back. An untouched option keeps its stored
			// value, even one this page cannot show, such as an AutoConnect value other than 1 or
			// 2.
			if (_bAutoConnectTouched)
			{
				OptionsHelper.AutoConnect = (_enableAutoConnectCheckBox.Checked) ? 1 : 2;
			}
			if (_bDisplayGridTouched)
			{
				OptionsHelper.DisplayGrid = _displayGridPointsCheckBox.Checked;
			}
			if (_bPrepareValuesTouched)
			{
				OptionsHelper.PrepareValuesOnline = _preparedValueCheckBox.Checked;
			}
			if (_bShowBoxIconTouched)
			{
				OptionsHelper.ShowBoxIcon = _showBoxIconCheckBox.Checked;
			}
			// Writes nothing unless the colour dialog was confirmed. In that case the colours were
			// already stored once by the click handler.
			SaveColors();
			// Fit method and scale are written on every save, whether or not they changed.
			OptionsHelper.PrintFitMethod = _fitMethodIconComboBox.SelectedIndex;
			float newScale;
			// This turns the percentage back into a factor, for example 75 / 100 gives 0.75. The
			// text is formatted and parsed with the current culture both times.
			if (float.TryParse((_numericScale.Value / 100).ToString(), out newScale))
			{
				OptionsHelper.PrintScale = newScale;
			}
		}

		/// <summary>
		/// Saves the colors.
		/// </summary>
		private void SaveColors()
		{
			// _types stays null until the colour dialog returns OK.
			if (_types != null)
			{
				OptionsHelper.LineColors = _types;
			}
		}

		#endregion

		#region touched callbacks
		/// <summary>
		/// Handles the CheckedChanged event of the _enableAutoConnectCheckBox control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void _enableAutoConnectCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			_bAutoConnectTouched = true;
		}

		/// <summary>
		/// Handles the CheckedChanged event of the _displayGridPointsCheckBox control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void _displayGridPointsCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			_bDisplayGridTouched = true;
		}

		/// <summary>
		/// Handles the CheckedChanged event of the _preparedValueCheckBox control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void _preparedValueCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			_bPrepareValuesTouched = true;
		}

		#endregion

		#region font callbacks

		/// <summary>
		/// Combines the font.
		/// </summary>
		/// <param name="stFontName">Name of the ST font.</param>
		/// <param name="fFontSize">Size of the f font.</param>
		/// <param name="fontStyle">The font style.</param>
		/// <returns>Font.</returns>
		private Font CombineFont(string stFontName, float fFontSize, FontStyle fontStyle)
		{
			return new Font(stFontName, fFontSize, fontStyle);
		}

		/// <summary>
		/// Splits the font.
		/// </summary>
		/// <param name="font">The font.</param>
		/// <param name="stFontName">Name of the ST font.</param>
		/// <param name="fFontSize">Size of the f font.</param>
		/// <param name="fontStyle">The font style.</param>
		private void SplitFont(Font font, out string stFontName, out float fFontSize, out FontStyle fontStyle)
		{
			stFontName = font.Name;
			fFontSize = font.Size;
			fontStyle = font.Style;
		}

		/// <summary>
		/// Opens the UseResource dialog for fonts
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void _fontButton_Click(object sender, EventArgs e)
		{
			// The dialog starts from the stored font, not from the font shown on the button.
			string stFontName = OptionsHelper.Font;
			float fFontSize = OptionsHelper.FontSize;
			FontStyle fontStyle = FontStyle.Regular;
			_fontDialog.Font = CombineFont(stFontName, fFontSize, fontStyle);
			if (_fontDialog.ShowDialog(this) == DialogResult.OK)
			{
				// Put valid data to register
				SplitFont(_fontDialog.Font, out stFontName, out fFontSize, out fontStyle);
				// The editor always builds its font with FontStyle.Regular. A family without a
				// regular style would make CombineFont throw, so such a family is rejected and
				// nothing is stored.
				if (!_fontDialog.Font.FontFamily.IsStyleAvailable(FontStyle.Regular))
				{
					string stMsg = String.Format(Strings.WrongFont, stFontName);
					SystemInstances.Engine.MessageService.Error(stMsg);
					return;
				}
				// The font is stored at once, independent of Save.
				OptionsHelper.Font = stFontName;
				OptionsHelper.FontSize = fFontSize;
				_fontButton.Font = CombineFont(stFontName, fFontSize, FontStyle.Regular);
			}
		}
		#endregion
		
		#region show box icon callbacks
		/// <summary>
		/// Handles the CheckedChanged event of the _showBoxIconCheckBox control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void _showBoxIconCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			_bShowBoxIconTouched = true;
		}
		#endregion

		#region colors

		/// <summary>
		/// Handles the Click event of the _btnEditLineColors control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void _btnEditLineColors_Click(object sender, EventArgs e)
		{
			EditLineColorsDialog dlg = new EditLineColorsDialog();
			dlg.Initialize(OptionsHelper.LineColors);	// Use current colors from option registry! not this control's dictionary!
			if (dlg.ShowDialog(SystemInstances.FrameForm) == DialogResult.OK)
			{
				// The colours are stored immediately on OK; Save stores the same dictionary again.
				_types = dlg.GetDefinedColors();
				SaveColors();
			}
		}

		#endregion

		#endregion

		#region components

		
		/// <summary>
		/// Releases the unmanaged resources used by the <see cref="T:System.Windows.Forms.UserControl"/> and optionally releases the managed resources.
		/// </summary>
		/// <param name="disposing">true to release both managed and unmanaged resources; false to release only unmanaged resources.</param>
		protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
	            // InitializeComponent never assigns components, so it can be null here.
	            components?.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Windows.Forms.Label label1;
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OptionControl));
			this._enableAutoConnectCheckBox = new System.Windows.Forms.CheckBox();
			this._tabControl = new System.Windows.Forms.TabControl();
			this.tabPageGeneral = new System.Windows.Forms.TabPage();
			this._preparedValueCheckBox = new System.Windows.Forms.CheckBox();
			this.tabPageView = new System.Windows.Forms.TabPage();
			this._showBoxIconCheckBox = new System.Windows.Forms.CheckBox();
			this._fontButton = new System.Windows.Forms.Button();
			this._fontLabel = new System.Windows.Forms.Label();
			this._btnEditLineColors = new System.Windows.Forms.Button();
			this._displayGridPointsCheckBox = new System.Windows.Forms.CheckBox();
			this.tabPagePrint = new System.Windows.Forms.TabPage();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this._numericScale = new PELTELOR.ElreVia.CFCEditor.CustomNumericUpDown();
			this._lbScale = new System.Windows.Forms.Label();
			this._fitMethodIconComboBox = new PELTELOR.ElreVia.Controls.Controls.IconComboBox();
			this._fitMethodLabel = new System.Windows.Forms.Label();
			this._fontDialog = new System.Windows.Forms.FontDialog();
			label1 = new System.Windows.Forms.Label();
			this._tabControl.SuspendLayout();
			this.tabPageGeneral.SuspendLayout();
			this.tabPageView.SuspendLayout();
			this.tabPagePrint.SuspendLayout();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._numericScale)).BeginInit();
			this.SuspendLayout();
			// 
			// label1
			// 
			resources.ApplyResources(label1, "label1");
			label1.Name = "label1";
			// 
			// _enableAutoConnectCheckBox
			// 
			resources.ApplyResources(this._enableAutoConnectCheckBox, "_enableAutoConnectCheckBox");
			this._enableAutoConnectCheckBox.Name = "_enableAutoConnectCheckBox";
			this._enableAutoConnectCheckBox.UseVisualStyleBackColor = true;
			this._enableAutoConnectCheckBox.CheckedChanged += new System.EventHandler(this._enableAutoConnectCheckBox_CheckedChanged);
			// 
			// _tabControl
			// 
			this._tabControl.Controls.Add(this.tabPageGeneral);
			this._tabControl.Controls.Add(this.tabPageView);
			this._tabControl.Controls.Add(this.tabPagePrint);
			resources.ApplyResources(this._tabControl, "_tabControl");
			this._tabControl.Name = "_tabControl";
			this._tabControl.SelectedIndex = 0;
			// 
			// tabPageGeneral
			// 
			this.tabPageGeneral.Controls.Add(this._preparedValueCheckBox);
			this.tabPageGeneral.Controls.Add(label1);
			this.tabPageGeneral.Controls.Add(this._enableAutoConnectCheckBox);
			resources.ApplyResources(this.tabPageGeneral, "tabPageGeneral");
			this.tabPageGeneral.Name = "tabPageGeneral";
			this.tabPageGeneral.UseVisualStyleBackColor = true;
			// 
			// _preparedValueCheckBox
			// 
			resources.ApplyResources(this._preparedValueCheckBox, "_preparedValueCheckBox");
			this._preparedValueCheckBox.Name = "_preparedValueCheckBox";
			this._preparedValueCheckBox.UseVisualStyleBackColor = true;
			this._preparedValueCheckBox.CheckedChanged += new System.EventHandler(this._preparedValueCheckBox_CheckedChanged);
			// 
			// tabPageView
			// 
			this.tabPageView.Controls.Add(this._showBoxIconCheckBox);
			this.tabPageView.Controls.Add(this._fontButton);
			this.tabPageView.Controls.Add(this._fontLabel);
			this.tabPageView.Controls.Add(this._btnEditLineColors);
			this.tabPageView.Controls.Add(this._displayGridPointsCheckBox);
			resources.ApplyResources(this.tabPageView, "tabPageView");
			this.tabPageView.Name = "tabPageView";
			this.tabPageView.UseVisualStyleBackColor = true;
			// 
			// _showBoxIconCheckBox
			// 
			resources.ApplyResources(this._showBoxIconCheckBox, "_showBoxIconCheckBox");
			this._showBoxIconCheckBox.Name = "_showBoxIconCheckBox";
			this._showBoxIconCheckBox.UseVisualStyleBackColor = true;
			this._showBoxIconCheckBox.CheckedChanged += new System.EventHandler(this._showBoxIconCheckBox_CheckedChanged);
			// 
			// _fontButton
			// 
			this._fontButton.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this._fontButton, "_fontButton");
			this._fontButton.ForeColor = System.Drawing.Color.Black;
			this._fontButton.Name = "_fontButton";
			this._fontButton.UseVisualStyleBackColor = false;
			this._fontButton.Click += new System.EventHandler(this._fontButton_Click);
			// 
			// _fontLabel
			// 
			resources.ApplyResources(this._fontLabel, "_fontLabel");
			this._fontLabel.Name = "_fontLabel";
			// 
			// _btnEditLineColors
			// 
			resources.ApplyResources(this._btnEditLineColors, "_btnEditLineColors");
			this._btnEditLineColors.Name = "_btnEditLineColors";
			this._btnEditLineColors.UseVisualStyleBackColor = true;
			this._btnEditLineColors.Click += new System.EventHandler(this._btnEditLineColors_Click);
			// 
			// _displayGridPointsCheckBox
			// 
			resources.ApplyResources(this._displayGridPointsCheckBox, "_displayGridPointsCheckBox");
			this._displayGridPointsCheckBox.Name = "_displayGridPointsCheckBox";
			this._displayGridPointsCheckBox.UseVisualStyleBackColor = true;
			// 
			// tabPagePrint
			// 
			this.tabPagePrint.Controls.Add(this.groupBox1);
			resources.ApplyResources(this.tabPagePrint, "tabPagePrint");
			this.tabPagePrint.Name = "tabPagePrint";
			this.tabPagePrint.UseVisualStyleBackColor = true;
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this._numericScale);
			this.groupBox1.Controls.Add(this._lbScale);
			this.groupBox1.Controls.Add(this._fitMethodIconComboBox);
			this.groupBox1.Controls.Add(this._fitMethodLabel);
			resources.ApplyResources(this.groupBox1, "groupBox1");
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.TabStop = false;
			// 
			// _numericScale
			// 
			this._numericScale.AdditionalUnit = "%";
			this._numericScale.Increment = new decimal(new int[] {
            5,
            0,
            0,
            0});
			resources.ApplyResources(this._numericScale, "_numericScale");
			this._numericScale.Maximum = new decimal(new int[] {
            200,
            0,
            0,
            0});
			this._numericScale.Minimum = new decimal(new int[] {
            20,
            0,
            0,
            0});
			this._numericScale.Name = "_numericScale";
			this._numericScale.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
			// 
			// _lbScale
			// 
			resources.ApplyResources(this._lbScale, "_lbScale");
			this._lbScale.Name = "_lbScale";
			// 
			// _fitMethodIconComboBox
			// 
			this._fitMethodIconComboBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this._fitMethodIconComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this._fitMethodIconComboBox.FormattingEnabled = true;
			resources.ApplyResources(this._fitMethodIconComboBox, "_fitMethodIconComboBox");
			this._fitMethodIconComboBox.Name = "_fitMethodIconComboBox";
			// 
			// _fitMethodLabel
			// 
			resources.ApplyResources(this._fitMethodLabel, "_fitMethodLabel");
			this._fitMethodLabel.Name = "_fitMethodLabel";
			// 
			// _fontDialog
			// 
			this._fontDialog.ShowColor = true;
			this._fontDialog.ShowEffects = false;
			// 
			// OptionControl
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this._tabControl);
			this.Name = "OptionControl";
			this._tabControl.ResumeLayout(false);
			this.tabPageGeneral.ResumeLayout(false);
			this.tabPageGeneral.PerformLayout();
			this.tabPageView.ResumeLayout(false);
			this.tabPageView.PerformLayout();
			this.tabPagePrint.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this._numericScale)).EndInit();
			this.ResumeLayout(false);

        }

		#endregion
    }

	/// <summary>
	/// Class LineColorStorage.
	/// </summary>
	[TypeGuid("{07960969-99B7-4A18-9181-447147E32363}"), StorageVersion("3.5.3.40")]
	internal class LineColorStorage : PELTELOR.ElreVia.Core.Objects.GenericObject2
	{

		/// <summary>
		/// The _type.
		/// </summary>
		[StorageVersion("3.5.3.40")]
		[DefaultDuplication(PELTELOR.ElreVia.Core.Objects.DuplicationMethod.Reference)]
		[DefaultSerialization("Type")]
		TypeClass _type;
		/// <summary>
		/// The _color.
		/// </summary>
		[StorageVersion("3.5.3.40")]
		[DefaultDuplication(PELTELOR.ElreVia.Core.Objects.DuplicationMethod.Reference)]
		[DefaultSerialization("Color")]
		string _color;

		/// <summary>
		/// Initializes a new instance of the <see cref="LineColorStorage"/> class.
		/// </summary>
		public LineColorStorage()
		{
		}
		/// <summary>
		/// Initializes a new instance of the <see cref="LineColorStorage"/> class.
		/// </summary>
		/// <param name="type">The type.</param>
		/// <param name="color">The color.</param>
		public LineColorStorage(TypeClass type, Color color)
		{
			_type = type;
			// The colour is kept as an invariant string, so the stored value does not depend on
			// the user's culture.
			_color = TypeDescriptor.GetConverter(typeof(Color)).ConvertToInvariantString(color);
		}
		/// <summary>
		/// Gets or sets the type.
		/// </summary>
		/// <value>The type.</value>
		public TypeClass Type
		{
			get
			{
				return _type;
			}
			set
			{
				_type = value;
			}
		}
		/// <summary>
		/// Gets or sets the color.
		/// </summary>
		/// <value>The color.</value>
		public Color Color
		{
			get
			{
				// This parses the invariant string written by the constructor or the setter.
				return (Color)TypeDescriptor.GetConverter(typeof(Color)).ConvertFromInvariantString(_color);
			}
			set
			{
				_color = TypeDescriptor.GetConverter(typeof(Color)).ConvertToInvariantString(value);
			}
		}
	}
}
