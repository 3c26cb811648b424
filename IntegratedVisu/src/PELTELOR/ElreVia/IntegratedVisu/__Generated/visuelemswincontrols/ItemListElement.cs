/*
 * ItemListElement extends ScrollableListElement to lay out and draw a vertical list of numbered
 * rows. Each row is either a per-row ButtonElement or the single RowTemplate button, re-captioned
 * and re-sized for every row. GetRowElements, GetRowCount, GetSecondaryLabels and GetPrimaryLabels
 * all make the same choice: they read the ItemSource override arrays when DataSource is set and
 * its HasOverride is true, and otherwise the element's own fields. PaintRow places and captions
 * one row button, and PaintCell then draws it. Paint and TrySetWidth instead walk VisibleRows,
 * moving a rectangle down by StepSize for each row. Initialize has to run before painting, because
 * it sets up the colors, the template and the row buttons.
 */
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
using PELTELOR.ElreVia.IntegratedVisu;
using PELTELOR.ElreVia.VisuGenerated;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols
{
  /// <summary>
  /// A list element whose rows come either from its own arrays or from an ItemSource override.
  /// Copying an instance with __getDeepCopy clones the nested look and geometry objects but shares
  /// the arrays and the DataSource.
  /// </summary>
  public class ItemListElement: ScrollableListElement
  {
    public ElementLook TitleElement;
    /// <summary>
    /// Added to a row number to form the number shown as that row's caption.
    /// </summary>
    public short FirstIndex;
    /// <summary>
    /// Set by SetScrollOffset and returned by GetTabIndex; the shown code never range-checks it.
    /// </summary>
    public short ScrollOffset;
    /// <summary>
    /// One button reused for every row in Paint and TrySetWidth: its caption, size and colors are
    /// overwritten on each pass of the loop.
    /// </summary>
    public ButtonElement RowTemplate;
    /// <summary>
    /// Receives the top-left corner of the current row. Initialize makes it the template's
    /// FillAnimation, so moving it moves the template.
    /// </summary>
    public ElementTransform RowCursor;
    /// <summary>
    /// A ten-character buffer that holds the caption text converted from the row number.
    /// </summary>
    public @__IecString LabelText;
    /// <summary>
    /// Chooses between drawing frames and text directly through ChartMath (true) and painting the
    /// button objects (false).
    /// </summary>
    public bool UseTextDraw;
    public ElementTransform ScratchElement;
    /// <summary>
    /// Starts at -1 after __init.
    /// </summary>
    public int SelectedIndex;
    /// <summary>
    /// When set and HasOverride is true, its arrays and count replace RowElements, Labels,
    /// SecondaryLabels and VisibleRows.
    /// </summary>
    public ItemSource DataSource;
    public visuelems.ButtonElement[] RowElements;
    /// <summary>
    /// The number of rows Paint walks, and the row count used when no override is active.
    /// </summary>
    public short VisibleRows;
    /// <summary>
    /// Returned by GetAlignment.
    /// </summary>
    public short TotalItems;
    public @__IecString[] Labels;
    public @__IecString[] SecondaryLabels;
    /// <summary>
    /// The constructor runs ResetState, which runs __init, so every field holds its default before
    /// the caller sees the object.
    /// </summary>
    public ItemListElement(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) : base(GlobalContext)
    {
      __GlobalContext __g = (__GlobalContext)GlobalContext;
      ResetState(false,false,GlobalContext);
    }
    /// <summary>
    /// Runs the base initialization first, then this class's fields. The arrays and DataSource stay
    /// null until a caller assigns them, so the null checks in the getters and painters apply right
    /// after construction.
    /// </summary>
    public override void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) 
    {
      base.__init(GlobalContext);
      __GlobalContext __g = (__GlobalContext)GlobalContext;
      TitleElement = new ElementLook(GlobalContext);
      FirstIndex = (short)(0);
      ScrollOffset = (short)(0);
      RowTemplate = new visuelems.ButtonElement(GlobalContext);
      RowCursor = new ElementTransform(GlobalContext);
      LabelText = new @__IecString(10);
      UseTextDraw = (bool)(false);
      ScratchElement = new ElementTransform(GlobalContext);
      SelectedIndex = (int)(-1);
      DataSource = null;
      RowElements = null;
      VisibleRows = (short)(0);
      TotalItems = (short)(0);
      Labels = null;
      SecondaryLabels = null;
    }
    /// <summary>
    /// Builds a fresh instance, which is already reset by its constructor, and then overwrites
    /// every field from this one via __MOVE.
    /// </summary>
    public override object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      __GlobalContext __g = (__GlobalContext)GlobalContext;
      ItemListElement __res = new ItemListElement(GlobalContext);
      __res.__MOVE(this,GlobalContext);
      return __res;
    }
    /// <summary>
    /// Copies the base fields and this class's fields from obj. A cast failure throws
    /// InvalidCastException when obj is not an ItemListElement. Nested objects that offer
    /// __getDeepCopy are cloned. RowElements, Labels, SecondaryLabels, DataSource, TextBuffer,
    /// Visualisation and ClientData are plain reference assignments, so the source and the copy
    /// share them.
    /// </summary>
    public override void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      ItemListElement obj_ItemListElement = (ItemListElement)obj;
      this.StepSize = obj_ItemListElement.StepSize;
      this.DisplayRect = (ChildSlots)obj_ItemListElement.DisplayRect.__getDeepCopy(GlobalContext);
      this.ScrollEnabled = obj_ItemListElement.ScrollEnabled;
      this.ClipFlag = obj_ItemListElement.ClipFlag;
      this.MaxY = obj_ItemListElement.MaxY;
      this.Layout = (FilledColorScheme)obj_ItemListElement.Layout.__getDeepCopy(GlobalContext);
      this.ListPanel = (ButtonElement)obj_ItemListElement.ListPanel.__getDeepCopy(GlobalContext);
      this.Style = (ElementTransform)obj_ItemListElement.Style.__getDeepCopy(GlobalContext);
      this.Visualisation = obj_ItemListElement.Visualisation;
      this.ClientData = obj_ItemListElement.ClientData;
      this.Visible = obj_ItemListElement.Visible;
      this.Binding = (ElementLook)obj_ItemListElement.Binding.__getDeepCopy(GlobalContext);
      this.Handler = (TextStyle)obj_ItemListElement.Handler.__getDeepCopy(GlobalContext);
      this.ElementLayout = (FilledColorScheme)obj_ItemListElement.ElementLayout.__getDeepCopy(GlobalContext);
      this.FirstRow = obj_ItemListElement.FirstRow;
      this.RowCount = obj_ItemListElement.RowCount;
      this.TextBuffer = obj_ItemListElement.TextBuffer;
      this.ShowFlag = obj_ItemListElement.ShowFlag;
      this.Selection = obj_ItemListElement.Selection;
      this.ColumnIndex = obj_ItemListElement.ColumnIndex;
      this.ExtentX = obj_ItemListElement.ExtentX;
      this.ExtentY = obj_ItemListElement.ExtentY;
      this.ExtentZ = obj_ItemListElement.ExtentZ;
      this.ForceRedraw = obj_ItemListElement.ForceRedraw;
      this.ActionHandler = (TextStyle)obj_ItemListElement.ActionHandler.__getDeepCopy(GlobalContext);
      this.Offset = (cmpvisuhandler.VisuPoint)obj_ItemListElement.Offset.__getDeepCopy(GlobalContext);
      this.SecondOffset = (cmpvisuhandler.VisuPoint)obj_ItemListElement.SecondOffset.__getDeepCopy(GlobalContext);
      this.OriginalRect = (ChildSlots)obj_ItemListElement.OriginalRect.__getDeepCopy(GlobalContext);
      this.Tick = obj_ItemListElement.Tick;
      this.TitleElement = (ElementLook)obj_ItemListElement.TitleElement.__getDeepCopy(GlobalContext);
      this.FirstIndex = obj_ItemListElement.FirstIndex;
      this.ScrollOffset = obj_ItemListElement.ScrollOffset;
      this.RowTemplate = (ButtonElement)obj_ItemListElement.RowTemplate.__getDeepCopy(GlobalContext);
      this.RowCursor = (ElementTransform)obj_ItemListElement.RowCursor.__getDeepCopy(GlobalContext);
      // LabelText is kept as this instance's own buffer and filled from the source, rather than
      // being replaced by the source's object.
      this.LabelText.__MOVE((__IecString)obj_ItemListElement.LabelText);
      this.UseTextDraw = obj_ItemListElement.UseTextDraw;
      this.ScratchElement = (ElementTransform)obj_ItemListElement.ScratchElement.__getDeepCopy(GlobalContext);
      this.SelectedIndex = obj_ItemListElement.SelectedIndex;
      this.DataSource = obj_ItemListElement.DataSource;
      this.RowElements = obj_ItemListElement.RowElements;
      this.VisibleRows = obj_ItemListElement.VisibleRows;
      this.TotalItems = obj_ItemListElement.TotalItems;
      this.Labels = obj_ItemListElement.Labels;
      this.SecondaryLabels = obj_ItemListElement.SecondaryLabels;
    }
    /// <summary>
    /// Both flags are ignored: the method just re-runs __init and reports false.
    /// </summary>
    public override bool ResetState(bool initRetains, bool inCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) 
    {
      __init(GlobalContext);
      bool ResetState = false;
      return ResetState;
    }
    /// <summary>
    /// The &amp;&amp; stops at the first test, so HasOverride is read only when DataSource differs
    /// from NullObject. For example, a DataSource with HasOverride false still yields RowElements.
    /// </summary>
    public virtual visuelems.ButtonElement[] GetRowElements(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) 
    {
      __GlobalContext __g = (__GlobalContext)GlobalContext;
      visuelems.ButtonElement[] GetRowElements;
      visuelems.ButtonElement[] GetRowElementsTmp1;
      if ((this.DataSource != __g.Visuelembase.Constants2.NullObject) && this.DataSource.HasOverride)
      {
        GetRowElementsTmp1 = this.DataSource.OverrideElements;
      }
      else
      {
        GetRowElementsTmp1 = this.RowElements;
      }
      GetRowElements = GetRowElementsTmp1;
      return GetRowElements;
    }
    /// <summary>
    /// Reports ScrollOffset as the tab index.
    /// </summary>
    public override short GetTabIndex(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) 
    {
      short GetTabIndex;
      GetTabIndex = @ScrollOffset;
      return GetTabIndex;
    }
    /// <summary>
    /// Returns false for every row number.
    /// </summary>
    public virtual bool IsRowSelectable(short row, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) 
    {
      bool IsRowSelectable = false;
      return IsRowSelectable;
    }
    /// <summary>
    /// Always true, so any caller that checks it sees the element as changed each time.
    /// </summary>
    public override bool IsDirty(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) 
    {
      bool IsDirty;
      IsDirty = true;
      return IsDirty;
    }
    /// <summary>
    /// Passes the client data to the base, to the template, and to each row button from index 0 to
    /// GetRowCount minus 1. With a count of 0 the loop never runs, since 0 &lt;= -1 is false. The
    /// array must hold at least GetRowCount entries; the override path takes both the array and the
    /// count from the same ItemSource.
    /// </summary>
    public override bool SetClientData(visuelembase.ClientData2 clientData, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) 
    {
      __GlobalContext __g = (__GlobalContext)GlobalContext;
      bool SetClientData = false;
      short i;
      visuelems.ButtonElement[] elements;
      base.SetClientData(clientData,GlobalContext);
      RowTemplate.SetClientData(clientData,GlobalContext);
      elements = GetRowElements(GlobalContext);
      if (elements != __g.Visuelembase.Constants2.NullObject)
      {
        i = (short)(0);
        while (i <= (this.GetRowCount(GlobalContext)- 1))
        {
          elements[i].SetClientData(clientData,GlobalContext);
          i = (short)(i + 1);
        }
      }
      return SetClientData;
    }
    /// <summary>
    /// Reports Handler.Style as the z-order.
    /// </summary>
    public override short GetZOrder(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) 
    {
      short GetZOrder;
      GetZOrder = Handler.Style;
      return GetZOrder;
    }
    /// <summary>
    /// When ShowFlag is set, painting is left to the base class. Otherwise the method draws
    /// VisibleRows rows top to bottom inside a copy of DisplayRect. Working on a copy keeps the
    /// element's own rectangle unchanged.
    /// </summary>
    public override bool Paint(long handle, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) 
    {
      __GlobalContext __g = (__GlobalContext)GlobalContext;
      bool Paint = false;
      short i;
      ChildSlots rect;
      ElementLook look = new ElementLook(GlobalContext);
      FontSettings font;
      FilledColorScheme colors = new FilledColorScheme(GlobalContext);
      if (this.ShowFlag)
      {
        base.Paint(handle,GlobalContext);
      }
      else
      {
        rect = (ChildSlots)this.DisplayRect.__getDeepCopy(GlobalContext);
        rect.Items[(int)(__g.Visuelembase.Constants2.CornerTopLeft)].Y = rect.Items[(int)(__g.Visuelembase.Constants2.CornerTopLeft)].Y;
        // Both top corners are given the top-left Y, so the row rectangle starts level.
        rect.Items[(int)(__g.Visuelembase.Constants2.CornerTopRight)].Y = rect.Items[(int)(__g.Visuelembase.Constants2.CornerTopLeft)].Y;
        if (this.ScrollEnabled)
        {
          // With scrolling on, the first StepSize band of the rectangle is skipped before the rows
          // begin.
          rect.Items[(int)(__g.Visuelembase.Constants2.CornerTopLeft)].Y = (short)(rect.Items[(int)(__g.Visuelembase.Constants2.CornerTopLeft)].Y + this.StepSize);
          rect.Items[(int)(__g.Visuelembase.Constants2.CornerTopRight)].Y = (short)(rect.Items[(int)(__g.Visuelembase.Constants2.CornerTopRight)].Y + this.StepSize);
        }
        else
        {
          rect.Items[(int)(__g.Visuelembase.Constants2.CornerTopLeft)].Y = rect.Items[(int)(__g.Visuelembase.Constants2.CornerTopLeft)].Y;
          rect.Items[(int)(__g.Visuelembase.Constants2.CornerTopRight)].Y = rect.Items[(int)(__g.Visuelembase.Constants2.CornerTopLeft)].Y;
        }
        // The ListPanel is painted only when scrolling is on and there is at least one row;
        // TrySetLeft uses the same test.
        if (this.ScrollEnabled & (0 < this.VisibleRows))
        {
          this.PaintChild((ButtonElement)this.ListPanel,handle,GlobalContext);
        }
        // i runs from 1 to VisibleRows inclusive. A VisibleRows of 0 or less paints no rows.
        i = (short)(1);
        while (i <= this.VisibleRows)
        {
          // Each row's bottom is its top plus StepSize, and the top moves down by StepSize at the
          // end of the loop, so the rows touch without gaps.
          rect.Items[(int)(__g.Visuelembase.Constants2.CornerBottomLeft)].Y = (short)(rect.Items[(int)(__g.Visuelembase.Constants2.CornerTopLeft)].Y + this.StepSize);
          rect.Items[(int)(__g.Visuelembase.Constants2.CornerBottomRight)].Y = (short)(rect.Items[(int)(__g.Visuelembase.Constants2.CornerTopRight)].Y + this.StepSize);
          // The bottom is clamped to one below the DisplayRect bottom. For example, with top 0,
          // bottom 95, StepSize 20 and no scrolling, the fifth row's bottom of 100 becomes 96. The
          // loop keeps going after a clamp: later rows keep the bottom fixed at that value.
          if (rect.Items[(int)(__g.Visuelembase.Constants2.CornerBottomLeft)].Y > (this.DisplayRect.Items[(int)(__g.Visuelembase.Constants2.CornerBottomLeft)].Y + 1))
          {
            rect.Items[(int)(__g.Visuelembase.Constants2.CornerBottomLeft)].Y = (short)(this.DisplayRect.Items[(int)(__g.Visuelembase.Constants2.CornerBottomLeft)].Y + 1);
            rect.Items[(int)(__g.Visuelembase.Constants2.CornerBottomRight)].Y = (short)(this.DisplayRect.Items[(int)(__g.Visuelembase.Constants2.CornerBottomLeft)].Y + 1);
          }
          // The caption is FirstIndex + i - 1. With FirstIndex 10 the first row reads "10". The
          // short cast wraps in unchecked arithmetic, so 32767 + 1 reads "-32768".
          LabelText.__MOVE(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.INT_TO_STRING((short)(this.FirstIndex + i - 1)));
          this.RowTemplate.TextValues.Caption = LabelText.value;
          // The template's geometry gets origin 0,0 and only the row's width and height. Its
          // on-screen position comes from RowCursor, set just below.
          this.RowTemplate.Geometry.X = 0;
          this.RowTemplate.Geometry.Y = 0;
          this.RowTemplate.Geometry.Extra1 = (short)(rect.Items[(int)(__g.Visuelembase.Constants2.CornerTopRight)].X - rect.Items[(int)(__g.Visuelembase.Constants2.CornerTopLeft)].X);
          this.RowTemplate.Geometry.Extra2 = (short)(rect.Items[(int)(__g.Visuelembase.Constants2.CornerBottomLeft)].Y - rect.Items[(int)(__g.Visuelembase.Constants2.CornerTopLeft)].Y);
          this.RowCursor.Effect.Movement.X = rect.Items[(int)(__g.Visuelembase.Constants2.CornerTopLeft)].X;
          this.RowCursor.Effect.Movement.Y = rect.Items[(int)(__g.Visuelembase.Constants2.CornerTopLeft)].Y;
          // The ForceRedraw shading alternates by loop count: odd i, which includes the first row,
          // uses ExtentX, and even i uses ExtentY.
          if (this.ForceRedraw)
          {
            if (i % 2 == 0)
            {
              this.RowTemplate.Colors.ColorMaskHigh = ((uint)(this.ExtentY) & 4294967295);
            }
            else
            {
              this.RowTemplate.Colors.ColorMaskHigh = ((uint)(this.ExtentX) & 4294967295);
            }
          }
          // The direct path draws a frame and the caption text into ClientData.PaintBuffer, using
          // the row rectangle, a copy of the template's font and alternating secondary colors.
          // ExtentZ supplies the primary color.
          if (this.UseTextDraw)
          {
            font = (FontSettings)this.RowTemplate.Layout.Font.__getDeepCopy(GlobalContext);
            if (i % 2 == 0)
            {
              colors.SecondaryColor = ((uint)(this.ExtentY) & 4294967295);
            }
            else
            {
              colors.SecondaryColor = ((uint)(this.ExtentX) & 4294967295);
            }
            colors.PrimaryColor = ((uint)(this.ExtentZ) & 4294967295);
            ClientData.GlobalData.ChartMath.DrawElementFrame(rect,0,look,colors,ClientData,ClientData.PaintBuffer,GlobalContext);
            ClientData.GlobalData.ChartMath.DrawText(rect,font,this.RowTemplate.TextValues.Caption,__g.Visuelembase.Commands.IsPaused,this.RowTemplate.Layout.Style | this.RowTemplate.Layout.Size,ClientData,ClientData.PaintBuffer,GlobalContext);
          }
          else
          {
            // Update runs before Paint so that the caption, geometry and colors just written are
            // applied to the template before it is drawn.
            this.RowTemplate.Update(GlobalContext);
            this.RowTemplate.Paint(handle,GlobalContext);
          }
          rect.Items[(int)(__g.Visuelembase.Constants2.CornerTopLeft)].Y = (short)(rect.Items[(int)(__g.Visuelembase.Constants2.CornerTopLeft)].Y + this.StepSize);
          rect.Items[(int)(__g.Visuelembase.Constants2.CornerTopRight)].Y = (short)(rect.Items[(int)(__g.Visuelembase.Constants2.CornerTopRight)].Y + this.StepSize);
          i = (short)(i + 1);
        }
      }
      return Paint;
    }
    /// <summary>
    /// Despite its name, this returns OverrideSecondaryLabels or SecondaryLabels. The choice
    /// follows the same DataSource and HasOverride test as GetRowElements.
    /// </summary>
    public virtual PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString[] GetPrimaryLabels(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) 
    {
      __GlobalContext __g = (__GlobalContext)GlobalContext;
      PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString[] GetPrimaryLabels;
      PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString[] GetPrimaryLabelsTmp1;
      if ((this.DataSource != __g.Visuelembase.Constants2.NullObject) && this.DataSource.HasOverride)
      {
        GetPrimaryLabelsTmp1 = this.DataSource.OverrideSecondaryLabels;
      }
      else
      {
        GetPrimaryLabelsTmp1 = this.SecondaryLabels;
      }
      GetPrimaryLabels = GetPrimaryLabelsTmp1;
      return GetPrimaryLabels;
    }
    /// <summary>
    /// Returns the TextBuffer array itself, so a caller that writes into it changes this element's
    /// text.
    /// </summary>
    public override char[] GetText(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) 
    {
      char[] GetText;
      GetText = TextBuffer;
      return GetText;
    }
    /// <summary>
    /// Always reports false.
    /// </summary>
    public virtual bool HasPendingScroll(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) 
    {
      bool HasPendingScroll = false;
      return HasPendingScroll;
    }
    /// <summary>
    /// Reports TotalItems as the alignment value.
    /// </summary>
    public override short GetAlignment(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) 
    {
      short GetAlignment;
      GetAlignment = @TotalItems;
      return GetAlignment;
    }
    /// <summary>
    /// Always reports 1.
    /// </summary>
    public override short GetOffsetY(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) 
    {
      short GetOffsetY;
      short offset;
      offset = (short)(1);
      GetOffsetY = offset;
      return GetOffsetY;
    }
    /// <summary>
    /// Lays out and captions one row button but does not draw it; PaintCell draws it afterwards.
    /// The rect parameter is replaced by a deep copy, so the caller's rectangle is never changed.
    /// The row button is found at index row - firstRow.
    /// </summary>
    public override bool PaintRow(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots rect, short row, short firstRow, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) 
    {
      __GlobalContext __g = (__GlobalContext)GlobalContext;
      rect = (ChildSlots)rect.__getDeepCopy(GlobalContext);
      bool PaintRow = false;
      short j;
      visuelems.ButtonElement[] elements;
      PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString[] secondaryLabels;
      PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString[] primaryLabels;
      elements = GetRowElements(GlobalContext);
      secondaryLabels = GetSecondaryLabels(GlobalContext);
      primaryLabels = GetPrimaryLabels(GlobalContext);
      // Work is done only when visible, when elements exist, and when the label array that the
      // Ct.zm flag selects below is present: the primary array when Ct.zm is set, else the secondary.
      if (this.Visible && (elements != __g.Visuelembase.Constants2.NullObject) && ((secondaryLabels != __g.Visuelembase.Constants2.NullObject && !__g.Visuelembase.Commands.IsPaused) || ((primaryLabels != __g.Visuelembase.Constants2.NullObject) && __g.Visuelembase.Commands.IsPaused)))
      {
        // Only the upper bound is checked, so callers must pass a row no smaller than firstRow.
        // For example, firstRow 3 and row 5 give index 2.
        j = (short)(row - firstRow);
        if (j < this.GetRowCount(GlobalContext))
        {
          // The position and size come straight from the rectangle corners: the width is
          // bottom-right X minus top-left X, and the height is bottom-left Y minus top-left Y.
          elements[j].Geometry.X = rect.Items[(int)(__g.Visuelembase.Constants2.CornerTopLeft)].X;
          elements[j].Geometry.Y = rect.Items[(int)(__g.Visuelembase.Constants2.CornerTopLeft)].Y;
          elements[j].Geometry.Extra1 = (short)(rect.Items[(int)(__g.Visuelembase.Constants2.CornerBottomRight)].X - rect.Items[(int)(__g.Visuelembase.Constants2.CornerTopLeft)].X);
          elements[j].Geometry.Extra2 = (short)(rect.Items[(int)(__g.Visuelembase.Constants2.CornerBottomLeft)].Y - rect.Items[(int)(__g.Visuelembase.Constants2.CornerTopLeft)].Y);
          // Style and Handler are assigned by reference, so every row button shares the element's
          // own objects.
          elements[j].FillAnimation = (ElementTransform)this.Style;
          elements[j].Layout = (TextStyle)this.Handler;
          elements[j].SetEnabled(false,GlobalContext);
          // Here the shading alternates by absolute row number: even rows take ExtentX and odd
          // rows ExtentY. PaintCell uses the same choice for its secondary color.
          if (this.ForceRedraw)
          {
            if (row % 2 == 0)
            {
              elements[j].SetRangeValue(this.ExtentX,GlobalContext);
            }
            else
            {
              elements[j].SetRangeValue(this.ExtentY,GlobalContext);
            }
          }
          // The caption is FirstIndex + row, with no minus 1 as in Paint. It is first written into
          // slot j of the chosen label array, so that array needs at least GetRowCount entries.
          // For example, FirstIndex 10 and row 5 store and show "15".
          if (__g.Visuelembase.Commands.IsPaused)
          {
            primaryLabels[j].__MOVE(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.INT_TO_STRING((short)(this.FirstIndex + row)));
            elements[j].TextValues.Caption = primaryLabels[j].value;
          }
          else
          {
            secondaryLabels[j].__MOVE(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.INT_TO_STRING((short)(this.FirstIndex + row)));
            elements[j].TextValues.Caption = secondaryLabels[j].value;
          }
          // Update applies the new geometry, layout and caption to the button before PaintCell
          // draws it.
          elements[j].Update(GlobalContext);
          ((ButtonElement)this.ListPanel).FillAnimation = (ElementTransform)this.Style;
        }
      }
      return PaintRow;
    }
    /// <summary>
    /// Ignores inCopyCode and always reports false.
    /// </summary>
    public override bool ValidateFlag(bool inCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) 
    {
      bool ValidateFlag = false;
      return ValidateFlag;
    }
    /// <summary>
    /// Draws one row button that PaintRow prepared. Unlike PaintRow, this checks that the index is
    /// not negative as well as below GetRowCount, so an out-of-range row does nothing.
    /// </summary>
    public override bool PaintCell(short row, short firstRow, long handle, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) 
    {
      __GlobalContext __g = (__GlobalContext)GlobalContext;
      bool PaintCell = false;
      short j;
      ChildSlots rect;
      ElementLook look = new ElementLook(GlobalContext);
      FontSettings font;
      FilledColorScheme colors = new FilledColorScheme(GlobalContext);
      visuelems.ButtonElement[] elements;
      bool drawFlag;
      j = (short)(row - firstRow);
      elements = GetRowElements(GlobalContext);
      if ((j < this.GetRowCount(GlobalContext)) && (j >= 0) && (elements != __g.Visuelembase.Constants2.NullObject))
      {
        if (this.UseTextDraw)
        {
          // The direct path takes its rectangle and font from the row button's own Bounds and
          // Layout, not from a rectangle passed in.
          rect = (ChildSlots)elements[j].Bounds.__getDeepCopy(GlobalContext);
          font = (FontSettings)elements[j].Layout.Font.__getDeepCopy(GlobalContext);
          if (row % 2 == 0)
          {
            colors.SecondaryColor = ((uint)(this.ExtentX) & 4294967295);
          }
          else
          {
            colors.SecondaryColor = ((uint)(this.ExtentY) & 4294967295);
          }
          colors.PrimaryColor = ((uint)(this.ExtentZ) & 4294967295);
          // IsPaintAll on the handle gives a single flag that is passed to both the edge drawing
          // and the text drawing.
          drawFlag = __g.Visuelembase.IsPaintAll(handle,GlobalContext);
          ClientData.GlobalData.ChartMath.DrawRegionEdges(rect,0,look,colors,drawFlag,ClientData,ClientData.PaintBuffer,GlobalContext);
          ClientData.GlobalData.ChartMath.DrawCharText(rect,font,elements[j].TextValues.Caption,__g.Visuelembase.Commands.IsPaused,elements[j].Layout.Style | elements[j].Layout.Size,drawFlag,ClientData,ClientData.PaintBuffer,GlobalContext);
        }
        else
        {
          // Without text drawing, the base PaintChild draws the button object.
          this.PaintChild(elements[j],handle,GlobalContext);
        }
      }
      return PaintCell;
    }
    /// <summary>
    /// Stores the offset without checking its range; the result is always false.
    /// </summary>
    public virtual bool SetScrollOffset(short offset, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) 
    {
      bool SetScrollOffset = false;
      ScrollOffset = offset;
      return SetScrollOffset;
    }
    /// <summary>
    /// Follows the same row walk as Paint, minus the ListPanel painting, and hands off to
    /// base.TrySetWidth when ShowFlag is set. A change to the row layout in one method has to be
    /// repeated in the other to keep them matching.
    /// </summary>
    public override bool TrySetWidth(long handle, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) 
    {
      __GlobalContext __g = (__GlobalContext)GlobalContext;
      bool TrySetWidth = false;
      short i;
      ChildSlots rect;
      ElementLook look = new ElementLook(GlobalContext);
      FontSettings font;
      FilledColorScheme colors = new FilledColorScheme(GlobalContext);
      if (this.ShowFlag)
      {
        base.TrySetWidth(handle,GlobalContext);
      }
      else
      {
        rect = (ChildSlots)this.DisplayRect.__getDeepCopy(GlobalContext);
        rect.Items[(int)(__g.Visuelembase.Constants2.CornerTopLeft)].Y = rect.Items[(int)(__g.Visuelembase.Constants2.CornerTopLeft)].Y;
        rect.Items[(int)(__g.Visuelembase.Constants2.CornerTopRight)].Y = rect.Items[(int)(__g.Visuelembase.Constants2.CornerTopLeft)].Y;
        if (this.ScrollEnabled)
        {
          rect.Items[(int)(__g.Visuelembase.Constants2.CornerTopLeft)].Y = (short)(rect.Items[(int)(__g.Visuelembase.Constants2.CornerTopLeft)].Y + this.StepSize);
          rect.Items[(int)(__g.Visuelembase.Constants2.CornerTopRight)].Y = (short)(rect.Items[(int)(__g.Visuelembase.Constants2.CornerTopRight)].Y + this.StepSize);
        }
        else
        {
          rect.Items[(int)(__g.Visuelembase.Constants2.CornerTopLeft)].Y = rect.Items[(int)(__g.Visuelembase.Constants2.CornerTopLeft)].Y;
          rect.Items[(int)(__g.Visuelembase.Constants2.CornerTopRight)].Y = rect.Items[(int)(__g.Visuelembase.Constants2.CornerTopLeft)].Y;
        }
        i = (short)(1);
        while (i <= this.VisibleRows)
        {
          // As in Paint, the bottom is the top plus StepSize, clamped to one below the DisplayRect
          // bottom.
          rect.Items[(int)(__g.Visuelembase.Constants2.CornerBottomLeft)].Y = (short)(rect.Items[(int)(__g.Visuelembase.Constants2.CornerTopLeft)].Y + this.StepSize);
          rect.Items[(int)(__g.Visuelembase.Constants2.CornerBottomRight)].Y = (short)(rect.Items[(int)(__g.Visuelembase.Constants2.CornerTopRight)].Y + this.StepSize);
          if (rect.Items[(int)(__g.Visuelembase.Constants2.CornerBottomLeft)].Y > (this.DisplayRect.Items[(int)(__g.Visuelembase.Constants2.CornerBottomLeft)].Y + 1))
          {
            rect.Items[(int)(__g.Visuelembase.Constants2.CornerBottomLeft)].Y = (short)(this.DisplayRect.Items[(int)(__g.Visuelembase.Constants2.CornerBottomLeft)].Y + 1);
            rect.Items[(int)(__g.Visuelembase.Constants2.CornerBottomRight)].Y = (short)(this.DisplayRect.Items[(int)(__g.Visuelembase.Constants2.CornerBottomLeft)].Y + 1);
          }
          // The caption number is FirstIndex + i - 1, matching Paint.
          LabelText.__MOVE(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.INT_TO_STRING((short)(this.FirstIndex + i - 1)));
          this.RowTemplate.TextValues.Caption = LabelText.value;
          this.RowTemplate.Geometry.X = 0;
          this.RowTemplate.Geometry.Y = 0;
          this.RowTemplate.Geometry.Extra1 = (short)(rect.Items[(int)(__g.Visuelembase.Constants2.CornerTopRight)].X - rect.Items[(int)(__g.Visuelembase.Constants2.CornerTopLeft)].X);
          this.RowTemplate.Geometry.Extra2 = (short)(rect.Items[(int)(__g.Visuelembase.Constants2.CornerBottomLeft)].Y - rect.Items[(int)(__g.Visuelembase.Constants2.CornerTopLeft)].Y);
          this.RowCursor.Effect.Movement.X = rect.Items[(int)(__g.Visuelembase.Constants2.CornerTopLeft)].X;
          this.RowCursor.Effect.Movement.Y = rect.Items[(int)(__g.Visuelembase.Constants2.CornerTopLeft)].Y;
          if (this.ForceRedraw)
          {
            if (i % 2 == 0)
            {
              this.RowTemplate.Colors.ColorMaskHigh = ((uint)(this.ExtentY) & 4294967295);
            }
            else
            {
              this.RowTemplate.Colors.ColorMaskHigh = ((uint)(this.ExtentX) & 4294967295);
            }
          }
          // As in Paint: the direct path uses ExtentZ as the primary color and alternating
          // secondary colors, and the other path updates and paints the template.
          if (this.UseTextDraw)
          {
            font = (FontSettings)this.RowTemplate.Layout.Font.__getDeepCopy(GlobalContext);
            if (i % 2 == 0)
            {
              colors.SecondaryColor = ((uint)(this.ExtentY) & 4294967295);
            }
            else
            {
              colors.SecondaryColor = ((uint)(this.ExtentX) & 4294967295);
            }
            colors.PrimaryColor = ((uint)(this.ExtentZ) & 4294967295);
            ClientData.GlobalData.ChartMath.DrawElementFrame(rect,0,look,colors,ClientData,ClientData.PaintBuffer,GlobalContext);
            ClientData.GlobalData.ChartMath.DrawText(rect,font,this.RowTemplate.TextValues.Caption,__g.Visuelembase.Commands.IsPaused,this.RowTemplate.Layout.Style | this.RowTemplate.Layout.Size,ClientData,ClientData.PaintBuffer,GlobalContext);
          }
          else
          {
            this.RowTemplate.Update(GlobalContext);
            this.RowTemplate.Paint(handle,GlobalContext);
          }
          rect.Items[(int)(__g.Visuelembase.Constants2.CornerTopLeft)].Y = (short)(rect.Items[(int)(__g.Visuelembase.Constants2.CornerTopLeft)].Y + this.StepSize);
          rect.Items[(int)(__g.Visuelembase.Constants2.CornerTopRight)].Y = (short)(rect.Items[(int)(__g.Visuelembase.Constants2.CornerTopRight)].Y + this.StepSize);
          i = (short)(i + 1);
        }
      }
      return TrySetWidth;
    }
    /// <summary>
    /// Base initialization runs first, then this class sets the text-draw mode, the colors, and the
    /// template and row buttons. ExtentZ takes textColor only in text-draw mode; otherwise it keeps
    /// whatever value it already had.
    /// </summary>
    public override bool Initialize(PELTELOR.ElreVia.VisuGenerated.IVisualisationIEC visualisation, long primaryColor, long secondaryColor, long extraColor, long textColor, bool useSecondary, bool useTextDraw, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) 
    {
      __GlobalContext __g = (__GlobalContext)GlobalContext;
      bool Initialize = false;
      short i;
      base.Initialize(visualisation,primaryColor,secondaryColor,extraColor,textColor,useSecondary,useTextDraw,GlobalContext);
      this.UseTextDraw = useTextDraw;
      if (this.UseTextDraw)
      {
        this.ExtentZ = ((uint)(textColor) & 4294967295);
      }
      // useSecondary picks which incoming color becomes the template's ColorMaskHigh.
      if (useSecondary)
      {
        this.RowTemplate.Colors.ColorMaskHigh = ((uint)(secondaryColor) & 4294967295);
      }
      else
      {
        this.RowTemplate.Colors.ColorMaskHigh = ((uint)(primaryColor) & 4294967295);
      }
      // The template is initialized, disabled and given textColor. RowCursor then becomes its
      // FillAnimation, so the per-row cursor moves in Paint reposition it.
      this.RowTemplate.Initialize(visualisation,GlobalContext);
      this.RowTemplate.SetEnabled(false,GlobalContext);
      this.RowTemplate.SetSourceValueA(textColor,GlobalContext);
      this.RowTemplate.FillAnimation = (ElementTransform)this.RowCursor;
      // This loop indexes RowElements directly from 0 to VisibleRows minus 1, not through
      // GetRowElements, so RowElements must hold at least VisibleRows entries. ApplyRowState runs
      // before each button's Initialize and reads ExtentZ, which is set above.
      if (this.RowElements != __g.Visuelembase.Constants2.NullObject)
      {
        i = (short)(0);
        while (i <= (this.VisibleRows - 1))
        {
          this.ApplyRowState(this.RowElements[i],GlobalContext);
          this.RowElements[i].Initialize(visualisation,GlobalContext);
          i = (short)(i + 1);
        }
      }
      return Initialize;
    }
    /// <summary>
    /// Builds the content region from DisplayRect through GetRegionOffset and RegionToRect. When
    /// DrawElementHandle reports a clip rectangle, the region is cut down to its intersection with
    /// that rectangle. The result is returned as a deep copy.
    /// </summary>
    public override PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle GetContentRegion(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) 
    {
      __GlobalContext __g = (__GlobalContext)GlobalContext;
      PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle GetContentRegion = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
      PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle region = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
      PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle clipRect = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
      bool hasClip = false;
      if (ClientData.GlobalData.ChartMath.DrawElementHandle(clipRect,GlobalContext))
      {
        hasClip = true;
      }
      region = __g.Visuelembase.RegionToRect(ClientData.GlobalData.ChartMath.GetRegionOffset(DisplayRect,GlobalContext),GlobalContext);
      if (hasClip)
      {
        region = __g.Visuelembase.IntersectRects(region,clipRect,GlobalContext);
      }
      GetContentRegion = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)region.__getDeepCopy(GlobalContext);
      return GetContentRegion;
    }
    /// <summary>
    /// With ForceRedraw, the button is given ExtentZ through SetSourceValueA; otherwise it copies
    /// the ListPanel's ColorMaskHigh.
    /// </summary>
    public virtual void ApplyRowState(visuelems.ButtonElement element, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) 
    {
      if (this.ForceRedraw)
      {
        element.SetSourceValueA(this.ExtentZ,GlobalContext);
      }
      else
      {
        element.Colors.ColorMaskHigh = ((uint)((this.ListPanel.Colors.ColorMaskHigh)) & 4294967295);
      }
    }
    /// <summary>
    /// When ShowFlag is clear, this paints only the ListPanel, and only when scrolling is on and
    /// there is at least one row.
    /// </summary>
    public override bool TrySetLeft(long handle, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) 
    {
      bool TrySetLeft = false;
      if (this.ShowFlag)
      {
        base.TrySetLeft(handle,GlobalContext);
      }
      else
      {
        if (this.ScrollEnabled & (0 < this.VisibleRows))
        {
          this.PaintChild((ButtonElement)this.ListPanel,handle,GlobalContext);
        }
      }
      return TrySetLeft;
    }
    /// <summary>
    /// Intentionally left empty in this class.
    /// </summary>
    public override void OnEmptyHook(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) 
    {
    }
    /// <summary>
    /// The count used as the loop bound in SetClientData and as the index bound in PaintRow and
    /// PaintCell. It is OverrideCount under an active override, else VisibleRows.
    /// </summary>
    public virtual short GetRowCount(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) 
    {
      __GlobalContext __g = (__GlobalContext)GlobalContext;
      short GetRowCount;
      short GetRowCountTmp1;
      if ((this.DataSource != __g.Visuelembase.Constants2.NullObject) && this.DataSource.HasOverride)
      {
        GetRowCountTmp1 = this.DataSource.OverrideCount;
      }
      else
      {
        GetRowCountTmp1 = this.VisibleRows;
      }
      GetRowCount = GetRowCountTmp1;
      return GetRowCount;
    }
    /// <summary>
    /// Despite its name, this returns OverrideLabels or Labels, using the same override test as the
    /// other getters.
    /// </summary>
    public virtual PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString[] GetSecondaryLabels(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) 
    {
      __GlobalContext __g = (__GlobalContext)GlobalContext;
      PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString[] GetSecondaryLabels;
      PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString[] GetSecondaryLabelsTmp1;
      if ((this.DataSource != __g.Visuelembase.Constants2.NullObject) && this.DataSource.HasOverride)
      {
        GetSecondaryLabelsTmp1 = this.DataSource.OverrideLabels;
      }
      else
      {
        GetSecondaryLabelsTmp1 = this.Labels;
      }
      GetSecondaryLabels = GetSecondaryLabelsTmp1;
      return GetSecondaryLabels;
    }
    /// <summary>
    /// Stores the index without a check; the new value shows up in captions on the next Paint,
    /// TrySetWidth or PaintRow.
    /// </summary>
    public virtual bool SetFirstIndex(short index, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) 
    {
      bool SetFirstIndex = false;
      FirstIndex = index;
      return SetFirstIndex;
    }
  }
  /// <summary>
  /// Holds replacement row buttons, two label arrays and a row count. ItemListElement reads them in
  /// place of its own fields only while HasOverride is true.
  /// </summary>
  public class ItemSource
  {
    public bool HasOverride;
    public visuelems.ButtonElement[] OverrideElements;
    public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString[] OverrideLabels;
    public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString[] OverrideSecondaryLabels;
    public short OverrideCount;
    /// <summary>
    /// Runs Reset, and through it __init, so a new source has HasOverride false and null arrays.
    /// </summary>
    public ItemSource(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      __GlobalContext __g = (__GlobalContext)GlobalContext;
      Reset(false,false,GlobalContext);
    }
    public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) 
    {
      __GlobalContext __g = (__GlobalContext)GlobalContext;
      HasOverride = (bool)(false);
      OverrideElements = null;
      OverrideLabels = null;
      OverrideSecondaryLabels = null;
      OverrideCount = (short)(0);
    }
    public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      __GlobalContext __g = (__GlobalContext)GlobalContext;
      ItemSource __res = new ItemSource(GlobalContext);
      __res.__MOVE(this,GlobalContext);
      return __res;
    }
    /// <summary>
    /// The arrays are assigned by reference, so a copy and its source share them.
    /// </summary>
    public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      ItemSource obj_ItemSource = (ItemSource)obj;
      this.HasOverride = obj_ItemSource.HasOverride;
      this.OverrideElements = obj_ItemSource.OverrideElements;
      this.OverrideLabels = obj_ItemSource.OverrideLabels;
      this.OverrideSecondaryLabels = obj_ItemSource.OverrideSecondaryLabels;
      this.OverrideCount = obj_ItemSource.OverrideCount;
    }
    /// <summary>
    /// Both flags are ignored; the method re-runs __init and reports false.
    /// </summary>
    public virtual bool Reset(bool initRetains, bool inCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) 
    {
      __init(GlobalContext);
      bool Reset = false;
      return Reset;
    }
  }
}
