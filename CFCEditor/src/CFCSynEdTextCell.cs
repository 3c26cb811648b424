/*
 * A graphics-editor cell that shows the text of one ICFCText item and lets the user edit it in
 * place. When a click leaves the cell selected, BeginEdit builds a Panel holding a single-line IEC
 * text editor and an optional "..." input-assistant button, adds it to the control and listens for
 * focus changes. EndEdit removes and disposes that panel, raises the after-edit check and writes
 * the accepted text back to the cell. While editing, the panel's Tag holds the editor, so
 * InlineEditor returns an editor only between BeginEdit and EndEdit. One static StringFormat is
 * shared for painting and measuring, and each paint may change its trimming.
 */
#define DEBUG

using System;
using System.Windows.Forms;
using System.Drawing;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.CFCObject;
using PELTELOR.ElreVia.CFCEditor;
using System.ComponentModel;
using PELTELOR.ElreVia.Controls.Controls;
using System.Collections.Generic;
using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.IECTextEditor;
using System.Diagnostics;
using System.Linq;
using PELTELOR.ElreVia.InputAssistant;
using static PELTELOR.ElreVia.Core.SystemInstances;
using PELTELOR.ElreVia.Utilities;

namespace PELTELOR.ElreVia.CFCEditor
{
	/// <summary>
	/// For all texts that aren't memorised in the CFC file, but rather
	/// created at compile time.
	/// 
	/// </summary>
	internal class CFCSynEdTextCell : CFCTextCell, ICFCSynEdTextCell, IGfxCell
	{
		#region Fields

		/// <summary>
		/// Hosts the inline editor and its button; non-null only while an edit is open, and its Tag
		/// is the editor that InlineEditor returns.
		/// </summary>
		private Panel _panel;

		/// <summary>
		/// Shared by every instance, and OnPaintCellLayer changes its Trimming, so a paint of one
		/// cell affects later drawing and measuring of the others.
		/// </summary>
		private static readonly StringFormat s_stringFormat;
		
		/// <summary>
		/// Component identifiers passed to ComponentManager.Singleton.CreateInstance to get the
		/// input assistant service, the single-line editor and the IntelliSense builder.
		/// </summary>
		private static readonly Guid GUID_INPUTASSISTANTSERVICE = new Guid("{D2F02EDB-8505-46aa-A9FA-C12B12910F74}");
		private static readonly Guid GUID_SINGLELINEIECTEXTEDITOR = new Guid("{CAA263F7-7301-49c4-8777-36D1300AFBB5}");
		private static readonly Guid GUID_INTELLISENSEBUILDER = new Guid("{DA319510-D724-48b0-8081-EEF7095DF53D}");

		/// <summary>
		/// Exposed through AutoTextPrepared; when true, BeginEdit leaves the editor text
		/// unselected, and cancelling or a focus change can reset the text to "???" while the
		/// editor has a LastAutoName.
		/// </summary>
		private bool _bAutoTextPrepared;
		/// <summary>
		/// Width of the "..." button, computed in BeginEdit and reused by AdaptPanelBounds to size
		/// the panel as the text changes.
		/// </summary>
		private int _nButtonSize;
		/// <summary>
		/// Cached result of GetMeasuredDisplayStringRect; Empty means "not measured yet", and
		/// EditorTextChanged resets it.
		/// </summary>
		private Rectangle _measuredDisplayStringRect = Rectangle.Empty;
		#endregion

		#region Construction and initialization

		/// <summary>
		/// NoWrap and NoClip keep the text on one line and let it draw past the bounds;
		/// LineAlignment Center centres it vertically in the cell.
		/// </summary>
		static CFCSynEdTextCell()
		{
			//StringFormat
			s_stringFormat = new StringFormat(StringFormat.GenericDefault);
			s_stringFormat.Alignment = StringAlignment.Near;
			s_stringFormat.FormatFlags = StringFormatFlags.NoWrap | StringFormatFlags.NoClip;
			s_stringFormat.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.None;
			s_stringFormat.LineAlignment = StringAlignment.Center;
			s_stringFormat.Trimming = StringTrimming.None;
		}
		
