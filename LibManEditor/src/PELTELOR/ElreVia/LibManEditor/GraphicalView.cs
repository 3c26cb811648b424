/*
 * Shows a preview of a signature inside a panel. It either hands painting to an
 * IGraphicalPreviewProvider taken from the object or draws a block itself. Initialize stores the
 * signature and identifiers and looks up the provider; OnHandleCreated then sizes the panel once,
 * and OnPanelPaint repaints it on every Paint event. In the drawn block, Input and InOut variables
 * become rows with pins on the left, Output variables become rows with pins on the right, and the
 * signature name sits centered in bold on top. OnHandleCreated and OnPanelPaint repeat nearly the
 * same measurements, so a layout change has to be made in both.
 */
namespace PELTELOR.ElreVia.LibManEditor
{
	using System;
	using System.Linq;
	using System.Drawing;
	using System.Drawing.Imaging;
	using System.Windows.Forms;
	using System.Diagnostics;
	using System.Collections;
	using System.ComponentModel;
	using System.Collections.Generic;

	using PELTELOR.ElreVia;
	using PELTELOR.ElreVia.Core;
	using PELTELOR.ElreVia.Utilities;
	using PELTELOR.ElreVia.POUImage;
	using PELTELOR.ElreVia.Core.Objects;
	using PELTELOR.ElreVia.Core.Engineering;
	using PELTELOR.ElreVia.Core.LanguageModel;

	/// <summary>
	/// Summary description for GraphicalView.
	/// </summary>
	public class GraphicalView : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// State stored by Initialize and read later by OnHandleCreated and OnPanelPaint; the
		/// handle and GUIDs locate the object again when painting its image.
		/// </summary>
		private ISignature _signature;
		private int _nProjectHandle;
		private Guid _objectGuid;
		private Guid _appGuid;

		/// <summary>
		/// When not null, sizing and painting are delegated wholly to this provider and the
		/// signature is not drawn.
		/// </summary>
		private IGraphicalPreviewProvider _provider;
		private Panel _panel;
		private System.ComponentModel.Container components;

		/// <summary>
		/// Shared text formats, built once in the static constructor; they differ only in
		/// horizontal alignment.
		/// </summary>
		private static readonly StringFormat SF_LEFT;
		private static readonly StringFormat SF_CENTER;
		private static readonly StringFormat SF_RIGHT;

		/// <summary>
		/// Standard block fill; the safety fill replaces it when GetFillColor finds a safety pin,
		/// and the safety line colors the middle stroke of such pins.
		/// </summary>
		private static readonly Color COLOR_STANDARDFILL = Color.FromArgb(226, 234, 247);
		private static readonly Color COLOR_SAFETYFILL = Color.FromArgb(255, 255, 185);
		private static readonly Color COLOR_SAFETYLINE = Color.FromArgb(250, 250, 5);
		/// <summary>
		/// Key for the object property whose rendered image is drawn in the middle of the block.
		/// </summary>
		private static readonly Guid GUID_POUIMAGEPROPERTY = new Guid("{BB741845-1EC5-4be9-BB0D-2CF7058AF574}");

		public GraphicalView()
		{
			// This call is required by the Windows Form Designer.
			InitializeComponent();
		}

		/// <summary>
		/// Every format disables wrapping, clipping and hotkey prefixes, so a long name stays on
		/// one line past its anchor and an '&amp;' in a name is drawn literally instead of as a
		/// mnemonic underline.
		/// </summary>
		static GraphicalView()
		{
			SF_LEFT = new StringFormat(StringFormat.GenericDefault);
			SF_LEFT.Alignment = StringAlignment.Near;
			SF_LEFT.FormatFlags = StringFormatFlags.NoWrap | StringFormatFlags.NoClip;
			SF_LEFT.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.None;
			SF_LEFT.LineAlignment = StringAlignment.Near;
			SF_LEFT.Trimming = StringTrimming.None;

			SF_CENTER = new StringFormat(StringFormat.GenericDefault);
			SF_CENTER.Alignment = StringAlignment.Center;
			SF_CENTER.FormatFlags =  StringFormatFlags.NoWrap | StringFormatFlags.NoClip;
			SF_CENTER.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.None;
			SF_CENTER.LineAlignment = StringAlignment.Near;
			SF_CENTER.Trimming = StringTrimming.None;

			SF_RIGHT = new StringFormat(StringFormat.GenericDefault);
			SF_RIGHT.Alignment = StringAlignment.Far;
			SF_RIGHT.FormatFlags = StringFormatFlags.NoWrap | StringFormatFlags.NoClip;
			SF_RIGHT.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.None;
			SF_RIGHT.LineAlignment = StringAlignment.Near;
			SF_RIGHT.Trimming = StringTrimming.None;
		}

