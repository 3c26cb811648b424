/*
 * Configures one column of a table of cell elements. Generic string keys set and read its
 * settings, and its WinControlGroup overrides count, fetch, colour and style the cells. The cells
 * and their count come from the stored CellBlock when it is non-null and flagged IsModified,
 * otherwise from the column's own Children and ChildCount, and every cell-level method goes
 * through GetChildren2 and GetChildCount. CanAcceptNode stores that CellBlock, and TryAttach and
 * Initialize record the unselected font colours that CanAcceptSlotChild and TryAttachChild later
 * apply. IsChildSelectable decides for each row which colours and line mode a cell gets.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols {
	using System;
	using VisuInterfaceExtensions;
	using VisuGenerated;
	using PELTELOR.ElreVia.ConvertedIECCode;
	using System.Windows.Forms;
	using System.Drawing;
    public class TableColumnControl : WinControlGroup,PELTELOR.ElreVia.ConvertedIECCode.IGenericSetterProvider,PELTELOR.ElreVia.ConvertedIECCode.IGenericGetterProvider {
        /// <summary>
        /// Holds the caption that GetText hands to the translator; __init rebuilds it and __MOVE
        /// deep-copies it.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementTexts TextElements;
        /// <summary>
        /// Handler's font colour, masked to 32 bits, recorded by TryAttach after the base call;
        /// CanAcceptSlotChild paints unselected cells with it.
        /// </summary>
        public System.Int64 DefaultPosition;
        /// <summary>
        /// The template's font colour, masked to 32 bits, recorded by Initialize; TryAttachChild
        /// paints unselected cells with it.
        /// </summary>
        public System.Int64 ParentPosition;
        /// <summary>
        /// Cell block stored by CanAcceptNode. When it is non-null and IsModified, its Items and
        /// Index replace Children and ChildCount. __MOVE copies only the reference, so a copy and
        /// its source share the block.
        /// </summary>
        public CellBlock Container;
        /// <summary>
        /// Receives a fresh deep copy of a style for each selected cell, which is then handed to
        /// that cell. The selected font colour is therefore written to the copy and not to Handler
        /// or the template style.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle CurrentLayout;
        public ColumnTitle Title;
        /// <summary>
        /// Set to 1 by __init. CanAcceptSlotChild writes it to each cell's BoundsInfo.Style, and
        /// GetZOrder returns it unless both template flags are set.
        /// </summary>
        public System.Int16 TextAlignment;
        /// <summary>
        /// Together with UseTextAlignmentInTitle, it selects the template style in GetZOrder and
        /// GetStyle; on its own it is the value IsOverflowing reports.
        /// </summary>
        public System.Boolean UseTemplate;
        public System.Boolean UseTextAlignmentInTitle;
        public TableColumnControl(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) : base(GlobalContext) {
            __GlobalContext __fromglobalcontext = ((__GlobalContext)(GlobalContext));
            // ResetState reruns __init, which calls base.__init first, so both the base part and
            // the fields below start from their reset values.
            this.ResetState(false, false, GlobalContext);
        }
        
        public override void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            base.__init(GlobalContext);
            __GlobalContext __fromglobalcontext = ((__GlobalContext)(GlobalContext));
            this.TextElements = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementTexts(GlobalContext);
            this.DefaultPosition = 0L;
            this.ParentPosition = 0L;
            // With Container null, GetChildren2 and GetChildCount use Children and ChildCount
            // until CanAcceptNode stores a block.
            this.Container = null;
            this.CurrentLayout = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle(GlobalContext);
            this.Title = new ColumnTitle(GlobalContext);
            this.TextAlignment = 1;
            this.UseTemplate = false;
            this.UseTextAlignmentInTitle = false;
        }
        
        public override System.Object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext __fromglobalcontext = ((__GlobalContext)(GlobalContext));
            // The full constructor builds a reset instance, which __MOVE then overwrites field by
            // field from this one.
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols.TableColumnControl DeepCopyVar = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols.TableColumnControl(GlobalContext);
            DeepCopyVar.__MOVE(this, GlobalContext);
            return DeepCopyVar;
        }
        
        /// <summary>
        /// obj must be a TableColumnControl or the cast throws. Sub-objects that have their own
        /// __getDeepCopy are duplicated, and text buffers are moved in place with their own __MOVE.
        /// Visualisation, ClientData, Selection, Container and the Children and Slots arrays are
        /// copied as references and stay shared with the source.
        /// </summary>
        public override void __MOVE(System.Object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            TableColumnControl objTypeMoveVar = ((TableColumnControl)(obj));
            this.StepSize = objTypeMoveVar.StepSize;
            this.DisplayRect = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)(objTypeMoveVar.DisplayRect.__getDeepCopy(GlobalContext)));
            this.ScrollEnabled = objTypeMoveVar.ScrollEnabled;
            this.ClipFlag = objTypeMoveVar.ClipFlag;
            this.MaxY = objTypeMoveVar.MaxY;
            this.Layout = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme)(objTypeMoveVar.Layout.__getDeepCopy(GlobalContext)));
            this.ListPanel = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems.ButtonElement)(objTypeMoveVar.ListPanel.__getDeepCopy(GlobalContext)));
            this.Style = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementTransform)(objTypeMoveVar.Style.__getDeepCopy(GlobalContext)));
            this.Visualisation = objTypeMoveVar.Visualisation;
            this.ClientData = objTypeMoveVar.ClientData;
            this.Visible = objTypeMoveVar.Visible;
            this.Binding = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook)(objTypeMoveVar.Binding.__getDeepCopy(GlobalContext)));
            this.Handler = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle)(objTypeMoveVar.Handler.__getDeepCopy(GlobalContext)));
            this.ElementLayout = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme)(objTypeMoveVar.ElementLayout.__getDeepCopy(GlobalContext)));
            this.FirstRow = objTypeMoveVar.FirstRow;
            this.RowCount = objTypeMoveVar.RowCount;
            this.TextBuffer = objTypeMoveVar.TextBuffer;
            this.ShowFlag = objTypeMoveVar.ShowFlag;
            this.Selection = objTypeMoveVar.Selection;
            this.ColumnIndex = objTypeMoveVar.ColumnIndex;
            this.ExtentX = objTypeMoveVar.ExtentX;
            this.ExtentY = objTypeMoveVar.ExtentY;
            this.ExtentZ = objTypeMoveVar.ExtentZ;
            this.ForceRedraw = objTypeMoveVar.ForceRedraw;
            this.ActionHandler = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle)(objTypeMoveVar.ActionHandler.__getDeepCopy(GlobalContext)));
            this.Offset = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)(objTypeMoveVar.Offset.__getDeepCopy(GlobalContext)));
            this.SecondOffset = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)(objTypeMoveVar.SecondOffset.__getDeepCopy(GlobalContext)));
            this.OriginalRect = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)(objTypeMoveVar.OriginalRect.__getDeepCopy(GlobalContext)));
            this.Tick = objTypeMoveVar.Tick;
            // These buffers already exist in the target and receive the source's contents, rather
            // than being replaced by new objects.
            this.Label.__MOVE(objTypeMoveVar.Label);
            this.Text.__MOVE(objTypeMoveVar.Text);
            this.RenderState = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementTransform)(objTypeMoveVar.RenderState.__getDeepCopy(GlobalContext)));
            this.SelectedIndex = objTypeMoveVar.SelectedIndex;
            this.EmptyText.__MOVE(objTypeMoveVar.EmptyText);
            this.PrefixFormat.__MOVE(objTypeMoveVar.PrefixFormat);
            this.SuffixFormat.__MOVE(objTypeMoveVar.SuffixFormat);
            this.ValueBuffer.__MOVE(objTypeMoveVar.ValueBuffer);
            this.ItemHeight = objTypeMoveVar.ItemHeight;
            this.HasTextOverride = objTypeMoveVar.HasTextOverride;
            this.Ownership = ((OwnershipState)(objTypeMoveVar.Ownership.__getDeepCopy(GlobalContext)));
            this.IsHovered2 = objTypeMoveVar.IsHovered2;
            this.IsFocused = objTypeMoveVar.IsFocused;
            // Deep-copies the template, so the source must have one; a null TemplateElement makes
            // this call throw.
            this.TemplateElement = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems.VisualElement)(objTypeMoveVar.TemplateElement.__getDeepCopy(GlobalContext)));
            this.ItemCount = objTypeMoveVar.ItemCount;
            this.ScrollOffset = objTypeMoveVar.ScrollOffset;
            // Only the array references are copied, so changing a cell through the copy also
            // changes it in the source.
            this.Children = objTypeMoveVar.Children;
            this.ChildCount = objTypeMoveVar.ChildCount;
            this.Slots = objTypeMoveVar.Slots;
            this.SlotCount = objTypeMoveVar.SlotCount;
            this.TextElements = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementTexts)(objTypeMoveVar.TextElements.__getDeepCopy(GlobalContext)));
            this.DefaultPosition = objTypeMoveVar.DefaultPosition;
            this.ParentPosition = objTypeMoveVar.ParentPosition;
            this.Container = objTypeMoveVar.Container;
            this.CurrentLayout = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle)(objTypeMoveVar.CurrentLayout.__getDeepCopy(GlobalContext)));
            this.Title = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols.ColumnTitle)(objTypeMoveVar.Title.__getDeepCopy(GlobalContext)));
            this.TextAlignment = objTypeMoveVar.TextAlignment;
            this.UseTemplate = objTypeMoveVar.UseTemplate;
            this.UseTextAlignmentInTitle = objTypeMoveVar.UseTextAlignmentInTitle;
        }
        
        /// <summary>
        /// Keys are matched after ToLowerInvariant, so "UseTemplate" and "usetemplate" hit the same
        /// branch, and an unknown key changes nothing. Any exception, such as a null key, a boxed
        /// value of the wrong type or a number outside Int16 range, is caught and logged, and the
        /// field keeps its old value.
        /// </summary>
        public void SetValueGeneric(System.String key, System.Object value) {
            try {
                System.String keyLower = key.ToLowerInvariant();
                if ((keyLower.Equals("title.pstcolumntitle") == true)) {
                    // Stores the caller's array itself, not a copy, so later changes to that array
                    // show in the title.
                    this.Title.TitleText = ((System.Char[])(value));
                }
                else if ((keyLower.Equals("title.stextid") == true)) {
                    // The string is wrapped in a new __IecString, so the field gets a fresh object
                    // on each set.
                    this.Title.TitleTextId = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(((System.String)(value)));
                }
                else if ((keyLower.Equals("textalignment") == true)) {
                    // Convert.ToInt16 accepts any convertible number or numeric string; for
                    // example, 70000 throws OverflowException, which the catch below logs.
                    this.TextAlignment = System.Convert.ToInt16(value);
                }
                else if ((keyLower.Equals("usetemplate") == true)) {
                    // Direct unboxing: only a boxed bool passes, and the string "true" or the int
                    // 1 throws InvalidCastException.
                    this.UseTemplate = ((System.Boolean)(value));
                }
                else if ((keyLower.Equals("usetextalignmentintitle") == true)) {
                    this.UseTextAlignmentInTitle = ((System.Boolean)(value));
                }
                else if ((keyLower.Equals("m_scolumnvariable") == true)) {
                    this.ValueBuffer = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(((System.String)(value)));
                }
                else if ((keyLower.Equals("width") == true)) {
                    // The "width" key is stored in ItemHeight, and GetValueGeneric reads it back
                    // from the same field.
                    this.ItemHeight = System.Convert.ToInt16(value);
                }
                else if ((keyLower.Equals("m_bbitmapcolumn") == true)) {
                    this.HasTextOverride = ((System.Boolean)(value));
                }
                else if ((keyLower.Equals("bitmapconfiguration.drawmode") == true)) {
                    // The three bitmapconfiguration keys write into this instance's Ownership
                    // object, which __MOVE deep-copies.
                    this.Ownership.Kind = System.Convert.ToInt16(value);
                }
                else if ((keyLower.Equals("bitmapconfiguration.m_btransparent") == true)) {
                    this.Ownership.IsOwned = ((System.Boolean)(value));
                }
                else if ((keyLower.Equals("bitmapconfiguration.m_dwtransparentcolor") == true)) {
                    this.Ownership.OwnerHandle = System.Convert.ToInt64(value);
                }
                else if ((keyLower.Equals("editable") == true)) {
                    this.IsHovered2 = ((System.Boolean)(value));
                }
                else if ((keyLower.Equals("selected") == true)) {
                    this.IsFocused = ((System.Boolean)(value));
                }
                else if ((keyLower.Equals("template") == true)) {
                    // Stores the element reference. TryAttachChild, Initialize, GetZOrder and
                    // GetStyle read from it, so it must be set before they run.
                    this.TemplateElement = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems.VisualElement)(value));
                }
                else if ((keyLower.Equals("rowcount") == true)) {
                    this.ItemCount = System.Convert.ToInt16(value);
                }
                else if ((keyLower.Equals("columntype") == true)) {
                    this.ScrollOffset = System.Convert.ToInt16(value);
                }
                else if ((keyLower.Equals("m_arrcells") == true)) {
                    // Keeps the caller's array. GetChildren2 returns it while no modified
                    // Container is attached, and the count set by m_icountcells limits how many
                    // entries GetTimestamp reads.
                    this.Children = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems.VisualElement[])(value));
                }
                else if ((keyLower.Equals("m_icountcells") == true)) {
                    this.ChildCount = System.Convert.ToInt16(value);
                }
                else if ((keyLower.Equals("m_arrvisufbanalyzetextvars") == true)) {
                    this.Slots = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DateTimeVariable[])(value));
                }
                else if ((keyLower.Equals("m_iarrayindex") == true)) {
                    this.SlotCount = System.Convert.ToInt16(value);
                }
            }
            catch (System.Exception e) {
                // Failures are reported only on the console and swallowed, so the caller gets no
                // signal that the assignment was skipped.
                System.Console.WriteLine((("Invalid assignment: key = " + key) 
                                + (", value = " + value)));
                System.Console.WriteLine(e.StackTrace);
            }
        }
        
        /// <summary>
        /// Mirrors the keys of SetValueGeneric and returns the current field boxed, or null for an
        /// unknown key. ToLowerInvariant runs outside any try block, so a null key throws here
        /// instead of being logged.
        /// </summary>
        public System.Object GetValueGeneric(System.String key) {
            System.Object retval = null;
            System.String keyLower = key.ToLowerInvariant();
            if ((keyLower.Equals("title.pstcolumntitle") == true)) {
                // Array and buffer fields are returned as the live objects, so a caller changing
                // them changes this column.
                retval = this.Title.TitleText;
            }
            else if ((keyLower.Equals("title.stextid") == true)) {
                retval = this.Title.TitleTextId;
            }
            else if ((keyLower.Equals("textalignment") == true)) {
                retval = this.TextAlignment;
            }
            else if ((keyLower.Equals("usetemplate") == true)) {
                retval = this.UseTemplate;
            }
            else if ((keyLower.Equals("usetextalignmentintitle") == true)) {
                retval = this.UseTextAlignmentInTitle;
            }
            else if ((keyLower.Equals("m_scolumnvariable") == true)) {
                retval = this.ValueBuffer;
            }
            else if ((keyLower.Equals("width") == true)) {
                retval = this.ItemHeight;
            }
            else if ((keyLower.Equals("m_bbitmapcolumn") == true)) {
                retval = this.HasTextOverride;
            }
            else if ((keyLower.Equals("bitmapconfiguration.drawmode") == true)) {
                retval = this.Ownership.Kind;
            }
            else if ((keyLower.Equals("bitmapconfiguration.m_btransparent") == true)) {
                retval = this.Ownership.IsOwned;
            }
            else if ((keyLower.Equals("bitmapconfiguration.m_dwtransparentcolor") == true)) {
                retval = this.Ownership.OwnerHandle;
            }
            else if ((keyLower.Equals("editable") == true)) {
                retval = this.IsHovered2;
            }
            else if ((keyLower.Equals("selected") == true)) {
                retval = this.IsFocused;
            }
            else if ((keyLower.Equals("template") == true)) {
                retval = this.TemplateElement;
            }
            else if ((keyLower.Equals("rowcount") == true)) {
                retval = this.ItemCount;
            }
            else if ((keyLower.Equals("columntype") == true)) {
                retval = this.ScrollOffset;
            }
            else if ((keyLower.Equals("m_arrcells") == true)) {
                retval = this.Children;
            }
            else if ((keyLower.Equals("m_icountcells") == true)) {
                retval = this.ChildCount;
            }
            else if ((keyLower.Equals("m_arrvisufbanalyzetextvars") == true)) {
                retval = this.Slots;
            }
            else if ((keyLower.Equals("m_iarrayindex") == true)) {
                retval = this.SlotCount;
            }
            return retval;
        }
        
        /// <summary>
        /// Ignores both flags, reruns __init and returns false in every case.
        /// </summary>
        public override System.Boolean ResetState(System.Boolean initRetains, System.Boolean inCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            this.__init(GlobalContext);
            System.Boolean FunctionReturn = false;
            return FunctionReturn;
        }
        
        /// <summary>
        /// Returns false in every case without reading any state.
        /// </summary>
        public override System.Boolean ValidateFlag(System.Boolean inCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            System.Boolean FunctionReturn = false;
            return FunctionReturn;
        }
        
        /// <summary>
        /// Takes the cell at cellIndex from the current cell source and returns its tooltip. The
        /// index is not range-checked, so an index outside the array throws
        /// IndexOutOfRangeException and a null array throws NullReferenceException.
        /// </summary>
        public virtual System.Char[] GetCellTooltip(System.Int16 cellIndex, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            System.Char[] FunctionReturn = null;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems.VisualElement[] VisuelementTabTmp = null;
            VisuelementTabTmp = this.GetChildren2(GlobalContext);
            FunctionReturn = VisuelementTabTmp[cellIndex].GetTooltip(GlobalContext);
            return FunctionReturn;
        }
        
        /// <summary>
        /// Returns the stored Container as a WinControlState, or null before CanAcceptNode has run.
        /// </summary>
        public override WinControlState GetBounds(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            WinControlState FunctionReturn = null;
            WinControlState ReferenceTmp = null;
            ReferenceTmp = this.Container;
            FunctionReturn = ReferenceTmp;
            return FunctionReturn;
        }
        
        /// <summary>
        /// Delegates to the base and discards its result, so it reports false in every case.
        /// </summary>
        public override System.Boolean TrySetLeft(System.Int64 left, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            System.Boolean FunctionReturn = false;
            base.TrySetLeft(left, GlobalContext);
            return FunctionReturn;
        }
        
        /// <summary>
        /// Reports the UseTemplate flag and nothing else.
        /// </summary>
        public override System.Boolean IsOverflowing(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            System.Boolean FunctionReturn = false;
            System.Boolean AutoScrollActiveTmp = false;
            AutoScrollActiveTmp = this.UseTemplate;
            FunctionReturn = AutoScrollActiveTmp;
            return FunctionReturn;
        }
        
        /// <summary>
        /// Uses the same source and the same unchecked index as GetCellTooltip, but returns the
        /// element itself.
        /// </summary>
        public virtual PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC GetCell(System.Int16 cellIndex, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC FunctionReturn = null;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems.VisualElement[] VisuelementTabTmp = null;
            VisuelementTabTmp = this.GetChildren2(GlobalContext);
            FunctionReturn = VisuelementTabTmp[cellIndex];
            return FunctionReturn;
        }
        
        /// <summary>
        /// Combines the surface flags of cells 0 to count-1 with bitwise AND, each masked to the
        /// low 32 bits, so a bit survives only if every cell has it. Example with flags 0b1101,
        /// 0b0111 and 0b0101: 0b1101 &amp; 0b0111 gives 0b0101, and &amp; 0b0101 gives 0b0101. A
        /// null array or a count of zero or less gives 0, and the count must not exceed the array
        /// length.
        /// </summary>
        public override System.Int64 GetTimestamp(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext __fromglobalcontext = ((__GlobalContext)(GlobalContext));
            System.Int64 FunctionReturn = 0;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems.VisualElement[] VisuelementTabTmp = null;
            System.Int16 CountCellsTmp = 0;
            System.Int16 iCounter = 0;
            VisuelementTabTmp = this.GetChildren2(GlobalContext);
            CountCellsTmp = this.GetChildCount(GlobalContext);
            if (((VisuelementTabTmp == __fromglobalcontext.Visuelembase.Constants2.NullObject) 
                        == false)) {
                if ((CountCellsTmp > 0)) {
                    FunctionReturn = (VisuelementTabTmp[0].GetSurfaceFlags(GlobalContext) 
                                & 4294967295);
                    // Element 0 already seeded the result, so the loop starts at 1; with a count
                    // of 1, it does not run.
                    for (iCounter = 1; (iCounter <= (CountCellsTmp - 1)); iCounter++) {
                        FunctionReturn = (FunctionReturn 
                                    & VisuelementTabTmp[iCounter].GetSurfaceFlags(GlobalContext) 
                                    & 4294967295);
                    }
                }
            }
            return FunctionReturn;
        }
        
        /// <summary>
        /// Reads IsFocused from the Source of the cell's ChoiceState, with the same unchecked index
        /// as GetCell.
        /// </summary>
        public virtual System.Boolean GetCellFlag(System.Int16 cellIndex, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            System.Boolean FunctionReturn = false;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems.VisualElement[] VisuelementTabTmp = null;
            VisuelementTabTmp = this.GetChildren2(GlobalContext);
            FunctionReturn = VisuelementTabTmp[cellIndex].ChoiceState.Source.IsFocused;
            return FunctionReturn;
        }
        
        /// <summary>
        /// Decides whether row rowIndex is drawn as selected. The row test is rowIndex equal to
        /// Selection.GetIndex while IsActive; the column test is ColumnIndex equal to GetShortValue
        /// while IsChecked. Priority 1 needs both tests, 2 only the row test, 3 only the column
        /// test and 4 either one; any other priority, or a null Selection, gives false. Example:
        /// Priority 2, GetIndex 5, IsActive true and rowIndex 5 gives true whatever the column.
        /// </summary>
        public override System.Boolean IsChildSelectable(System.Int16 rowIndex, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext __fromglobalcontext = ((__GlobalContext)(GlobalContext));
            System.Boolean FunctionReturn = false;
            System.Boolean SelectedIndex = false;
            System.Boolean UseClickedMode = false;
            System.Boolean UseDoubleClickMode = false;
            if (((((System.Object)(this.Selection)) == __fromglobalcontext.Visuelembase.Constants2.NullObject) 
                        == false)) {
                // The non-short-circuit & evaluates both Selection calls every time.
                UseClickedMode = ((rowIndex == this.Selection.GetIndex(GlobalContext)) 
                            & this.Selection.IsActive(GlobalContext));
                UseDoubleClickMode = ((this.ColumnIndex == this.Selection.GetShortValue(GlobalContext)) 
                            & this.Selection.IsChecked(GlobalContext));
                if ((this.Selection.Priority == 1)) {
                    SelectedIndex = (UseClickedMode & UseDoubleClickMode);
                }
                else if ((this.Selection.Priority == 3)) {
                    SelectedIndex = UseDoubleClickMode;
                }
                else if ((this.Selection.Priority == 2)) {
                    SelectedIndex = UseClickedMode;
                }
                else if ((this.Selection.Priority == 4)) {
                    SelectedIndex = (UseClickedMode | UseDoubleClickMode);
                }
            }
            FunctionReturn = SelectedIndex;
            return FunctionReturn;
        }
        
        /// <summary>
        /// Styles the cell for row rowIndex and binds it to textVariable; it returns false in every
        /// case. With ForceRedraw set, colours come from ExtentZ, ExtentX and ExtentY, otherwise
        /// from ElementLayout. A selected row instead takes Selection.ForeColor as its secondary
        /// colour and, if Selection.IsEnabled, the selected line width as LayoutMetrics.Mode, which
        /// is otherwise 1.
        /// </summary>
        public override System.Boolean CanAcceptSlotChild(System.Int16 rowIndex, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DateTimeVariable textVariable, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems.VisualElement cell, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext __fromglobalcontext = ((__GlobalContext)(GlobalContext));
            System.Boolean FunctionReturn = false;
            System.Boolean Selected = false;
            Selected = this.IsChildSelectable(rowIndex, GlobalContext);
            if ((this.ForceRedraw == true)) {
                // Masking with 4294967295 keeps the low 32 bits; for example, a value of -1
                // becomes 4294967295.
                cell.ValueSnapshot.NormalColors.PrimaryColor = (this.ExtentZ & 4294967295);
            }
            else {
                cell.ValueSnapshot.NormalColors.PrimaryColor = (this.ElementLayout.PrimaryColor & 4294967295);
            }
            cell.LayoutMetrics.Mode = 1;
            if ((this.IsChildSelectable(rowIndex, GlobalContext) == true)) {
                cell.ValueSnapshot.NormalColors.SecondaryColor = (this.Selection.ForeColor & 4294967295);
                if ((this.Selection.IsEnabled == true)) {
                    cell.LayoutMetrics.Mode = __fromglobalcontext.Visuelemswincontrols.VisuConstants.SelectedLineWidth;
                }
            }
            else {
                if ((this.ForceRedraw == true)) {
                    // Alternates stripes by row parity: row 4 gets ExtentX and row 5 gets ExtentY.
                    if (((rowIndex % 2) == 0)) {
                        cell.ValueSnapshot.NormalColors.SecondaryColor = (this.ExtentX & 4294967295);
                    }
                    else {
                        cell.ValueSnapshot.NormalColors.SecondaryColor = (this.ExtentY & 4294967295);
                    }
                }
                else {
                    cell.ValueSnapshot.NormalColors.SecondaryColor = (this.ElementLayout.SecondaryColor & 4294967295);
                }
            }
            // The caption follows the global pause flag: SuffixFormat while paused, PrefixFormat
            // otherwise.
            if ((__fromglobalcontext.Visuelembase.Commands.IsPaused == true)) {
                cell.TextData.Caption = this.SuffixFormat.value;
            }
            else {
                cell.TextData.Caption = this.PrefixFormat.value;
            }
            cell.Label = this.EmptyText.value;
            // A selected cell gets a private deep copy of Handler, kept in CurrentLayout, so its
            // selected font colour does not reach Handler. An unselected cell shares Handler
            // itself, so the font colour and the Style written below land in Handler and in every
            // cell sharing it.
            if ((Selected == true)) {
                this.CurrentLayout = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle)(this.Handler.__getDeepCopy(GlobalContext)));
                cell.BoundsInfo = this.CurrentLayout;
                cell.BoundsInfo.Font.Color = (this.Selection.BackColor & 4294967295);
            }
            else {
                cell.BoundsInfo = this.Handler;
                cell.BoundsInfo.Font.Color = (this.DefaultPosition & 4294967295);
            }
            cell.BoundsInfo.Style = this.TextAlignment;
            // The DateTimeVariable is cast through object, so the object passed must actually be a
            // TextVariableElement or the cast throws.
            cell.EventHandler = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextVariableElement)(((System.Object)(textVariable))));
            // RawValue is the visu type code looked up for ScrollOffset, which the "columntype"
            // key sets, converted from INT to UINT and then to DWORD, and masked to 32 bits.
            cell.EventHandler.RawValue = (PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.INT_TO_DWORD(__fromglobalcontext.Visuelembase.Visu_FctGetVisuType(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.INT_TO_UINT(this.ScrollOffset), 
                            GlobalContext)) & 4294967295);
            cell.EventHandler.TypeCode = 1;
            return FunctionReturn;
        }
        
        /// <summary>
        /// Prepares a cell from TemplateElement and then applies the selection colours; it returns
        /// false in every case. The cell is marked requested, takes the template's display mode and
        /// dynamic-values flag, and gets its own deep copies of the template's value snapshot,
        /// layout metrics, dynamic data and texts. TemplateElement must be set before this runs.
        /// </summary>
        public override System.Boolean TryAttachChild(System.Int16 rowIndex, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems.VisualElement cell, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext __fromglobalcontext = ((__GlobalContext)(GlobalContext));
            System.Boolean FunctionReturn = false;
            System.Boolean Selected = false;
            // The check only skips writing a flag that is already true; either way, IsRequested
            // ends true.
            if ((cell.IsRequested == false)) {
                cell.IsRequested = true;
            }
            Selected = this.IsChildSelectable(rowIndex, GlobalContext);
            cell.DisplayMode = this.TemplateElement.DisplayMode;
            cell.ValueSnapshot = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.StyleSet)(this.TemplateElement.ValueSnapshot.__getDeepCopy(GlobalContext)));
            cell.LayoutMetrics = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ScaleState)(this.TemplateElement.LayoutMetrics.__getDeepCopy(GlobalContext)));
            cell.UsesDynamicValues = this.TemplateElement.UsesDynamicValues;
            cell.DynamicData = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.GradientData)(this.TemplateElement.DynamicData.__getDeepCopy(GlobalContext)));
            // A selected cell takes Selection.ForeColor as its secondary colour; its Mode is the
            // selected line width when Selection.IsEnabled, else the template's own Mode.
            if ((Selected == true)) {
                cell.ValueSnapshot.NormalColors.SecondaryColor = (this.Selection.ForeColor & 4294967295);
                if ((this.Selection.IsEnabled == true)) {
                    cell.LayoutMetrics.Mode = __fromglobalcontext.Visuelemswincontrols.VisuConstants.SelectedLineWidth;
                }
                else {
                    cell.LayoutMetrics.Mode = this.TemplateElement.LayoutMetrics.Mode;
                }
            }
            cell.TextData = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementTexts)(this.TemplateElement.TextData.__getDeepCopy(GlobalContext)));
            // As in CanAcceptSlotChild, only a selected cell gets a private style copy. Otherwise
            // the cell shares the template's BoundsInfo, and the ParentPosition font colour is
            // written into that shared style.
            if ((Selected == true)) {
                this.CurrentLayout = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle)(this.TemplateElement.BoundsInfo.__getDeepCopy(GlobalContext)));
                cell.BoundsInfo = this.CurrentLayout;
                cell.BoundsInfo.Font.Color = (this.Selection.BackColor & 4294967295);
            }
            else {
                cell.BoundsInfo = this.TemplateElement.BoundsInfo;
                cell.BoundsInfo.Font.Color = (this.ParentPosition & 4294967295);
            }
            return FunctionReturn;
        }
        
        /// <summary>
        /// With both UseTemplate and UseTextAlignmentInTitle set, returns the template's
        /// BoundsInfo.Style, or 1 if that style is null; otherwise it returns TextAlignment, which
        /// __init sets to 1. When both flags are set, TemplateElement itself must not be null.
        /// </summary>
        public override System.Int16 GetZOrder(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext __fromglobalcontext = ((__GlobalContext)(GlobalContext));
            System.Int16 FunctionReturn = 0;
            if ((this.UseTemplate == true && this.UseTextAlignmentInTitle == true)) {
                if ((((System.Object)(this.TemplateElement.BoundsInfo)) == __fromglobalcontext.Visuelembase.Constants2.NullObject)) {
                    FunctionReturn = 1;
                }
                else {
                    FunctionReturn = this.TemplateElement.BoundsInfo.Style;
                }
            }
            else {
                FunctionReturn = this.TextAlignment;
            }
            return FunctionReturn;
        }
        
        /// <summary>
        /// Returns the same stored Container as GetBounds, typed as CellBlock, or null before
        /// CanAcceptNode.
        /// </summary>
        public override CellBlock GetActiveItem(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            CellBlock FunctionReturn = null;
            CellBlock Table2DTmp = null;
            Table2DTmp = this.Container;
            FunctionReturn = Table2DTmp;
            return FunctionReturn;
        }
        
        /// <summary>
        /// Returns Container.Index when a Container is stored and IsModified, else ChildCount.
        /// GetChildren2 applies the same test, so GetTimestamp reads its count and its array from
        /// one source.
        /// </summary>
        public override System.Int16 GetChildCount(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext __fromglobalcontext = ((__GlobalContext)(GlobalContext));
            System.Int16 FunctionReturn = 0;
            System.Int16 rtVal = 0;
            if (((((System.Object)(this.Container)) == __fromglobalcontext.Visuelembase.Constants2.NullObject) 
                        == false) 
                        && (this.Container.IsModified == true)) {
                rtVal = this.Container.Index;
            }
            else {
                rtVal = this.ChildCount;
            }
            FunctionReturn = rtVal;
            return FunctionReturn;
        }
        
        /// <summary>
        /// Picks the cell array by the same test as GetChildCount; a stored but unmodified
        /// Container is ignored and Children is used.
        /// </summary>
        public override PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems.VisualElement[] GetChildren2(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext __fromglobalcontext = ((__GlobalContext)(GlobalContext));
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems.VisualElement[] FunctionReturn = null;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems.VisualElement[] rtVal = null;
            if (((((System.Object)(this.Container)) == __fromglobalcontext.Visuelembase.Constants2.NullObject) 
                        == false) 
                        && (this.Container.IsModified == true)) {
                rtVal = this.Container.Items;
            }
            else {
                rtVal = this.Children;
            }
            FunctionReturn = rtVal;
            return FunctionReturn;
        }
        
        public override System.Boolean TryAttach(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle style, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            // The base receives a deep copy of style rather than the caller's object; reassigning
            // the parameter does not affect the caller's variable.
            style = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle)(style.__getDeepCopy(GlobalContext)));
            System.Boolean FunctionReturn = false;
            FunctionReturn = base.TryAttach(style, GlobalContext);
            // Reads Handler after the base call and masks its font colour to 32 bits;
            // CanAcceptSlotChild gives this colour to unselected cells.
            this.DefaultPosition = (this.Handler.Font.Color & 4294967295);
            return FunctionReturn;
        }
        
        /// <summary>
        /// Overrides the base hook with an empty body, so this column runs no code for it.
        /// </summary>
        public override void OnEmptyHook(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
        }
        
        /// <summary>
        /// Stores state as Container through an object cast: a state that is not a CellBlock throws
        /// InvalidCastException, and null clears Container. It returns false in every case.
        /// </summary>
        public override System.Boolean CanAcceptNode(WinControlState state, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            System.Boolean FunctionReturn = false;
            this.Container = ((CellBlock)(((System.Object)(state))));
            return FunctionReturn;
        }
        
        /// <summary>
        /// Runs the base initialisation, then records the template's font colour, masked to 32
        /// bits, as ParentPosition for TryAttachChild. TemplateElement and its BoundsInfo must
        /// already be set.
        /// </summary>
        public override System.Boolean Initialize(PELTELOR.ElreVia.VisuGenerated.IVisualisationIEC visualisation, System.Int64 left, System.Int64 top, System.Int64 right, System.Int64 bottom, System.Boolean visible, System.Boolean enabled, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            System.Boolean FunctionReturn = false;
            base.Initialize(visualisation, left, top, right, bottom, visible, enabled, GlobalContext);
            this.ParentPosition = (this.TemplateElement.BoundsInfo.Font.Color & 4294967295);
            return FunctionReturn;
        }
        
        /// <summary>
        /// Returns the template's style object itself, not a copy, when both template flags are
        /// set; otherwise it returns null.
        /// </summary>
        public override PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle GetStyle(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext __fromglobalcontext = ((__GlobalContext)(GlobalContext));
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle FunctionReturn = null;
            if ((this.UseTemplate == true && this.UseTextAlignmentInTitle == true)) {
                FunctionReturn = this.TemplateElement.BoundsInfo;
            }
            else {
                FunctionReturn = null;
            }
            return FunctionReturn;
        }
        
        /// <summary>
        /// Loads the title characters into TextElements.Caption, then passes TextElements, the
        /// visualisation's namespace and TitleTextId to the translator's GetLanguageText. It
        /// returns Caption as it stands after that call. Visualisation and its translator must not
        /// be null.
        /// </summary>
        public override System.Char[] GetText(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext __fromglobalcontext = ((__GlobalContext)(GlobalContext));
            System.Char[] FunctionReturn = null;
            PELTELOR.ElreVia.VisuGenerated.IVisuTextTranslator translatorClassInstanceTmp = null;
            translatorClassInstanceTmp = this.Visualisation.GetTranslator(((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext)));
            this.TextElements.Caption = this.Title.TitleText;
            translatorClassInstanceTmp.GetLanguageText(((PELTELOR.ElreVia.VisuGenerated.IVisuStructElementTexts)(this.TextElements)), ((PELTELOR.ElreVia.VisuGenerated.IVisuStructDynamicTexts)(null)), 
                this.Visualisation.GetNamespace(((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext))), 
                this.Title.TitleTextId.value, ((System.Char[])(null)), ((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext)));
            FunctionReturn = this.TextElements.Caption;
            return FunctionReturn;
        }
    }
}