		/// <summary>
		/// The item must be an ICFCText, because its text is read right after the lookup without a
		/// null check.
		/// </summary>
		public CFCSynEdTextCell(GfxEdAdapter adapter, long nItemId)
			: base(adapter, nItemId)
		{
			//Text
			ICFCText text = adapter.Host.ImplementationObject.Find(nItemId) as ICFCText;
			System.Diagnostics.Debug.Assert(text != null);
			base.Text = text.Text;

		}
		#endregion

		#region Properties, visual behaviour

		public override Rectangle DisplayRectangle
		{
			// Local coordinates: the origin is (0,0) and the size is the cell's size, unlike
			// AbsoluteBounds used for painting.
			get { return new Rectangle(Point.Empty, base.Size); }
		}

		public override Size PreferredSize
		{
			get
			{
        // Measuring needs a Graphics from the control, so without one the current size is returned
        // unchanged.
        GfxEdControl control = base.Control;
        if (control == null)
          return base.Size;
        using (Graphics g = control.CreateGraphics())
				  return g.MeasureString(base.Text, base.Font, -1, s_stringFormat).ToSize();
			}
		}

		public override Size GetPreferredSize(Graphics measurementGraphics)
		{
			if (measurementGraphics == null)
			{
				throw new ArgumentNullException("measurementGraphics");
			}

			// Measures with the default string format rather than s_stringFormat, so the result
			// can differ from PreferredSize.
			return measurementGraphics.MeasureString(base.Text, base.Font).ToSize();
		}

		#region IGfxCell Members

		public override bool UserCanMove
		{
			get { return false; }
		}

		public override bool UserCanResize
		{
			get { return false; }
		}

		public override bool UserCanSelect
		{
			get
			{
				// A cell can be selected only while its item still exists and is Modifiable; a
				// missing item gives false.
				ICFCText text = Adapter.Host.ImplementationObject.Find(ItemId) as ICFCText;
				if (text == null)
					return false;
				return text.Modifiable;
			}
		}

		protected override CFCTextCell GetInputAssistantTargetCell()
		{
			return null;
		}

		#endregion

		protected override void OnPaintCellLayer(PaintEventArgs e)
		{
			base.OnPaintCellLayer(e);

			// Climbs to the topmost ancestor only to test whether it is a CFCCell; the element
			// itself is then looked up through the direct Parent.
			GfxCell parent = this;
			while ((parent != null) && (parent.Parent != null))
			{
				parent = parent.Parent;
			}

			if (parent != null && parent is CFCCell)
			{
				ICFCElement2 element = Adapter.Host.ImplementationObject.Find((Parent as CFCCell).ItemId) as ICFCElement2;
				if (element != null)
				{
					bool bTrim = false;

					// Ellipsis trimming is chosen only when the element sits in a margin and the
					// cell's absolute bounds lie wholly inside that margin's rectangle; for
					// example, an element in LeftMargin whose cell fits in the left margin rect
					// gets EllipsisCharacter, otherwise None.
					if (element.PageArea == PageArea.LeftMargin)
					{
						Rectangle rcLeftArea = Adapter.GetMarginRect(element, PageArea.Left);
						bTrim = rcLeftArea.Contains(AbsoluteBounds);
					}
					if (!bTrim && element.PageArea == PageArea.RightMargin)
					{
						Rectangle rcRightArea = Adapter.GetMarginRect(element, PageArea.Right);
						bTrim = rcRightArea.Contains(AbsoluteBounds);
					}
					// Set only when the element is found; if it isn't, the trimming left by the
					// previous paint of any cell stays in effect.
					s_stringFormat.Trimming = bTrim ? StringTrimming.EllipsisCharacter : StringTrimming.None;
				}
			}		

				using (Brush background = new SolidBrush(Selected ? SelectedBackColor : Color.Transparent))
				{
					// Insets the fill by one pixel on each side, e.g. bounds (10,10,100,20) become
					// (11,11,98,18), leaving the outer ring of the cell unfilled.
					Rectangle backgroundArea = AbsoluteBounds;
					backgroundArea.X += 1;
					backgroundArea.Y += 1;
					backgroundArea.Width -= 2;
					backgroundArea.Height -= 2;

					e.Graphics.FillRectangle(background, backgroundArea);
				}

				using (Brush foreground = new SolidBrush(Selected ? SelectedDarkBackColor : ForeColor))
				{
						e.Graphics.DrawString(Text, Font, foreground, AbsoluteBounds, s_stringFormat);
				}
		}