		/// <summary>
		/// Call this before the handle is created, because OnHandleCreated reads these fields only
		/// once to size the panel.
		/// </summary>
		public void Initialize(ISignature signature, int nProjectHandle, Guid objectGuid, Guid appGuid)
		{
			_signature = signature;
			_nProjectHandle = nProjectHandle;
			_objectGuid = objectGuid;
			_appGuid = appGuid;

			// If the object can't be read, or doesn't implement the provider interface, _provider
			// stays null and the control draws the signature itself.
			IMetaObject metaObject = APEnvironment.ObjectMgr.GetObjectToRead(nProjectHandle, objectGuid);
			if (metaObject != null)
			{
				_provider = metaObject.Object as IGraphicalPreviewProvider;
			}
		}

		protected override void OnHandleCreated(EventArgs e)
		{
			base.OnHandleCreated (e);

			// In provider mode the panel simply fills the control, and OnSizeChanged keeps it that
			// way.
			if (_provider != null)
			{
				this._panel.Size = this.Size;
				return;
			}

			using (Graphics graphics = this.CreateGraphics())
			{
				using (Font bold = new Font(this.Font, FontStyle.Bold))
				{
					int rightMargin = 0;
					int leftMargin = 0;
					int gap = 16 + 20;
					int innerMargin = 16 + 20;
					int lineHeight = 0;

					IList<VariableInfo> unused;
					IList<VariableInfo> variableInfos;
					// Only the last out list is used; the other three are discarded into the same
					// variable.
					Common.GetAllVariables(null, _signature, _appGuid, out unused, out unused, out unused, out variableInfos);
					// Reorders the variables into pin order, and ToList yields a mutable list that
					// RemoveHiddenVariables can shrink in place.
					variableInfos = GraphicalLanguagePinOrdering.OrderVariables(_signature, variableInfos).ToList();

					RemoveHiddenVariables(variableInfos);

					IList<VariableInfo> leftVariables
						= variableInfos.Where(v => v.Variable.GetFlag(VarFlag.Input)).ToList();
					IList<VariableInfo> rightVariables
						= variableInfos.Where(v => v.Variable.GetFlag(VarFlag.Output)).ToList();
					IList<VariableInfo> topVariables
						= variableInfos.Where(v => v.Variable.GetFlag(VarFlag.InOut)).ToList();

					// The left column is measured with the optional initial value included, in the
					// form "[x: INT := 5]" built by GetVariableName.
					foreach (VariableInfo variableInfo in leftVariables)
					{
						string text = variableInfo.Variable.OrgName;
						string init = string.Empty;
						GetVariableName(variableInfo, out text, out init);
						string line = string.Format("{0}: {1}{2}", text, variableInfo.Variable.Type.ToString(), init);

						SizeF textSize = graphics.MeasureString(line, this.Font);
						leftMargin = Math.Max(leftMargin, (int) textSize.Width);
						lineHeight = Math.Max(lineHeight, (int) textSize.Height);
					}

					foreach (VariableInfo variableInfo in topVariables)
					{
						string line = string.Format("{0}: {1}", variableInfo.Variable.OrgName, variableInfo.Variable.Type.ToString());

						SizeF textSize = graphics.MeasureString(line, this.Font);
						// InOut rows share the left column but get 16 extra pixels of width.
						leftMargin = Math.Max(leftMargin, (int) textSize.Width + 16);
						lineHeight = Math.Max(lineHeight, (int) textSize.Height);
					}

					foreach (VariableInfo variableInfo in rightVariables)
					{
						string line = string.Format("{0}: {1}", variableInfo.Variable.OrgName, variableInfo.Variable.Type.ToString());

						SizeF textSize = graphics.MeasureString(line, this.Font);
						rightMargin = Math.Max(rightMargin, (int) textSize.Width);
						lineHeight = Math.Max(lineHeight, (int) textSize.Height);
					}

					SizeF titleSize = graphics.MeasureString(_signature.OrgName, bold);
					int titleWidth = (int) titleSize.Width;

					gap = 36;
					innerMargin = 36;
					// Both columns take the wider side's width plus a 36 pixel gap, so the block
					// is symmetric; a wider bold title widens it. Example: left 80, right 60,
					// title 100 gives max(100, 2*80+36) = 196.
					int width = Math.Max(titleWidth, 2*Math.Max(leftMargin, rightMargin) + gap);
					// Rows are the larger of left-side count (inputs plus InOuts) and output
					// count, at least 36 pixels, plus one line for the title. Example: 3 inputs, 1
					// InOut, 2 outputs at 15 pixels gives max(36, 4*15) + 15 = 75.
					int height = Math.Max(innerMargin, Math.Max(leftVariables.Count+topVariables.Count, rightVariables.Count) * lineHeight) + lineHeight;

					// The 32 pixels leave a 16 pixel margin on every side, matching the block
					// origin (16, 16) used in OnPanelPaint; the example above gives a 228 by 107
					// panel.
					_panel.Size = new Size(width+32, height+32);
				}
			}
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Runs the type name through the language scanner and reports true only if the first token
		/// matches a Direct token whose operator is in the listed set; any other type, or no match,
		/// is false.
		/// </summary>
		private static bool IsSafetyVariable(VariableInfo variableInfo)
		{
			string type = variableInfo.Variable.Type.ToString();
			IScanner scanner = APEnvironment.LanguageModelMgr.CreateScanner(type, false, false, false, false);
			IToken tok;
			if (scanner.Match(TokenType.Direct, false, out tok) > 0)
			{
				switch (scanner.GetOperator(tok))
				{            
					case Operator.STDDirectIndex:		 
					case Operator.STDDirectInt:			 
					case Operator.STDDirectBit:			 
					case Operator.STDDirectByte:			
					case Operator.STDDirectWord:			
					case Operator.STDDirectDWord:			
					case Operator.STDDirectLWord:			
					case Operator.STDDirectBool:			
					case Operator.STDDirectSInt:			
					case Operator.STDDirectUSInt:			
					case Operator.STDDirectUInt:			
					case Operator.STDDirectUDInt:			
					case Operator.STDDirectLInt:			
					case Operator.STDDirectULInt:
						return true;
					default:
						return false;
				}
			}
			else
			{
				return false;
			}
		}

		/// <summary>
		/// Returns the safety fill as soon as any Input, InOut or Output variable is a safety
		/// variable; an empty sequence, or one with no such variable, gives the standard fill.
		/// </summary>
		private static Color GetFillColor(IEnumerable<VariableInfo> variableInfos)
		{
			foreach (var variableInfo in variableInfos)
			{
				if (variableInfo.Variable.GetFlag(VarFlag.Input) ||
					variableInfo.Variable.GetFlag(VarFlag.InOut) || 
					variableInfo.Variable.GetFlag(VarFlag.Output))
				{
					if (IsSafetyVariable(variableInfo))
					{
						return COLOR_SAFETYFILL;
					}
				}
			}
			return COLOR_STANDARDFILL;
		}

		/// <summary>
		/// A safety pin is three pixels thick, a safety-colored center line between two gold lines
		/// at y-1 and y+1; any other pin is one black line from x1 to x2.
		/// </summary>
		private static void DrawPin(Graphics g, int x1, int x2, int y, VariableInfo variableInfo)
		{
			if (IsSafetyVariable(variableInfo))
			{
				using (Pen p = new Pen(COLOR_SAFETYLINE))
				{
					g.DrawLine(p, x1, y, x2, y);
				}
				g.DrawLine(System.Drawing.Pens.Gold, x1, y - 1, x2, y - 1);
				g.DrawLine(System.Drawing.Pens.Gold, x1, y + 1, x2, y + 1);
			}
			else
			{
				g.DrawLine(System.Drawing.Pens.Black, x1, y, x2, y);
			}
		}

		private static Color GetPinColor(VariableInfo variableInfo)
		{
			return Color.Empty;
		}

		private void RemoveHiddenVariables(IList<VariableInfo> list)
		{
			// Walks backwards so RemoveAt never shifts an entry that hasn't been checked yet.
			for (int i = list.Count - 1; i >= 0; i--)
			{
				if (VisibilityUtil.IsHiddenVariable(_signature, list[i].Variable, (GUIHidingFlags) GraphicalFlags.Graphical))
				{
					list.RemoveAt(i);
				}
			}
		}

		protected override void OnSizeChanged(EventArgs e)
		{
			base.OnSizeChanged(e);
			// Only provider mode follows resizing; a self-drawn block keeps the size computed in
			// OnHandleCreated.
			if (_provider != null)
			{
				_panel.Size = this.Size;
				_panel.Invalidate();
			}
		}

		private static void DrawTransparentBitmap(System.Drawing.Graphics g,System.Drawing.Bitmap bitmap,int nDestX,int nDestY,int nDestWidth,int nDestHeight)
		{    
			Debug.Assert(g != null);
			Debug.Assert(bitmap != null);
 
			// The top-left pixel's color is taken as the background and remapped to fully
			// transparent before the bitmap is scaled into the destination rectangle.
			ColorMap[] colorMap = new ColorMap[1];
			colorMap[0] = new ColorMap();
			colorMap[0].OldColor = bitmap.GetPixel(0,0);
			colorMap[0].NewColor = Color.FromArgb(0, 0, 0, 0);
			ImageAttributes attr = new ImageAttributes();
			attr.SetRemapTable(colorMap);
			g.DrawImage(bitmap, new Rectangle(nDestX,nDestY,nDestWidth,nDestHeight),0,0,bitmap.Width,bitmap.Height,System.Drawing.GraphicsUnit.Pixel,attr);            
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GraphicalView));
			this._panel = new System.Windows.Forms.Panel();
			this.SuspendLayout();
			// 
			// _panel
			// 
			resources.ApplyResources(this._panel, "_panel");
			this._panel.Name = "_panel";
			this._panel.Paint += new System.Windows.Forms.PaintEventHandler(this.OnPanelPaint);
			// 
			// GraphicalView
			// 
			resources.ApplyResources(this, "$this");
			this.BackColor = System.Drawing.Color.White;
			this.Controls.Add(this._panel);
			this.Name = "GraphicalView";
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// For an Input with an initial value, and only when CompilerVersionGreaterEq(3, 5, 16, 0)
		/// holds, the name gets a leading "[" and the value becomes " := value]". Name x, type INT
		/// and value 5 give "[x" and " := 5]"; otherwise the plain name and an empty string are
		/// returned.
		/// </summary>
		private void GetVariableName(VariableInfo variableInfo, out string stVariableName, out string stInitialValue)
		{
			stVariableName = variableInfo.Variable.OrgName;
			stInitialValue = String.Empty;
			if (variableInfo.Variable.GetFlag(VarFlag.Input) && APEnvironment.CompilerVersionMgr.CompilerVersionGreaterEq(3, 5, 16, 0))
			{				
				if (variableInfo.ExpInitialValue != null)
				{
					stVariableName = "[" + stVariableName;
					stInitialValue = string.Format(" := {0}]", variableInfo.ExpInitialValue.ToString());
				}
			}
		}