		#endregion

		#region Editing

		/// <summary>
		/// Editing starts only if the base click left the cell selected, and never during inline
		/// monitoring or when the adapter is read-only.
		/// </summary>
		protected override void OnClick(EventArgs e)
		{
			//Editing in inline monitoring not possible
			if (Adapter.InlineMonitoring != null)
				return;

			if (Adapter.ReadOnly == true)
				return;

			base.OnClick(e);
			if (base.Selected == true)
				BeginEdit();
		}

		/// <summary>
		/// Any open edit is committed first; if its after-edit check cancels, no new edit starts.
		/// Returns false when the item is not Modifiable, a before-edit handler cancels, or there
		/// is no control to host the panel.
		/// </summary>
		public bool BeginEdit()
		{
			if (!EndEdit(false, false))
				return false;

			ICFCText text = (ICFCText)Adapter.Host.ImplementationObject.Find(ItemId);
			if (!text.Modifiable)
				return false;

			CancelEventArgs e = new CancelEventArgs();
			OnBeforeEdit(e);
			if (e.Cancel)
				return false;

			if (base.Control != null)
			{
        // The button width is the width of "..." in the cell font plus the grid size, and the grid
        // size is scaled by zoom only below 1. At zoom 2, a 12-pixel "..." and grid 10 give 22,
        // which is doubled below to 44. At zoom 0.5 they give 12 + 5 = 17, then 8.
        _nButtonSize = 24; // Default

        { // As a measurement, we use the horizontal length of the "..." button
          using(Graphics g = base.Control.CreateGraphics())
          {
            _nButtonSize = g.MeasureString("...", base.Font).ToSize().Width + (Control.ZoomFactor < 1f ? (int)(Adapter.GridSize * Control.ZoomFactor) : Adapter.GridSize);
          }
        }

				Rectangle screen = base.Control.RectangleToControl(base.AbsoluteBounds);

        Font inPlaceFont = base.Font;
        if (Control.ZoomFactor != 1f)
        {
          _nButtonSize = (int)(_nButtonSize * Control.ZoomFactor);
          // A new font is made only when zoomed, scaled by the zoom factor, and is shared by the
          // button and the editor.
          inPlaceFont = new Font(inPlaceFont.FontFamily, inPlaceFont.Size * Control.ZoomFactor, inPlaceFont.Style);
        }

        _panel = new Panel();
				// Starting bounds: the cell's rectangle widened by the button plus 6 zoomed pixels
				// and heightened by 6; AdaptPanelBounds replaces them once the editor is in place.
				_panel.Bounds = new Rectangle(screen.X, screen.Y, screen.Width + _nButtonSize + (int)(6 * Control.ZoomFactor), screen.Height + 1 + 5);
        _panel.GotFocus += new EventHandler(OnPanelGotFocus);

        IInputAssistantCategory[] inputAssistantCategories = null;
        // Categories are fetched only when IntelliSense is enabled. Left null, they hide the
        // button and skip the items callback.
        if (SmartCodingOptionsHelper.EnableIntelliSense == true)
        {
          inputAssistantCategories = ((ICFCItem)text).InputAssistantCategories;
        }

        Button button = new Button();
        button.FlatStyle = FlatStyle.Standard;
        button.Text = "...";
        button.Size = new Size(_nButtonSize, _panel.Bounds.Height);
        // The computed location has no lasting effect, because Dock Right positions the button at
        // the panel's right edge.
        button.Location = new Point(_panel.Bounds.Width - button.Size.Width - (int)(6 * Control.ZoomFactor), 0);
        button.Font = inPlaceFont;
				button.Click += new EventHandler(OnButtonClick);
				button.Dock = DockStyle.Right;
        // The button is shown only when there is at least one category.
        button.Visible = inputAssistantCategories != null && inputAssistantCategories.Length > 0;

        ISingleLineIECTextEditor8 editor = ComponentManager.Singleton.CreateInstance(GUID_SINGLELINEIECTEXTEDITOR) as ISingleLineIECTextEditor8;
        Debug.Assert(editor != null);

        editor.ConsiderIntelliSenseOptions = true;
        editor.InputAssistantGuid = Adapter.Host.ObjectGuid;
				editor.InputAssistantCategories = inputAssistantCategories;
				// A transparent cell background is replaced by white for the editor.
				editor.BackColor = base.BackColor == Color.Transparent ? Color.White : base.BackColor;
				editor.Bounds = new Rectangle(0, 0, _panel.Bounds.Width - button.Bounds.Width, _panel.Bounds.Height);
				editor.Font = inPlaceFont;
				editor.ForeColor = base.ForeColor;
				editor.Text = text.Text;
        if (inputAssistantCategories != null)
          editor.SetIntelliSenseItemsCallback(new IntelliSenseItemsCallback(EditorIntelliSenseItemsCallback));
        editor.SetUserInputCallback(new UserInputCallback(EditorUserInputCallback));
        if (editor != null)
          editor.TextChanged +=new EventHandler(EditorTextChanged);
        if (editor != null)
          editor.SetInputAssistantArgumentsFormatters(EmptyInputAssistantArgumentsFormatter.SINGLETON,
                                                        EmptyInputAssistantArgumentsFormatter.SINGLETON,
                                                        EmptyInputAssistantArgumentsFormatter.SINGLETON,
                                                        EmptyInputAssistantArgumentsFormatter.SINGLETON,
                                                        EmptyInputAssistantArgumentsFormatter.SINGLETON);
        // With auto text prepared, the text is left unselected; otherwise all of it is selected,
        // so typing replaces it.
        if (!_bAutoTextPrepared)
          editor.SelectAll();

        editor.Control.Dock = DockStyle.Fill;

        // InlineEditor reads the editor from the panel's Tag, and OnButtonClick finds it through
        // the clicked button's Tag.
        _panel.Tag = editor;
				button.Tag = editor;

				_panel.Controls.Add(editor.Control);
				_panel.Controls.Add(button);

				base.Control.Controls.Add(_panel);
				// The FocusChanged handler is attached only after the editor takes focus, so that
				// focus move does not reach OnControlFocusChanged and end the edit it just opened.
				editor.Control.Focus();
        AdaptPanelBounds();

        base.Control.FocusChanged += new EventHandler(OnControlFocusChanged);
				
        return true;
			}
			return false;
		}

		/// <summary>
		/// After opening the editor, its text is replaced by the typed character with the caret
		/// after it, and the character is passed on as user input. Any exception turns into false.
		/// </summary>
		public override bool BeginEdit(char cInitial)
		{
			try 
			{
				if (BeginEdit())
				{
					Debug.Assert(InlineEditor != null);
					InlineEditor.Text = new string(cInitial,1);
					InlineEditor.Select(1, 0);

          if (InlineEditor is ISingleLineIECTextEditor8)
            ((ISingleLineIECTextEditor8)InlineEditor).InvokeAfterUserInput(cInitial);

					return true;
				}
				else
					return false;
			}
			catch 
			{
				return false;
			}
		}

		/// <summary>
		/// Inline editing mode is created, SelectionStart and SelectionLength has to be set. 
		/// </summary>
		/// <param name="nSelectionStart"></param>
		/// <param name="nSelectionLength"></param>
		public override bool BeginEdit(int nSelectionStart, int nSelectionLength)
		{
			// Any exception raised while opening the editor or applying the selection is swallowed
			// and reported as false.
			try 
			{
				if (BeginEdit())
				{
					Debug.Assert(InlineEditor != null);
					InlineEditor.Select(nSelectionStart, nSelectionLength);

					return true;
				}
				else
					return false;
			}
			catch 
			{
				return false;
			}
		}