		private void OnPanelPaint(object sender, PaintEventArgs e)
		{
			// Clears only the area being repainted before either path draws into it.
			e.Graphics.FillRectangle(Brushes.White, e.ClipRectangle);

			if (_provider != null)
			{
				_provider.Paint(e.Graphics, e.ClipRectangle);
				return;
			}

			if (_signature == null)
			{
				return;
			}

			// A signature hidden from graphical display leaves the panel blank white.
			if (VisibilityUtil.IsHiddenSignature(_signature, (GUIHidingFlags) GraphicalFlags.Graphical))
			{
				return;
			}

			int rightMargin = 0;
			int leftMargin = 0;
			int gap = 16 + 20;
			int innerMargin = 16 + 20;
			int width = 0;
			int height = 0;
			int lineHeight = 0;
			Rectangle rect;

			IList<VariableInfo> unused;
			IList<VariableInfo> variableInfos;
			Common.GetAllVariables(null, _signature, _appGuid, out unused, out unused, out unused, out variableInfos);
			variableInfos = GraphicalLanguagePinOrdering.OrderVariables(_signature, variableInfos).ToList();

			RemoveHiddenVariables(variableInfos);

			IList<VariableInfo> leftVariables
				= variableInfos.Where(v => v.Variable.GetFlag(VarFlag.Input)).ToList();
			IList<VariableInfo> rightVariables
				= variableInfos.Where(v => v.Variable.GetFlag(VarFlag.Output)).ToList();
			IList<VariableInfo> topVariables
				= variableInfos.Where(v => v.Variable.GetFlag(VarFlag.InOut)).ToList();

			foreach (VariableInfo variableInfo in leftVariables)
			{
				string text = variableInfo.Variable.OrgName;
				string init = string.Empty;
				GetVariableName(variableInfo, out text, out init);
				string line = string.Format("{0}: {1}{2}", text, variableInfo.Variable.Type.ToString(), init);

				SizeF textSize = e.Graphics.MeasureString(line, this.Font);
				leftMargin = Math.Max(leftMargin, (int) textSize.Width);
				lineHeight = Math.Max(lineHeight, (int) textSize.Height);
			}

			foreach (VariableInfo variableInfo in topVariables)
			{
				string line = string.Format("{0}: {1}", variableInfo.Variable.OrgName, variableInfo.Variable.Type.ToString());

				SizeF textSize = e.Graphics.MeasureString(line, this.Font);
				leftMargin = Math.Max(leftMargin, (int) textSize.Width + 16);
				lineHeight = Math.Max(lineHeight, (int) textSize.Height);
			}

			foreach (VariableInfo variableInfo in rightVariables)
			{
				string line = string.Format("{0}: {1}", variableInfo.Variable.OrgName, variableInfo.Variable.Type.ToString());

				SizeF textSize = e.Graphics.MeasureString(line, this.Font);
				rightMargin = Math.Max(rightMargin, (int) textSize.Width);
				lineHeight = Math.Max(lineHeight, (int) textSize.Height);
			}

			using (Font bold = new Font(this.Font, FontStyle.Bold))
			using (Font italic = new Font(this.Font, FontStyle.Italic))
			{
				SizeF titleSize = e.Graphics.MeasureString(_signature.OrgName, bold);
				int titleWidth = (int) titleSize.Width;
				// Unlike the sizing pass, the bold title height also counts toward the line height
				// here.
				lineHeight = Math.Max(lineHeight, (int) titleSize.Height);

				gap = 36;
				innerMargin = 36;
				width = Math.Max(titleWidth, 2*Math.Max(leftMargin, rightMargin) + gap);
				height = Math.Max(innerMargin, Math.Max(leftVariables.Count+topVariables.Count, rightVariables.Count) * lineHeight) + lineHeight;

				// The block starts at (16, 16), leaving room on the left and right for the pins,
				// which are lineHeight pixels long.
				rect = new Rectangle(16, 16, width, height);

				Color fillColor = GetFillColor(variableInfos);
				Color darkColor = ControlPaint.Dark(fillColor);
				// Four shadow lines are shifted j pixels down and right, with alpha 255, 192, 128
				// and 64 from integer division; they are drawn before the fill so the outline
				// covers the first line.
				for (int j = 0 ; j < 4 ; ++j)
				{
					using (Pen pen = new Pen(Color.FromArgb(255 - 255 * j / 4, darkColor)))
					{
						e.Graphics.DrawLine(pen, rect.Left + j, rect.Bottom + j, rect.Right + j, rect.Bottom + j);
						e.Graphics.DrawLine(pen, rect.Right + j, rect.Top + j, rect.Right + j, rect.Bottom + j);
					}
				}

				using (Brush brush = new SolidBrush(fillColor))
				using (Pen darkPen = new Pen(darkColor))
				{
					e.Graphics.FillRectangle(brush, rect);
					e.Graphics.DrawRectangle(darkPen, rect);
				}

				e.Graphics.DrawString(_signature.OrgName,
					bold,
					Brushes.Black,
					rect.X + rect.Width / 2,
					rect.Y,
					SF_CENTER);

				// Rows start one line below the top, under the title; InOut rows interleave with
				// inputs in pin order rather than following them.
				int y = rect.Y + lineHeight;
				foreach (VariableInfo variableInfo in variableInfos)
				{
					if (variableInfo.Variable.GetFlag(VarFlag.Input) || variableInfo.Variable.GetFlag(VarFlag.InOut))
					{
						string stVariableName = variableInfo.Variable.OrgName;
						string init = string.Empty;
						GetVariableName(variableInfo, out stVariableName, out init);
						// The name is drawn first, then the italic gray type starts 4 pixels after
						// it and the initial value follows the type, so the row reads like the
						// measured text without the colon.
						int tw = (int) e.Graphics.MeasureString(stVariableName, this.Font).Width + 4;
						int iw = (int) e.Graphics.MeasureString(variableInfo.Variable.Type.ToString(), this.Font).Width;
						e.Graphics.DrawString(stVariableName, this.Font, Brushes.Black, rect.X, y, SF_LEFT);
						e.Graphics.DrawString(variableInfo.Variable.Type.ToString(), italic, Brushes.DarkGray, rect.X + tw, y, SF_LEFT);
						if (!string.IsNullOrEmpty(init))
						{
							e.Graphics.DrawString(init, this.Font, Brushes.Black, rect.X + tw + iw, y, SF_LEFT);
						}
						// Pins are centered on the row, running lineHeight pixels out from the
						// block edge and stopping one pixel short of the outline.
						DrawPin(e.Graphics, rect.X-lineHeight, rect.X-1, y + lineHeight/2, variableInfo); 
						y += lineHeight;
					}
				}

				y = rect.Y + lineHeight;
				foreach (VariableInfo variableInfo in rightVariables)
				{
					if (variableInfo.Variable.GetFlag(VarFlag.Output))
					{
						int tw = (int) e.Graphics.MeasureString(variableInfo.Variable.OrgName, this.Font).Width + 4;
						// Both strings are right-aligned, the name ending at the right edge and
						// the type ending tw pixels further left, so the type appears before the
						// name.
						e.Graphics.DrawString(variableInfo.Variable.OrgName, this.Font, Brushes.Black, rect.Right, y, SF_RIGHT);
						e.Graphics.DrawString(variableInfo.Variable.Type.ToString(), italic, Brushes.DarkGray, rect.Right - tw, y, SF_RIGHT);
						DrawPin(e.Graphics, rect.Right+1, rect.Right+lineHeight, y + lineHeight/2, variableInfo);
						y += lineHeight;
					}
				}
			}

			// Logic Editor Image
			try
			{
				// Any exception while looking up or drawing the image is swallowed, so the block
				// drawn above stays on screen.
				IMetaObject metaObject = APEnvironment.ObjectMgr.GetObjectToRead(_nProjectHandle, _objectGuid);
				Debug.Assert(metaObject != null);
				IPOUImageProperty imageProperty = metaObject.GetProperty(GUID_POUIMAGEPROPERTY) as IPOUImageProperty;
				if (imageProperty != null && imageProperty.RenderedImage != null)
				{
					// The 32 by 32 image is centered horizontally and, vertically, within the area
					// below the title row.
					e.Graphics.DrawImage(imageProperty.RenderedImage, rect.X + rect.Width/2-16, rect.Y + lineHeight + (rect.Height-lineHeight)/2-16, 32, 32);
				}
			}
			catch
			{
			}
		}
	}
}