		/// <summary>
		/// Ending with no open panel still applies bCancel handling, raises EditDone and returns
		/// true. With a panel, it returns false only when the after-edit check cancels; the panel
		/// is already gone by then and the cell's text is unchanged.
		/// </summary>
		public override bool EndEdit(bool bCancel, bool bByKeyboard)
		{
			string stNewText = null;

			if (_panel != null && base.Control != null)
			{
				bool bFocus = _panel.ContainsFocus;

				GfxEdControl control = base.Control;
				Debug.Assert(control != null);

				// The handler is detached first, so the focus shifts caused by removing the panel
				// and refocusing the control don't re-enter EndEdit through OnControlFocusChanged.
				control.FocusChanged -= new EventHandler(OnControlFocusChanged);
				control.Controls.Remove(_panel);
				// Focus goes back to the control only if the panel held it, so ending an edit does
				// not take focus from elsewhere.
				if (bFocus)
          control.Focus();

				// The text must be read before the panel, which owns the editor, is disposed.
				stNewText = InlineEditor.Text;

        if (InlineEditor is ISingleLineIECTextEditor3)
          ((ISingleLineIECTextEditor3)InlineEditor).TextChanged -= new EventHandler(EditorTextChanged);

        _panel.Dispose();
        _panel = null;

        // Ending by keyboard moves the selection from this text cell to its parent cell.
        if (bByKeyboard && base.Selected && this.Parent != null)
				{
					base.Selected = false;
					Parent.Selected = true;
				}

				ICFCText text = (ICFCText)Adapter.Host.ImplementationObject.Find(ItemId);
				// The after-edit check runs only when committing a text that differs from the
				// item's current text.
				if (!bCancel && stNewText != text.Text)
				{
					AfterEditCancelEventArgs ea = new AfterEditCancelEventArgs(stNewText);
					OnAfterEdit(ea);
					if (ea.Cancel)
						return false;
				}
			}

			if (bCancel)
      {
        //Refresh first text of the changing element if it has been created automatically
        CFCEditor editor = (this.Control.Parent as CFCEditor);
        // The reset happens only with auto text prepared and a non-empty LastAutoName, and both
        // are cleared, so it runs once per prepared text.
        if (editor != null && editor.LastAutoName != string.Empty && _bAutoTextPrepared == true)
        {
          //first the value is set to "???" to avoid that the value will not be set if it is the same
          base.Text = "???";
          editor.LastAutoName = string.Empty;
          _bAutoTextPrepared = false;
        }
      }
      else
      {
        // stNewText is null when no edit was open, so the cell's text is only replaced by an edit
        // that was actually committed.
        if (stNewText != null)
          base.Text = stNewText;
      }

      OnEditDone(EventArgs.Empty);

			return true;
		}

		/// <summary>
		/// Goes through the full open and commit path, so the modifiable check and the before- and
		/// after-edit events apply to programmatic edits too.
		/// </summary>
		public override void DoEdit(string stNewText)
		{
			if (!BeginEdit())
				return;

			Debug.Assert(InlineEditor != null);
			InlineEditor.Text = stNewText;
			EndEdit(false, false);
		}

		#endregion

		#region For inline editor

		public override int SelectionStart
		{
			get
			{
				// Outside editing, the start is 0 and, below, the length is the whole text, so the
				// entire text counts as selected.
				if (InlineEditor != null)
					return InlineEditor.SelectionStart;
				else
					return 0;
			}
		}

		public override int SelectionLength
		{
			get
			{
				if (InlineEditor != null)
					return InlineEditor.SelectionLength;
				else
					return Text.Length;
			}
		}

		#endregion

		#region For internal use

    private ISingleLineIECTextEditor InlineEditor
		{
			get
			{
				// Null outside editing, which SelectionStart, SelectionLength and AdaptPanelBounds
				// rely on.
				if (_panel == null)
					return null;

        return _panel.Tag as ISingleLineIECTextEditor;
			}
		}

		private void OnControlFocusChanged(object sender, EventArgs e)
		{
      // Any focus change cancels while a prepared auto text has a pending LastAutoName, which
      // resets the text to "???". Otherwise the edit is committed once the cell no longer has
      // focus.
      CFCEditor editor = (this.Control.Parent as CFCEditor);

      //Text after insertion of a block has been changed
      if (_bAutoTextPrepared && editor != null && !string.IsNullOrEmpty(editor.LastAutoName))
      {
        EndEdit(true, false);
        return;
      }

			if (!base.Focused)
			{
        EndEdit(false, false);
			}
		}

		private void OnInlineTextBoxKeyDown(object sender, KeyEventArgs e)
		{
			// Return commits and Escape cancels, both counting as keyboard ends that move the
			// selection to the parent.
			if (e.KeyCode == Keys.Return)
			{
				EndEdit(false, true);
			}
			else if (e.KeyCode == Keys.Escape)
			{
				EndEdit(true, true);
			}
		}

		private void OnPanelGotFocus(object sender, EventArgs e)
		{
			// Focus given to the panel is passed straight on to the editor inside it.
			if (InlineEditor != null)
			{
				InlineEditor.Control.Focus();
			}
		}

		private void OnButtonClick(object sender, EventArgs e)
		{
      // The editor comes from the clicked button's Tag. A null category list is replaced by an
      // empty array before invoking the service, with the button as the owning control.
      ISingleLineIECTextEditor editor = ((Control)sender).Tag as ISingleLineIECTextEditor;
			ICFCText text = (ICFCText)Adapter.Host.ImplementationObject.Find(ItemId);
			if ((editor == null) || (text == null))
				return;
			IInputAssistantService inputAssistantService = (IInputAssistantService)ComponentManager.Singleton.CreateInstance(GUID_INPUTASSISTANTSERVICE);
			Debug.Assert(inputAssistantService != null);
			IInputAssistantCategory[] categories = text.InputAssistantCategories;
			if (categories == null)
				categories = new IInputAssistantCategory[0];
			string stInvokeResult = inputAssistantService.Invoke(
				categories
				, EmptyInputAssistantArgumentsFormatter.SINGLETON
				, EmptyInputAssistantArgumentsFormatter.SINGLETON
				, EmptyInputAssistantArgumentsFormatter.SINGLETON
				, EmptyInputAssistantArgumentsFormatter.SINGLETON
				, EmptyInputAssistantArgumentsFormatter.SINGLETON
				, Adapter.Host.ProjectHandle
				, Adapter.Host.ObjectGuid
				, (Control)sender
				);
			// A non-null result replaces the whole editor text and selects it, and focus returns
			// to the editor either way.
			if (stInvokeResult != null)
			{
				editor.Text = stInvokeResult;
				editor.SelectAll();
			}
      editor.Control.Focus();
		}

    private void EditorIntelliSenseItemsCallback(string stAccessPath, out Icon[] icons, out string[] texts, out string[] descriptions, out bool bIncludeKeywordsIfAppropriate)
		{
			icons = null;
			texts = null;
			descriptions = null;
			bIncludeKeywordsIfAppropriate = false;

			// An empty, whitespace-only or "." access path lists the item's input-assistant
			// categories with an empty prefix. Any other path asks the precompile context for the
			// public subelements of that path, and the outputs stay null if it finds none.
			if (stAccessPath == null || stAccessPath.Trim().Length == 0 || stAccessPath == ".")
			{
				ICFCText text = (ICFCText)Adapter.Host.ImplementationObject.Find(ItemId);
				IInputAssistantCategory[] categories = text != null ? text.InputAssistantCategories : null;
        IIntelliSenseBuilder intelliSenseBuilder = (IIntelliSenseBuilder)ComponentManager.Singleton.CreateInstance(GUID_INTELLISENSEBUILDER);
				intelliSenseBuilder.Categories = categories;
				LList<IInputAssistantItem> items = new LList<IInputAssistantItem>(intelliSenseBuilder.GetItems("", Adapter.Host.ProjectHandle, Adapter.Host.ObjectGuid));
				items.RemoveAll(p => p.Name == "AND_THEN" || p.Name == "OR_ELSE");      // = CR 788: Entferne alle Terme aus IntelliSenseDropDownfenster die nicht an diese Stelle passen.: AND_THEN und OR_ELSE

				// The three arrays are built in parallel, so index n describes the same entry in
				// each; a null Comment becomes an empty description.
				int nCount = items.Count;
				icons = new Icon[nCount];
				texts = new string[nCount];
				descriptions = new string[nCount];
				for (int n = 0; n < nCount; n++)
				{
					IInputAssistantItem2 item = items[n] as IInputAssistantItem2;
					icons[n] = item.Icon;
					texts[n] = item.Name;
					if (item.Comment != null)
						descriptions[n] = item.Comment;
					else
						descriptions[n] = string.Empty;
				}
				return;
			}

			IPreCompileContext preCompileContext = LanguageModelMgr.GetPrecompileContext(Guid.Empty);
			bool bIncludeKeywords;
			IIdentifierInfo[] elements = preCompileContext.FindSubelements(Adapter.Host.ObjectGuid, stAccessPath, FindSubelementsFlags.PublicAccess, out bIncludeKeywords);
			if (elements != null)
			{
				icons = new Icon[elements.Length];
				texts = new string[elements.Length];
				descriptions = new string[elements.Length];
				for (int n = 0; n < elements.Length; n++)
				{
					icons[n] = Common.GetIcon(elements[n]);
					texts[n] = elements[n].Name;
					if (elements[n].Comment != null)
						descriptions[n] = elements[n].Comment;
					else
						descriptions[n] = string.Empty;
				}
			}
		}

		/// <summary>
		/// Character codes 10 and 27 (line feed and escape) commit or cancel by keyboard and return
		/// true; any other character returns false.
		/// </summary>
		private bool EditorUserInputCallback(char c)
		{
			switch ((int)c)
			{
				case 10:
					EndEdit(false, true);
					// After a committed prepared auto text, the adapter's text-changed
					// notification is raised with the same old and new text.
					if (AutoTextPrepared == true)
            Adapter.OnTextCellTextChanged(this, new GfxCellTextChangedEventArgs(this, this.Text, this.Text));
          return true;
				case 27:
					EndEdit(true, true);
					return true;
			}
			return false;
		}

    private void EditorTextChanged(object sender, EventArgs e)
		{
			// The panel is resized to the new text, and the cached measurement is dropped so it is
			// measured again.
			AdaptPanelBounds();
			_measuredDisplayStringRect = Rectangle.Empty;
		}

		private void AdaptPanelBounds()
		{
			if (InlineEditor == null)
				return;

			Size preferred;

      using (Graphics g = InlineEditor.Control.CreateGraphics())
			{
        // An empty text is measured as "I", so the panel keeps a sensible height and width.
        preferred = g.MeasureString(string.IsNullOrEmpty(InlineEditor.Text) ? "I" : InlineEditor.Text, InlineEditor.Font).ToSize();
			}

			// The text width plus the button and 6 zoomed pixels, at least 24, plus 24 when the
			// text is empty or else 10. For example, text 50, button 22, zoom 1 gives
			// max(78,24)+10 = 88 wide.
			preferred.Width = Math.Max(preferred.Width + _nButtonSize + (int)(6 * Control.ZoomFactor), 24) + (string.IsNullOrEmpty(InlineEditor.Text) ? 24 : 10);
			preferred.Height += 5;

			Point stlocation = base.Control.PointToControl(base.AbsoluteLocation);
			Rectangle rect = base.Control.RectangleToControl(base.AbsoluteBounds);

			// The panel is centred over the cell only when the cell is wider. For example, a cell
			// 120 wide at X 100 with an 88-wide panel gives X = 100 + 60 - 44 = 116.
			if (rect.Width > preferred.Width)
				stlocation.X = rect.Left + (rect.Width/2 - preferred.Width/2);

			_panel.Bounds = new Rectangle(stlocation, preferred);
		}

    /// <summary>
    /// Signal auto text preparation
    /// </summary>
    public bool AutoTextPrepared 
    {
      get { return _bAutoTextPrepared; }
      set { _bAutoTextPrepared = value; }
    }

    /// <summary>
    /// Get if text belongs to instance
    /// </summary>
    public bool IsInstanceText
    {
      get
      {
        // True only for a box element whose Texts entry at index Inputs.Count + Outputs.Count + 1
        // is this cell's item; with 2 inputs and 1 output that is Texts[4]. The entries are
        // compared with ==.
        if (Parent != null && Parent is CFCCell)
        {
          ICFCText text = (ICFCText)Adapter.Host.ImplementationObject.Find(ItemId);
          ICFCElement element = Adapter.Host.ImplementationObject.Find((Parent as CFCCell).ItemId) as ICFCElement;
          if (element != null)
          {
            Guid type = TypeGuidAttribute.FromObject(element).Guid;
            if (type == Common.GUID_CFCBOXELEMENT && element.Texts[element.Inputs.Count + element.Outputs.Count + 1] == text)
              return true;
              else
              return false;
          }
          else
            return false;
        }
        else
          return false;
      }
    }

    /// <summary>
    /// The explicit IGfxCell members forward to the base cell's values.
    /// </summary>
    Rectangle IGfxCell.Bounds
    {
      get
      {
        return base.Bounds;
      }
    }

    string IGfxCell.Text
    {
      get
      {
        return base.Text;
      }
    }

    bool IGfxCell.Enabled
    {
      get
      {
        return base.Enabled;
      }
    }

    bool IGfxCell.Visible
    {
      get
      {
        return base.Visible;
      }
    }

		#endregion
    internal override Rectangle GetMeasuredDisplayStringRect(Graphics g)
    {
      // The result is cached until the inline editor's text changes.
      if (!_measuredDisplayStringRect.IsEmpty)
        return _measuredDisplayStringRect;

      Rectangle rcMeasured = Rectangle.Empty;
      // A clone is used, so setting measurable ranges does not touch the shared format.
      StringFormat format = s_stringFormat.Clone() as StringFormat;
      int nChunks = 0;
      int nLastCharWidth = 0;

      // Character ranges can only be measured in portions of at most 32
      foreach (string stChunk in ChunkUpTo(base.Text, 32))
      {
        List<CharacterRange> ranges = new List<CharacterRange>();
        for (int n = 0; n < stChunk.Length; n++)
          ranges.Add(new CharacterRange(n, 1));

        format.SetMeasurableCharacterRanges(ranges.ToArray());
        // Each chunk is measured one character per range inside AbsoluteBounds; only the widths of
        // later characters are summed.
        Region[] regions = g.MeasureCharacterRanges(stChunk, base.Font, base.AbsoluteBounds, format);
        for (int n = 0; n < regions.Length; n++)
        {
          Rectangle rcChar = Rectangle.Round(regions[n].GetBounds(g));
          // The first non-empty character rectangle provides X, Y and height, and each later
          // character adds its width.
          if (rcMeasured.IsEmpty)
            rcMeasured = rcChar;
          else
          {
            rcMeasured.Width += rcChar.Width;
            nLastCharWidth = rcChar.Width;
          }
        }
        nChunks++;
      }

      // Beyond three chunks, i.e. more than 96 characters, three more widths of the last character
      // are added. With 70 characters (chunks of 32, 32 and 6) nothing is added.
      if (nChunks > 3)
        rcMeasured.Width += 3 * nLastCharWidth;

      // If nothing could be measured, as with empty text, the cell's absolute bounds are used
      // instead.
      if (rcMeasured.IsEmpty)
        _measuredDisplayStringRect = base.AbsoluteBounds;
      else
        _measuredDisplayStringRect = rcMeasured;

      return _measuredDisplayStringRect;
    }

    private IEnumerable<string> ChunkUpTo(string str, int maxChunkSize)
    {
      // Splits the text into consecutive pieces of at most maxChunkSize; "abcdefg" with size 3
      // gives "abc", "def", "g", and an empty string gives none.
      for (int i = 0; i < str.Length; i += maxChunkSize)
        yield return str.Substring(i, Math.Min(maxChunkSize, str.Length - i));
    }

    public override GfxCell GetNeighborCell(GfxDirection direction, bool bAlternative)
    {
      // Navigation is left to the parent, which must be a CFCBasicElementCell, and bAlternative is
      // not passed on.
      CFCBasicElementCell basicElementCell = this.Parent as CFCBasicElementCell;
      return basicElementCell.GetNeighborCellOfTextCell(this, direction);
    }
	}
}
