/*
 * Implements an alarm table element that reads alarm rows through ElementCall requests carried in
 * ehh, sorts them, paints them as a grid and tracks selection, sort order and keyboard focus.
 * Initialize compacts the column list, and ly derives Bounds from Position, wires the scroll
 * helper fys and fills gcp with one comparer per column type. On each cycle Update fetches rows,
 * sorts them with gmm and refreshes fys. GetUpdateRects then compares the live state in dzj with
 * the snapshot in dzj.gae, invalidates only what changed and stores a new snapshot. PaintContent
 * draws frame, header, row numbers and cells; HandleInput turns header clicks into sort changes
 * and row clicks into a selection; ComputeHitMask sends focus entry to adq and navigation to ads.
 * Many hooks are virtual members that return false, zero or null here, so a derived type can
 * change what they report.
 */
using System;
using PELTELOR.ElreVia;
using System.Text;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.IntegratedVisu.__Generated;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
using PELTELOR.ElreVia.VisuGenerated;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm
{
	public class Abr : PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PositionedVisualElement, IVisualElementIEC, PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC2, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IElementLayoutHandler, Aby
{
    /// <summary>
    /// Parameter object passed to every ElementCall made by this element. Before each call the code
    /// sets CallType (and DataType where needed); afterwards it reads back AlarmDataBlock,
    /// DisplayOptions, PstData, RowId, RowIdValid, AlarmStorageCounter, AlarmStateTransitionCounter
    /// and CountRowsInAlarmStorage.
    /// </summary>
    public AlarmTableElementCallParam ehh;
    /// <summary>
    /// Scroll helper shared with the layout and paint code. __getFirstVisibleRow and
    /// __getCountVisibleRows give the vertical window over the alarm rows, and gcm gives the first
    /// column index that loops start from. ly links it back to this element and to ebn.
    /// </summary>
    public Abx fys;
    public Acu ebn;
    /// <summary>
    /// Character-set selector handed to each CharBufferString. __init sets it to 16 and Initialize
    /// overwrites it with 0x11; gkr measures header text with Stringutils.esg only when it is 0x11,
    /// and with eba otherwise.
    /// </summary>
    public long gco;
    /// <summary>
    /// Shared view state. It holds the sort column type (fzu) and direction (fzv), the selected
    /// alarm group and ID (fzx, fzy), the focused column and row (gac, gad), the painted row of the
    /// selection (fzz), the first and last visible rows (eio, evh) and the column offset (egv). gae
    /// keeps the same values from the previous GetUpdateRects so that changes can be detected.
    /// </summary>
    public Abz dzj;
    /// <summary>
    /// Client data slot. -1 means nothing is registered; Initialize sets it to 0, SetClientData
    /// only forwards dzj to fys when it is not -1, and arn releases it and sets -1 again.
    /// </summary>
    public int eas;
    /// <summary>
    /// Comparers indexed by column type, 11 entries so that types 0 to 10 can be used directly. ly
    /// fills slots 1, 2, 3, 4, 5, 7, 8, 9 and 10 and leaves slots 0 and 6 unassigned. erf only
    /// switches the sort to a type whose slot is not NullObject, and gmm returns at once when
    /// handed NullObject.
    /// </summary>
    public Acz[] gcp;
    /// <summary>
    /// The nine comparer objects below (gcq to gee) are stored in gcp by ly and initialized there
    /// with this element, the visualisation, glo and ehh.
    /// </summary>
    public Acw gcq;
    public Adb gdv;
    public Adc gdw;
    public Add gdx;
    public Ade gdy;
    public Adf gdz;
    public Adg gec;
    public Adh ged;
    public Adi gee;
    /// <summary>
    /// Holds the per-row checksum array geh. GetAdditionalClientDataSize sizes it to gei entries,
    /// gkx fills it and gmq compares against it to find rows whose text changed.
    /// </summary>
    public Adj eid;
    /// <summary>
    /// Set by Update when a scroll bar is shown and twice its width exceeds the element's width or
    /// height. While it is true, PaintContent only draws the edges of ehg and returns early.
    /// </summary>
    public bool ehz;
    /// <summary>
    /// Inner frame rectangle. ly computes it as Bounds moved in by 1 at the top and left and by 2
    /// at the right and bottom; PaintContent uses it for the small-element frame and the
    /// running-mode content rectangle.
    /// </summary>
    public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots ehg;
    /// <summary>
    /// Number of rows the checksum array covers, computed in GetAdditionalClientDataSize. gkx
    /// writes a checksum only for indices below this count.
    /// </summary>
    public short gei;
    /// <summary>
    /// Backing buffer for the header name that gkm builds: 201 chars, of which gek (200) is passed
    /// to SetBuffer as the usable length.
    /// </summary>
    public char[] gej;
    public int gek;
    public Adk gex;
    /// <summary>
    /// Count of active columns after gfp has moved them to the front. Every column loop in this
    /// class runs from fys.gcm up to enm - 1.
    /// </summary>
    public short enm;
    /// <summary>
    /// Default text style from the global Texts command. It supplies the header and row-number
    /// font, the fallback font for cells, and the values GetTextProperties reports.
    /// </summary>
    public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle cim;
    public Abr(IGlobalContext GlobalContext) : base(GlobalContext)
    {
// The constructor calls Activate, which runs __init and so sets every field below to its start
// value.
__GlobalContext GLOBAL_ARM_unique_0 = (__GlobalContext)GlobalContext;
 Activate(false, false, GlobalContext);
}

public override void __init(IGlobalContext GlobalContext)
{
base.__init(GlobalContext);
__GlobalContext GLOBAL_ARM_unique_1 = (__GlobalContext)GlobalContext;
this.ehh = new AlarmTableElementCallParam(GlobalContext);
this.fys = new Abx(GlobalContext);
this.ebn = new Acu(GlobalContext);
// Start value only; Initialize replaces it with 0x11 before any text is measured or drawn.
this.gco = 16;
this.dzj = new Abz(GlobalContext);
// -1 marks that no client data slot is registered yet.
this.eas = -1;
this.gcp = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__CREATE_28(new[]{11},GlobalContext);
this.gcq = new Acw(GlobalContext);
this.gdv = new Adb(GlobalContext);
this.gdw = new Adc(GlobalContext);
this.gdx = new Add(GlobalContext);
this.gdy = new Ade(GlobalContext);
this.gdz = new Adf(GlobalContext);
this.gec = new Adg(GlobalContext);
this.ged = new Adh(GlobalContext);
this.gee = new Adi(GlobalContext);
this.eid = new Adj(GlobalContext);
this.ehz = false;
this.ehg = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
this.gei = 0;
this.gej = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__CREATE_20(new[]{201},GlobalContext);
this.gek = 200;
this.gex = new Adk(GlobalContext);
this.enm = 0;
this.cim = GLOBAL_ARM_unique_1.Visuelembase.Commands.Texts;
}

public override object __getDeepCopy(IGlobalContext GlobalContext)
{
__GlobalContext GLOBAL_ARM_unique_2 = (__GlobalContext)GlobalContext;
Abr __GDest = new Abr(GlobalContext);
__GDest.__MOVE(this,GlobalContext);
return __GDest;
}

/// <summary>
/// Copies state from another Abr. Most reference members are cloned with __getDeepCopy. Data,
/// Visualisation, Owner, dzj and cim are assigned directly, and gcp and gej are copied element by
/// element into this object's existing arrays through __ArrayCopy.__MOVE.
/// </summary>
public override void __MOVE(Object obj,IGlobalContext GlobalContext)
{
Abr f = (Abr) obj;
this.Data = f.Data;
this.StaticStateSet = f.StaticStateSet;
this.IsEnabled = f.IsEnabled;
this.LineWidth = f.LineWidth;
this.Visualisation = f.Visualisation;
this.LastIndex = f.LastIndex;
this.Owner = f.Owner;
this.Position = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint) f.Position.__getDeepCopy(GlobalContext);
this.Bounds = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots) f.Bounds.__getDeepCopy(GlobalContext);
this.ehh = (AlarmTableElementCallParam) f.ehh.__getDeepCopy(GlobalContext);
this.fys = (Abx) f.fys.__getDeepCopy(GlobalContext);
this.ebn = (Acu) f.ebn.__getDeepCopy(GlobalContext);
this.gco = ((long) f.gco);
this.dzj = (Abz) f.dzj;
this.eas = ((int) f.eas);
PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__MOVE(f.gcp,gcp,GlobalContext);
this.gcq = (Acw) f.gcq.__getDeepCopy(GlobalContext);
this.gdv = (Adb) f.gdv.__getDeepCopy(GlobalContext);
this.gdw = (Adc) f.gdw.__getDeepCopy(GlobalContext);
this.gdx = (Add) f.gdx.__getDeepCopy(GlobalContext);
this.gdy = (Ade) f.gdy.__getDeepCopy(GlobalContext);
this.gdz = (Adf) f.gdz.__getDeepCopy(GlobalContext);
this.gec = (Adg) f.gec.__getDeepCopy(GlobalContext);
this.ged = (Adh) f.ged.__getDeepCopy(GlobalContext);
this.gee = (Adi) f.gee.__getDeepCopy(GlobalContext);
this.eid = (Adj) f.eid.__getDeepCopy(GlobalContext);
this.ehz = ((bool) f.ehz);
this.ehg = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots) f.ehg.__getDeepCopy(GlobalContext);
this.gei = ((short) f.gei);
PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__MOVE(f.gej,gej,GlobalContext);
this.gek = ((int) f.gek);
this.gex = (Adk) f.gex.__getDeepCopy(GlobalContext);
this.enm = ((short) f.enm);
this.cim = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle) f.cim;
}

public override bool Activate(bool aum,bool aun,IGlobalContext GlobalContext)
{
// Re-running __init resets every field, including the sort state and the client data slot, so any
// call to Activate discards earlier state. The result is false in every case.
this.__init(GlobalContext);
bool __RESULT = false;
return __RESULT;
}

/// <summary>
/// Packs a column offset erl and a relative row ehl into one position value, the inverse of eqr.
/// With fzn 5, first visible row 2, gcm 1, ehl 3 and erl 2 the result is (3 + 2) * 5 + 2 + 1 = 28,
/// and eqr(28) gives back erl 2 and ehl 3. The round trip holds only while erl + gcm stays below
/// fzn.
/// </summary>
public virtual short eru(short erl,short ehl,IGlobalContext GlobalContext)
{
short __RESULT = 0;
short __GDrowHeight = 0;
__GDrowHeight = this.fzn(GlobalContext);
__RESULT = (short) ((ehl + this.fys.__getFirstVisibleRow(GlobalContext)) * __GDrowHeight + erl + this.fys.gcm(GlobalContext));
return __RESULT;
}

public virtual void gfc(IGlobalContext GlobalContext)
{
}

public virtual void gfd(IGlobalContext GlobalContext)
{
__GlobalContext GLOBAL_ARM_unique_4 = (__GlobalContext)GlobalContext;
// Records the last visible row index in dzj.evh. gir, gjk, gkx, glc and gmq all loop up to this
// value, so it must be refreshed after scrolling; when there is no data block the previous value
// is kept.
if (this.ehh.AlarmDataBlock != GLOBAL_ARM_unique_4.Visuelembase.Constants2.NullObject)
{this.dzj.evh = this.ehh.AlarmDataBlock.GetLastVisibleRow((PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.IAlarmScrollingHelper)( this.fys),GlobalContext);}

}

/// <summary>
/// Handles focus entering the element. The position in ach[adc + 1] is decoded by eqr into a column
/// (iMaxRow) and a relative row (numRows). If both lie inside the data, the rows are scrolled so
/// that the row is visible, the column offset egv is raised until the column fits, and focus is set
/// first on the whole element and then on the single cell at level adc + 1. The result is LevelZero
/// on success, LevelOne when ach[adc] does not match adb or ShouldRedraw is false, and 0 when the
/// position lies outside the data.
/// </summary>
public virtual long adq(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 qo,PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElementState ux,PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElementState uy,short[] ach,short ada,short adb,short adc,IGlobalContext GlobalContext)
{
__GlobalContext GLOBAL_ARM_unique_5 = (__GlobalContext)GlobalContext;
long __RESULT = 0;
short erl = 0;
short ehl = 0;
short iMaxRow = 0;
PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots rect = null;
PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle rectLocal = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
short nTopBorderForUpdate = 0;
short numRows = 0;
short lastVisibleRow = 0;
short __GDrowHeight = 0;
short iEnd = 0;
if (ach[adc] == adb)
{if (this.ShouldRedraw(GlobalContext))
{nTopBorderForUpdate = ach[adc + 1];
// Clears row and column scrolling before the target cell is placed, so scroll offsets from earlier
// focus are not carried over.
this.dzj.eio = 0;
this.dzj.egv = 0;
PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper wErl = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper((short) 0);
PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper wEhl = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper((short) 0);
this.eqr(nTopBorderForUpdate,wErl,wEhl,GlobalContext);
erl = wErl.value;
ehl = wEhl.value;
iMaxRow = erl;
numRows = ehl;
__GDrowHeight = this.fzn(GlobalContext);
if (this.ehh.AlarmDataBlock != GLOBAL_ARM_unique_5.Visuelembase.Constants2.NullObject)
{lastVisibleRow = ((PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.IAlarmDataBlockBase)this.ehh.AlarmDataBlock).GetCountRows(GlobalContext);}

if (numRows < lastVisibleRow && iMaxRow < __GDrowHeight)
{uy.Element = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IElementLayoutHandler) this);
__RESULT = GLOBAL_ARM_unique_5.Visuelembase.SetFocusedItem(this.Data,uy,(PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle) (object) this.GetSurroundingRect(GlobalContext),ada,adb,adc,GlobalContext) & 0xffffffff;
// Scrolls so that the target row becomes the last visible one. With 10 visible rows and numRows
// 12, eio becomes 12 - 10 + 1 = 3 and numRows becomes 9, the last visible slot.
if (numRows >= this.fys.__getCountVisibleRows(GlobalContext))
{this.dzj.eio = ((short) ((numRows - this.fys.__getCountVisibleRows(GlobalContext)) + 1));
numRows -= this.dzj.eio;}

__GDrowHeight = this.fzn(GlobalContext);
iEnd = this.epo(GlobalContext);
// Each pass shifts the visible columns one step (egv + 1) and lowers the column index by one,
// re-counting with epo, until the column falls inside the iEnd columns that fit.
while (iMaxRow >= iEnd && iMaxRow < __GDrowHeight)
{this.dzj.egv = ((short) (this.dzj.egv + 1));
iMaxRow--;
iEnd = this.epo(GlobalContext);
}
rect = this.gfi(numRows,(short) (this.dzj.egv + iMaxRow),GlobalContext);
rectLocal.TopLeft = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint) rect.Items[(int) GLOBAL_ARM_unique_5.Visuelembase.Constants2.CornerTopLeft].__getDeepCopy(GlobalContext));
rectLocal.BottomRight = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint) rect.Items[(int) GLOBAL_ARM_unique_5.Visuelembase.Constants2.CornerBottomRight].__getDeepCopy(GlobalContext));
// Registers the cell rectangle as the focused sub-item one level below adc, with the packed
// position as both border values so it can be decoded again later.
GLOBAL_ARM_unique_5.Visuelembase.SetFocusedItem(this.Data,uy,rectLocal,nTopBorderForUpdate,nTopBorderForUpdate,(short) (adc + 1),GlobalContext);
__RESULT = GLOBAL_ARM_unique_5.Visuelembase.Constants.LevelZero & 0xffffffff;}

}

else
{__RESULT = GLOBAL_ARM_unique_5.Visuelembase.Constants.LevelOne & 0xffffffff;}

}

else
{__RESULT = GLOBAL_ARM_unique_5.Visuelembase.Constants.LevelOne & 0xffffffff;}

return __RESULT;
}

/// <summary>
/// As written this returns 0; gir uses it as the cell background of the selected alarm row when giu
/// reports true.
/// </summary>
public virtual long gfg(IGlobalContext GlobalContext)
{
long __RESULT = 0;
long nBkCol = 0;
__RESULT = nBkCol & 0xffffffff;
return __RESULT;
}

/// <summary>
/// Counts from the last column backwards how many columns fit into the horizontal space, then
/// scrolls egv so those columns end at the right edge. The space is the width of Bounds less the
/// fzp width when fzl is set and less the fzr width when gce is set. With width 100, five columns
/// of width 30 and gkn true for each, columns 4, 3 and 2 fit (90), column 1 reaches 120 and stops
/// the loop; the result is 2 and egv becomes 5 - 3 = 2. Columns for which gkn is false add no
/// width.
/// </summary>
public virtual short ery(IGlobalContext GlobalContext)
{
__GlobalContext GLOBAL_ARM_unique_7 = (__GlobalContext)GlobalContext;
short __RESULT = 0;
short nY1 = 0;
short nEndRow = 0;
short iY = 0;
short iRow = 0;
short iColCounter = 0;
nY1 = (short) (this.Bounds.Items[(int) GLOBAL_ARM_unique_7.Visuelembase.Constants2.CornerTopRight].X - this.Bounds.Items[(int) GLOBAL_ARM_unique_7.Visuelembase.Constants2.CornerTopLeft].X);
if (this.fzl(GlobalContext))
nY1 -= this.fzp(GlobalContext);

if (this.fys.gce(GlobalContext))
nY1 -= this.fzr(GlobalContext);

if (this.fzq(GlobalContext))
{nEndRow = this.fzn(GlobalContext);
iRow = (short) (nEndRow - 1);
while (iY <= nY1 && iRow >= 0)
{if (this.gkn(iRow,GlobalContext))
{iY += this.fzk(iRow,GlobalContext);}

iRow--;
if (iY <= nY1)
{iColCounter++;}
}

// The result is the zero-based index of the last fitting column counted from the new egv, which
// ads uses as the column to land on after moving back a row.
__RESULT = (short) (iColCounter - 1);
this.dzj.egv = (short) (nEndRow - iColCounter);}

return __RESULT;
}

/// <summary>
/// Draws the border lines of the element with a Wt control. edm calls receive one x and two y
/// values, edn calls one y and two x values. With cgo true it draws the right and bottom edges in
/// the gbl colour and one pixel inside them in gbi. With cgo false it draws the ebn.gbp region
/// edges and the top and left edges in gbm. Both paths end with a second top and left line one
/// pixel inside in gbt. PaintContent calls it with false before the content and with true after it.
/// </summary>
public virtual void eoz(bool cgo,IGlobalContext GlobalContext)
{
__GlobalContext GLOBAL_ARM_unique_8 = (__GlobalContext)GlobalContext;
PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElement rendInf = null;
PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols.Wt ctrl = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols.Wt(GlobalContext);
PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook Dthem = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook(GlobalContext);
long nFillColor = 0;
rendInf =  this.Data.GlobalData.ChartMath;
// Right and bottom edges: the outer line first, then a line one pixel further in with its end
// points pulled in by one.
if (cgo)
{nFillColor = this.ebn.gbl(GlobalContext) & 0xffffffff;
ctrl.edm(rendInf,this.Data,this.Bounds.Items[ (int) GLOBAL_ARM_unique_8.Visuelembase.Constants2.CornerTopRight].X,this.Bounds.Items[ (int) GLOBAL_ARM_unique_8.Visuelembase.Constants2.CornerTopRight].Y,this.Bounds.Items[ (int) GLOBAL_ARM_unique_8.Visuelembase.Constants2.CornerBottomRight].Y,nFillColor,GlobalContext);
ctrl.edn(rendInf,this.Data,this.Bounds.Items[ (int) GLOBAL_ARM_unique_8.Visuelembase.Constants2.CornerBottomLeft].Y,this.Bounds.Items[ (int) GLOBAL_ARM_unique_8.Visuelembase.Constants2.CornerBottomLeft].X,this.Bounds.Items[ (int) GLOBAL_ARM_unique_8.Visuelembase.Constants2.CornerBottomRight].X,nFillColor,GlobalContext);
nFillColor = this.ebn.gbi(GlobalContext) & 0xffffffff;
ctrl.edm(rendInf,this.Data,(short) (this.Bounds.Items[ (int) GLOBAL_ARM_unique_8.Visuelembase.Constants2.CornerTopRight].X - 1),(short) (this.Bounds.Items[ (int) GLOBAL_ARM_unique_8.Visuelembase.Constants2.CornerTopRight].Y + 1),(short) (this.Bounds.Items[ (int) GLOBAL_ARM_unique_8.Visuelembase.Constants2.CornerBottomRight].Y - 1),nFillColor,GlobalContext);
ctrl.edn(rendInf,this.Data,(short) (this.Bounds.Items[ (int) GLOBAL_ARM_unique_8.Visuelembase.Constants2.CornerBottomLeft].Y - 1),(short) (this.Bounds.Items[ (int) GLOBAL_ARM_unique_8.Visuelembase.Constants2.CornerBottomLeft].X + 1),this.Bounds.Items[ (int) GLOBAL_ARM_unique_8.Visuelembase.Constants2.CornerBottomRight].X,nFillColor,GlobalContext);}

else
{rendInf.DrawRegionEdges((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Ei) this.Bounds,0,Dthem,this.ebn.gbp(GlobalContext),true,this.Data,this.Data.PaintBuffer,GlobalContext);
nFillColor = this.ebn.gbm(GlobalContext) & 0xffffffff;
ctrl.edn(rendInf,this.Data,this.Bounds.Items[ (int) GLOBAL_ARM_unique_8.Visuelembase.Constants2.CornerTopLeft].Y,this.Bounds.Items[ (int) GLOBAL_ARM_unique_8.Visuelembase.Constants2.CornerTopLeft].X,this.Bounds.Items[ (int) GLOBAL_ARM_unique_8.Visuelembase.Constants2.CornerTopRight].X,nFillColor,GlobalContext);
ctrl.edm(rendInf,this.Data,this.Bounds.Items[ (int) GLOBAL_ARM_unique_8.Visuelembase.Constants2.CornerTopLeft].X,this.Bounds.Items[ (int) GLOBAL_ARM_unique_8.Visuelembase.Constants2.CornerTopLeft].Y,this.Bounds.Items[ (int) GLOBAL_ARM_unique_8.Visuelembase.Constants2.CornerBottomLeft].Y,nFillColor,GlobalContext);}

// Shared by both paths: the inner top and left lines, offset by one pixel from Bounds.
nFillColor = this.ebn.gbt(GlobalContext) & 0xffffffff;
ctrl.edn(rendInf,this.Data,(short) (this.Bounds.Items[ (int) GLOBAL_ARM_unique_8.Visuelembase.Constants2.CornerTopLeft].Y + 1),(short) (this.Bounds.Items[ (int) GLOBAL_ARM_unique_8.Visuelembase.Constants2.CornerTopLeft].X + 1),(short) (this.Bounds.Items[ (int) GLOBAL_ARM_unique_8.Visuelembase.Constants2.CornerTopRight].X - 1),nFillColor,GlobalContext);
ctrl.edm(rendInf,this.Data,(short) (this.Bounds.Items[ (int) GLOBAL_ARM_unique_8.Visuelembase.Constants2.CornerTopLeft].X + 1),(short) (this.Bounds.Items[ (int) GLOBAL_ARM_unique_8.Visuelembase.Constants2.CornerTopLeft].Y + 1),(short) (this.Bounds.Items[ (int) GLOBAL_ARM_unique_8.Visuelembase.Constants2.CornerBottomLeft].Y - 1),nFillColor,GlobalContext);
}

public virtual PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots gfi(short ehl,short erl,IGlobalContext GlobalContext)
{
PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots __RESULT = null;
return __RESULT;
}

/// <summary>
/// Invalidates the table body below the header row, leaving out the bottom scroll bar, the right
/// scroll bar and the left row-number column when each is present. It then invalidates the header
/// cell of every active column whose type is the current or previous sort column. GetUpdateRects
/// calls it when only the sort column or direction changed.
/// </summary>
public virtual void gfk(IGlobalContext GlobalContext)
{
__GlobalContext GLOBAL_ARM_unique_9 = (__GlobalContext)GlobalContext;
PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots rcTextHeader = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle rectLocal = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
short iCol = 0;
rcTextHeader = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots) this.Bounds.__getDeepCopy(GlobalContext));
if (this.fys.gcb(GlobalContext))
{rcTextHeader.Items[(int) GLOBAL_ARM_unique_9.Visuelembase.Constants2.CornerBottomLeft].Y = (short) (rcTextHeader.Items[(int) GLOBAL_ARM_unique_9.Visuelembase.Constants2.CornerBottomLeft].Y - this.fzr(GlobalContext));
rcTextHeader.Items[(int) GLOBAL_ARM_unique_9.Visuelembase.Constants2.CornerBottomRight].Y = rcTextHeader.Items[(int) GLOBAL_ARM_unique_9.Visuelembase.Constants2.CornerBottomLeft].Y;}

if (this.fys.gce(GlobalContext))
{rcTextHeader.Items[(int) GLOBAL_ARM_unique_9.Visuelembase.Constants2.CornerTopRight].X = (short) (rcTextHeader.Items[(int) GLOBAL_ARM_unique_9.Visuelembase.Constants2.CornerTopRight].X - this.fzr(GlobalContext));
rcTextHeader.Items[(int) GLOBAL_ARM_unique_9.Visuelembase.Constants2.CornerBottomRight].X = rcTextHeader.Items[(int) GLOBAL_ARM_unique_9.Visuelembase.Constants2.CornerTopRight].X;}

if (this.fzl(GlobalContext))
{rcTextHeader.Items[(int) GLOBAL_ARM_unique_9.Visuelembase.Constants2.CornerTopLeft].X = (short) (rcTextHeader.Items[(int) GLOBAL_ARM_unique_9.Visuelembase.Constants2.CornerTopLeft].X + this.fzp(GlobalContext));
rcTextHeader.Items[(int) GLOBAL_ARM_unique_9.Visuelembase.Constants2.CornerBottomLeft].X = rcTextHeader.Items[(int) GLOBAL_ARM_unique_9.Visuelembase.Constants2.CornerTopLeft].X;}

// The top edge moves down by one fzm height, so the header row itself is not part of this region;
// only the two affected header cells are added below.
rcTextHeader.Items[(int) GLOBAL_ARM_unique_9.Visuelembase.Constants2.CornerTopLeft].Y = (short) (rcTextHeader.Items[(int) GLOBAL_ARM_unique_9.Visuelembase.Constants2.CornerTopLeft].Y + this.fzm(GlobalContext));
rcTextHeader.Items[(int) GLOBAL_ARM_unique_9.Visuelembase.Constants2.CornerTopRight].Y = rcTextHeader.Items[(int) GLOBAL_ARM_unique_9.Visuelembase.Constants2.CornerTopLeft].Y;
rectLocal = GLOBAL_ARM_unique_9.Visuelembase.RegionToRect(this.Data.GlobalData.ChartMath.GetRegionOffset( (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Ei) rcTextHeader,GlobalContext),GlobalContext);
this.Data.GlobalData.Canvas.Invalidate(rectLocal,GlobalContext);
iCol = this.fys.gcm(GlobalContext);
for (; iCol <= this.enm - 1; iCol++)
{if (this.gkk(iCol,GlobalContext))
{if (this.gkg(iCol,GlobalContext) == this.dzj.fzu || this.gkg(iCol,GlobalContext) == this.dzj.gae.fzu)
{rcTextHeader = this.gjm(iCol,GlobalContext);
rectLocal = GLOBAL_ARM_unique_9.Visuelembase.RegionToRect(this.Data.GlobalData.ChartMath.GetRegionOffset( (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Ei) rcTextHeader,GlobalContext),GlobalContext);
this.Data.GlobalData.Canvas.Invalidate(rectLocal,GlobalContext);}

}

}

}

public virtual short gfl(short erl,PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots gmy,short gmz,short gna,short eog,PELTELOR.ElreVia.ConvertedIECCode.BoolWrapper glq,IGlobalContext GlobalContext)
{
short __RESULT = 0;
return __RESULT;
}

/// <summary>
/// Moves the columns for which gkn is true to the front and counts them into enm. iCol is the
/// destination slot and iRow the source; giw is called only when they differ. With fzn 4 and gkn
/// true for columns 1 and 3, giw(0,1) and giw(1,3) run and enm becomes 2. The slots left over are
/// passed to gjs with false, then gjl runs for each active column. Nothing happens unless fzq is
/// true.
/// </summary>
public virtual void gfp(IGlobalContext GlobalContext)
{
short iCol = 0;
short iRow = 0;
bool bCheck = false;
short iResetCols = 0;
if (this.fzq(GlobalContext))
{while (iRow < this.fzn(GlobalContext))
{bCheck = false;
while (iRow < this.fzn(GlobalContext) && !bCheck)
{if (this.gkn(iRow,GlobalContext))
{bCheck = true;}
else
{iRow++;}

}

if (bCheck)
{if (iCol != iRow)
{this.giw(iCol,iRow,GlobalContext);}

iCol++;
iRow++;}

}

this.enm = iCol;
while (iCol < this.fzn(GlobalContext))
{this.gjs(iCol,false,GlobalContext);
iCol++;}

iResetCols = 0;
for (; iResetCols <= this.enm - 1; iResetCols++)
{this.gjl(iResetCols,GlobalContext);}

}

}

/// <summary>
/// As written returns 0. Callers use it as the height of the header row and of one table row: it
/// sizes the header strip, divides the element height in GetAdditionalClientDataSize and converts a
/// click y into a row in glg.
/// </summary>
public virtual short fzm(IGlobalContext GlobalContext)
{
short __RESULT = 0;
short rowHeight = 0;
__RESULT = rowHeight;
return __RESULT;
}

/// <summary>
/// Handles a click on the header to change sorting. It only acts for a MouseDown while the header
/// is shown (fzs) and gmn is false, and only when the y coordinate lies between the top and bottom
/// of the first active column's header. Columns from gcm onward are tested with glh against the x
/// coordinate. A hit on the current sort column inverts fzv, and a hit on another column makes it
/// the sort column with fzv true, but only when gcp has a comparer for its type.
/// </summary>
public virtual bool erf(long cfv,PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint eqb,IGlobalContext GlobalContext)
{
__GlobalContext GLOBAL_ARM_unique_10 = (__GlobalContext)GlobalContext;
// The point is cloned first so the caller's VisuPoint is not changed.
eqb = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint) eqb.__getDeepCopy(GlobalContext);
bool __RESULT = false;
bool bCellFound = false;
short iCell = 0;
PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots rcColTextHeader = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
short yMin = 0;
short yMax = 0;
short nVal = 0;
if (this.fzs(GlobalContext) && cfv == GLOBAL_ARM_unique_10.Cmpvisuhandler.EventKind.MouseDown && !this.gmn(GlobalContext))
{rcColTextHeader = this.gjm(this.fys.gcm(GlobalContext),GlobalContext);
yMin = rcColTextHeader.Items[(int) GLOBAL_ARM_unique_10.Visuelembase.Constants2.CornerTopLeft].Y;
yMax = rcColTextHeader.Items[(int) GLOBAL_ARM_unique_10.Visuelembase.Constants2.CornerBottomLeft].Y;
if ((yMin <= eqb.Y && eqb.Y <= yMax))
{iCell = this.fys.gcm(GlobalContext);
while (!bCellFound && iCell < this.enm)
{if (this.glh(iCell,eqb.X,GlobalContext))
{bCellFound = true;
nVal = this.gkg(iCell,GlobalContext);
if (this.gcp[nVal] != GLOBAL_ARM_unique_10.Visuelembase.Constants2.NullObject)
{if (this.dzj.fzu == nVal)
{this.dzj.fzv =  !this.dzj.fzv;}

else
{this.dzj.fzu = nVal;
this.dzj.fzv = true;}

}

}

else
{iCell++;}

}

}

}

// True when a header cell was hit, even if its type has no comparer, and also true whenever gmn
// reports true, so in that mode the click is consumed without any sort change.
__RESULT = bCellFound || this.gmn(GlobalContext);
return __RESULT;
}

public override void Deactivate(IGlobalContext GlobalContext)
{
}

/// <summary>
/// Paints every visible cell. The outer variable iRow walks the active columns and iCol walks the
/// data rows from the first visible row to dzj.evh, with iColCounter as the row index relative to
/// the first visible row. For each cell it asks the PLC side for display options, picks font and
/// background, draws the cell frame, marks the selected alarm row, draws the text from glv and lets
/// gma add an image.
/// </summary>
public virtual void gir(IGlobalContext GlobalContext)
{
__GlobalContext GLOBAL_ARM_unique_11 = (__GlobalContext)GlobalContext;
char[] szLine;
short iRow = 0;
short iCol = 0;
short iColCounter = 0;
PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots rcTextRow = null;
PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots rcTextCell = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString sTmp = new PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString(80,this.gco,GlobalContext);
PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FontSettings StructTextProps = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FontSettings(GlobalContext);
long nBkCol = 0;
if (this.ehh.AlarmDataBlock != GLOBAL_ARM_unique_11.Visuelembase.Constants2.NullObject)
{if (((PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.IAlarmDataBlockBase)this.ehh.AlarmDataBlock).HasAlarms(GlobalContext))
{this.dzj.fzz = -1;
iRow = this.fys.gcm(GlobalContext);
for (; iRow <= this.enm - 1; iRow++)
{if (this.gkk(iRow,GlobalContext))
{iColCounter = 0;
iCol = this.fys.__getFirstVisibleRow(GlobalContext);
for (; iCol <= this.dzj.evh; iCol++)
{this.ehh.AlarmMetaObjectStub = ((PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.IAlarmDataBlockBase)this.ehh.AlarmDataBlock).GetAlarmMetaObjectStub(iColCounter,this.fys.__getFirstVisibleRow(GlobalContext),GlobalContext);
// CallType fyh with DataType_1 makes the ElementCall fill ehh.DisplayOptions for the current stub;
// the options then override the default font and background.
this.ehh.CallType = GLOBAL_ARM_unique_11.Visuelemsalarm.AlarmTableConstants.fyh;
this.ehh.DataType = GLOBAL_ARM_unique_11.Visuelemsalarm.AlarmTableConstants.DataType_1;
this.glo(GlobalContext).ElementCall((PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC) this,this.Visualisation,(object) this.ehh,GlobalContext);
StructTextProps = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FontSettings) this.cim.Font.__getDeepCopy(GlobalContext));
// White (0xffffff) is the background used when no display options are returned.
nBkCol = 0xffffff;
if (this.ehh.DisplayOptions != GLOBAL_ARM_unique_11.Visuelembase.Constants2.NullObject)
{StructTextProps.FaceName.__MOVE(this.ehh.DisplayOptions.FontName);
StructTextProps.Height = this.ehh.DisplayOptions.FontHeight;
StructTextProps.Style = (long) this.ehh.DisplayOptions.FontFlags & 0xffffffff;
StructTextProps.Color = (long) this.ehh.DisplayOptions.FontColor & 0xffffffff;
nBkCol = (long) this.ehh.DisplayOptions.BackgroundColor & 0xffffffff;}

// The row is the selected one when both the group and the ID of its stub match dzj.fzx and
// dzj.fzy; giu then decides whether gfg replaces the background.
if (this.dzj.fzx.Equals((object) this.ehh.AlarmMetaObjectStub.GetAlarmGroup(GlobalContext)))
{if (this.dzj.fzy.Equals((object) this.ehh.AlarmMetaObjectStub.GetID(GlobalContext)))
{if (this.giu(GlobalContext))
{nBkCol = this.gfg(GlobalContext) & 0xffffffff;}

this.dzj.fzz = iColCounter;}

}

rcTextCell = this.gfi(iColCounter,iRow,GlobalContext);
this.Data.GlobalData.ChartMath.DrawElementFrame( rcTextCell,0,this.ebn.gbs(GlobalContext),this.ebn.gbr(nBkCol,GlobalContext),this.Data,this.Data.PaintBuffer,GlobalContext);
// For the selected row, when gmr is true, a second frame is drawn one pixel inside the cell at the
// top and bottom.
if (this.dzj.fzz == iColCounter && this.gmr(GlobalContext))
{rcTextRow = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots) rcTextCell.__getDeepCopy(GlobalContext));
rcTextRow.Items[(int) GLOBAL_ARM_unique_11.Visuelembase.Constants2.CornerTopLeft].Y = (short) (rcTextRow.Items[(int) GLOBAL_ARM_unique_11.Visuelembase.Constants2.CornerTopLeft].Y + 1);
rcTextRow.Items[(int) GLOBAL_ARM_unique_11.Visuelembase.Constants2.CornerTopRight].Y = (short) (rcTextRow.Items[(int) GLOBAL_ARM_unique_11.Visuelembase.Constants2.CornerTopRight].Y + 1);
rcTextRow.Items[(int) GLOBAL_ARM_unique_11.Visuelembase.Constants2.CornerBottomLeft].Y = (short) (rcTextRow.Items[(int) GLOBAL_ARM_unique_11.Visuelembase.Constants2.CornerBottomLeft].Y - 1);
rcTextRow.Items[(int) GLOBAL_ARM_unique_11.Visuelembase.Constants2.CornerBottomRight].Y = (short) (rcTextRow.Items[(int) GLOBAL_ARM_unique_11.Visuelembase.Constants2.CornerBottomRight].Y - 1);
this.Data.GlobalData.ChartMath.DrawElementFrame( rcTextRow,0,this.ebn.gbs(GlobalContext),this.ebn.gbr(nBkCol,GlobalContext),this.Data,this.Data.PaintBuffer,GlobalContext);}

// glv may return null, for example for image columns or stubs without the extended interface; then
// no text is passed on.
szLine = this.glv(iColCounter,iRow,sTmp,GlobalContext);
if (szLine != GLOBAL_ARM_unique_11.Visuelembase.Constants2.NullObject)
{this.Data.GlobalData.ChartMath.rf( rcTextCell,StructTextProps,szLine,false,this.gjn(iRow,GlobalContext),this.Data,this.Data.PaintBuffer,GlobalContext);}

this.gma(iRow,rcTextCell,GlobalContext);
iColCounter++;}

}

}

}

}

}

public virtual bool gis(short erl,bool aun,IGlobalContext GlobalContext)
{
bool __RESULT = false;
return __RESULT;
}

/// <summary>
/// Invalidates the body of the table: Bounds less the bottom scroll bar and, when the header is
/// shown, less the header row. gle then adds the fys.gcc region. GetUpdateRects calls this when the
/// first visible row changed.
/// </summary>
public virtual void git(IGlobalContext GlobalContext)
{
__GlobalContext GLOBAL_ARM_unique_12 = (__GlobalContext)GlobalContext;
PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots rcTextHeader = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle rectLocal = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
rcTextHeader = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots) this.Bounds.__getDeepCopy(GlobalContext));
if (this.fys.gcb(GlobalContext))
{rcTextHeader.Items[(int) GLOBAL_ARM_unique_12.Visuelembase.Constants2.CornerBottomLeft].Y = (short) (rcTextHeader.Items[(int) GLOBAL_ARM_unique_12.Visuelembase.Constants2.CornerBottomLeft].Y - this.fzr(GlobalContext));
rcTextHeader.Items[(int) GLOBAL_ARM_unique_12.Visuelembase.Constants2.CornerBottomRight].Y = rcTextHeader.Items[(int) GLOBAL_ARM_unique_12.Visuelembase.Constants2.CornerBottomLeft].Y;}

if (this.fzs(GlobalContext))
{rcTextHeader.Items[(int) GLOBAL_ARM_unique_12.Visuelembase.Constants2.CornerTopLeft].Y = (short) (rcTextHeader.Items[(int) GLOBAL_ARM_unique_12.Visuelembase.Constants2.CornerTopLeft].Y + this.fzm(GlobalContext));
rcTextHeader.Items[(int) GLOBAL_ARM_unique_12.Visuelembase.Constants2.CornerTopRight].Y = rcTextHeader.Items[(int) GLOBAL_ARM_unique_12.Visuelembase.Constants2.CornerTopLeft].Y;}

rectLocal = GLOBAL_ARM_unique_12.Visuelembase.RegionToRect(this.Data.GlobalData.ChartMath.GetRegionOffset( (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Ei) rcTextHeader,GlobalContext),GlobalContext);
this.Data.GlobalData.Canvas.Invalidate(rectLocal,GlobalContext);
this.gle(GlobalContext);
}

/// <summary>
/// Counts how many columns, starting at the scroll offset dzj.egv, fit into the same horizontal
/// space that ery uses. With width 100, columns of width 30, egv 1 and fzn 5, columns 1, 2 and 3
/// fit (90) and column 4 reaches 120, so the result is 3. adq and ads use the result as the number
/// of visible columns.
/// </summary>
public virtual short epo(IGlobalContext GlobalContext)
{
__GlobalContext GLOBAL_ARM_unique_13 = (__GlobalContext)GlobalContext;
short __RESULT = 0;
short nY1 = 0;
short nEndRow = 0;
short iY = 0;
short iRow = 0;
short iColCounter = 0;
nY1 = (short) (this.Bounds.Items[(int) GLOBAL_ARM_unique_13.Visuelembase.Constants2.CornerTopRight].X - this.Bounds.Items[(int) GLOBAL_ARM_unique_13.Visuelembase.Constants2.CornerTopLeft].X);
if (this.fzl(GlobalContext))
nY1 -= this.fzp(GlobalContext);

if (this.fys.gce(GlobalContext))
nY1 -= this.fzr(GlobalContext);

if (this.fzq(GlobalContext))
{nEndRow = this.fzn(GlobalContext);
iRow = this.dzj.egv;
while (iY <= nY1 && iRow < nEndRow)
{if (this.gkn(iRow,GlobalContext))
{iY += this.fzk(iRow,GlobalContext);}

iRow++;
if (iY <= nY1)
{iColCounter++;}
}

__RESULT = iColCounter;}

return __RESULT;
}

public override bool Destruct(IGlobalContext GlobalContext)
{
bool __RESULT = false;
return __RESULT;
}

public virtual bool giu(IGlobalContext GlobalContext)
{
bool __RESULT = false;
bool __GDresult = false;
__RESULT = __GDresult;
return __RESULT;
}

public virtual bool giv(short erl,IGlobalContext GlobalContext)
{
bool __RESULT = false;
return __RESULT;
}

public virtual short fzk(short erl,IGlobalContext GlobalContext)
{
short __RESULT = 0;
return __RESULT;
}

public virtual void giw(short gfm,short gfn,IGlobalContext GlobalContext)
{
}

public virtual Adn gjd(IGlobalContext GlobalContext)
{
Adn __RESULT = null;
Adn ptrColor = null;
__RESULT = ptrColor;
return __RESULT;
}

/// <summary>
/// As written the element provides no tooltip.
/// </summary>
public override char[] GetTooltip(IGlobalContext GlobalContext)
{
char[] __RESULT = null;
return __RESULT;
}

/// <summary>
/// Only deep-copies its arguments into locals; as written it changes no state.
/// </summary>
public virtual void gje(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString gla,PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString glb,IGlobalContext GlobalContext)
{
gla = gla.__getDeepCopy();
glb = glb.__getDeepCopy();
}

public virtual bool gjf(IGlobalContext GlobalContext)
{
bool __RESULT = false;
bool __GDresult = false;
__RESULT = __GDresult;
return __RESULT;
}

/// <summary>
/// Paints the row-number strip left of the cells. For each visible row the rectangle of column 0 is
/// narrowed so its right edge sits at the cell's left edge and its left edge at Bounds left + 1,
/// and it is extended one pixel down. The text is the absolute row index nY, so with first visible
/// row 5 the labels read 5, 6, 7 and so on.
/// </summary>
public virtual void gjk(IGlobalContext GlobalContext)
{
__GlobalContext GLOBAL_ARM_unique_14 = (__GlobalContext)GlobalContext;
PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots rcRect = null;
PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots rcRectLocal = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
short iColCounter = 0;
short nY = 0;
PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString szNum = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(10);
PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString sTmp = new PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString(80,this.gco,GlobalContext);
if (this.ehh.AlarmDataBlock != GLOBAL_ARM_unique_14.Visuelembase.Constants2.NullObject)
{if (((PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.IAlarmDataBlockBase)this.ehh.AlarmDataBlock).HasAlarms(GlobalContext))
{iColCounter = 0;
nY = this.fys.__getFirstVisibleRow(GlobalContext);
for (; nY <= this.dzj.evh; nY++)
{rcRect = this.gfi(iColCounter,0,GlobalContext);
rcRectLocal = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots) rcRect.__getDeepCopy(GlobalContext));
rcRectLocal.Items[(int) GLOBAL_ARM_unique_14.Visuelembase.Constants2.CornerTopRight].X = rcRectLocal.Items[(int) GLOBAL_ARM_unique_14.Visuelembase.Constants2.CornerTopLeft].X;
rcRectLocal.Items[(int) GLOBAL_ARM_unique_14.Visuelembase.Constants2.CornerBottomRight].X = rcRectLocal.Items[(int) GLOBAL_ARM_unique_14.Visuelembase.Constants2.CornerBottomLeft].X;
rcRectLocal.Items[(int) GLOBAL_ARM_unique_14.Visuelembase.Constants2.CornerTopLeft].X = (short) (this.Bounds.Items[(int) GLOBAL_ARM_unique_14.Visuelembase.Constants2.CornerTopLeft].X + 1);
rcRectLocal.Items[(int) GLOBAL_ARM_unique_14.Visuelembase.Constants2.CornerBottomLeft].X = rcRectLocal.Items[(int) GLOBAL_ARM_unique_14.Visuelembase.Constants2.CornerTopLeft].X;
rcRectLocal.Items[(int) GLOBAL_ARM_unique_14.Visuelembase.Constants2.CornerBottomLeft].Y = (short) (rcRectLocal.Items[(int) GLOBAL_ARM_unique_14.Visuelembase.Constants2.CornerBottomLeft].Y + 1);
rcRectLocal.Items[(int) GLOBAL_ARM_unique_14.Visuelembase.Constants2.CornerBottomRight].Y = (short) (rcRectLocal.Items[(int) GLOBAL_ARM_unique_14.Visuelembase.Constants2.CornerBottomRight].Y + 1);
GLOBAL_ARM_unique_14.Visuelembase.Commands.Drawer.DrawWithDefaultColorsSimple(rcRectLocal,false,true,false,true,this.Data,this.ebn.gbj(GlobalContext),false,GlobalContext);
// INT_TO_STRING produces the digits into a 10-character IEC string before it is copied into the
// char buffer that is passed on.
szNum.__MOVE(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.INT_TO_STRING(nY));
sTmp.FromString(szNum.GetString(),GlobalContext);
this.Data.GlobalData.ChartMath.rf( rcRectLocal,this.cim.Font,sTmp.chars,false,1,this.Data,this.Data.PaintBuffer,GlobalContext);
iColCounter++;}

}

}

}

public virtual void gjl(short erl,IGlobalContext GlobalContext)
{
}

public override bool SetStaticState(IGlobalContext GlobalContext)
{
bool __RESULT = false;
return __RESULT;
}

/// <summary>
/// Reports the default font from cim into rg and packs Style and Size into the low 16 bits of adw;
/// nb is left untouched and the result is false.
/// </summary>
public override bool GetTextProperties(PELTELOR.ElreVia.VisuGenerated.IVisuStructFont rg,PELTELOR.ElreVia.ConvertedIECCode.LongWrapper adw,PELTELOR.ElreVia.ConvertedIECCode.LongWrapper nb,IGlobalContext GlobalContext)
{
bool __RESULT = false;
(( PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FontSettings) (object) rg).__MOVE(this.cim.Font,GlobalContext);
adw.value = (this.cim.Style | this.cim.Size) & 0xffff;
return __RESULT;
}

/// <summary>
/// Redraw and keyboard handling are tied to fzq, which returns false as written.
/// </summary>
public virtual bool ShouldRedraw(IGlobalContext GlobalContext)
{
bool __RESULT = false;
__RESULT = this.fzq(GlobalContext);
return __RESULT;
}

public virtual PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots gjm(short erl,IGlobalContext GlobalContext)
{
PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots __RESULT = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
return __RESULT;
}

public virtual short gjn(short erl,IGlobalContext GlobalContext)
{
short __RESULT = 0;
return __RESULT;
}

public virtual bool fzq(IGlobalContext GlobalContext)
{
bool __RESULT = false;
bool __GDresult = false;
__RESULT = __GDresult;
return __RESULT;
}

/// <summary>
/// Builds a three-point sort arrow inside header rectangle gko. n1 is a third of fzm; points 1 and
/// 2 sit at n1 and 2 * n1, widened by one when their gap is odd so the apex (point 0) is exactly in
/// the middle. With fzm 18: n1 6, gap 6, delta 3, giving apex (9,9) over base (6,12) and (12,12)
/// when fzv is true, and apex (9,12) under base y 9 when fzv is false. With fzm 21 the gap 7
/// becomes 8 and delta 4.
/// </summary>
public virtual void gjq(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots gko,short gkp,IGlobalContext GlobalContext)
{
__GlobalContext GLOBAL_ARM_unique_15 = (__GlobalContext)GlobalContext;
PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ArrayElement rectStructSeparator = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ArrayElement(GlobalContext);
PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint[] ptrRectangles;
short n1;
short delta;
ptrRectangles = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__CREATE_1(new[]{3},GlobalContext);
ptrRectangles[ (int) (0)] = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
ptrRectangles[ (int) (1)] = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
ptrRectangles[ (int) (2)] = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
n1 = 0;
delta = 0;
rectStructSeparator.Index = ((long) 3);
rectStructSeparator.Items = ptrRectangles;
n1 = (short) (this.fzm(GlobalContext) / 3);
ptrRectangles[ (int) (1)].X = n1;
ptrRectangles[ (int) (2)].X = (short) (2 * n1);
if ((ptrRectangles[ (int) (2)].X - ptrRectangles[ (int) (1)].X) % 2 == 1)
ptrRectangles[ (int) (2)].X = (short) (ptrRectangles[ (int) (2)].X + 1);

delta = (short) ((ptrRectangles[ (int) (2)].X - ptrRectangles[ (int) (1)].X) / 2);
ptrRectangles[ (int) (0)].X = (short) (ptrRectangles[ (int) (1)].X + delta);
ptrRectangles[ (int) (0)].Y = (short) (2 * n1);
ptrRectangles[ (int) (1)].Y = (short) (2 * n1);
ptrRectangles[ (int) (2)].Y = (short) (2 * n1);
ptrRectangles[ (int) (0)].Y = (short) (ptrRectangles[ (int) (0)].Y - delta);
if (!this.dzj.fzv)
{ptrRectangles[ (int) (0)].Y = (short) (2 * n1);
ptrRectangles[ (int) (1)].Y = (short) (n1 + delta);
ptrRectangles[ (int) (2)].Y = (short) (n1 + delta);}

// gkp is the text alignment used for the header. For any value other than 2 the arrow moves to the
// right end of the header by the header width less fzm; for 2 it stays at the left.
if (gkp != 2)
{delta = (short) ((gko.Items[(int) GLOBAL_ARM_unique_15.Visuelembase.Constants2.CornerTopRight].X - gko.Items[(int) GLOBAL_ARM_unique_15.Visuelembase.Constants2.CornerTopLeft].X) - this.fzm(GlobalContext));
ptrRectangles[ (int) (0)].X = (short) (ptrRectangles[ (int) (0)].X + delta);
ptrRectangles[ (int) (1)].X = (short) (ptrRectangles[ (int) (1)].X + delta);
ptrRectangles[ (int) (2)].X = (short) (ptrRectangles[ (int) (2)].X + delta);}

// The points were built relative to the header's top-left corner and are now moved into absolute
// coordinates before being passed to ChartMath.qr.
ptrRectangles[ (int) (0)].X = (short) (ptrRectangles[ (int) (0)].X + gko.Items[(int) GLOBAL_ARM_unique_15.Visuelembase.Constants2.CornerTopLeft].X);
ptrRectangles[ (int) (1)].X = (short) (ptrRectangles[ (int) (1)].X + gko.Items[(int) GLOBAL_ARM_unique_15.Visuelembase.Constants2.CornerTopLeft].X);
ptrRectangles[ (int) (2)].X = (short) (ptrRectangles[ (int) (2)].X + gko.Items[(int) GLOBAL_ARM_unique_15.Visuelembase.Constants2.CornerTopLeft].X);
ptrRectangles[ (int) (0)].Y = (short) (ptrRectangles[ (int) (0)].Y + gko.Items[(int) GLOBAL_ARM_unique_15.Visuelembase.Constants2.CornerTopLeft].Y);
ptrRectangles[ (int) (1)].Y = (short) (ptrRectangles[ (int) (1)].Y + gko.Items[(int) GLOBAL_ARM_unique_15.Visuelembase.Constants2.CornerTopLeft].Y);
ptrRectangles[ (int) (2)].Y = (short) (ptrRectangles[ (int) (2)].Y + gko.Items[(int) GLOBAL_ARM_unique_15.Visuelembase.Constants2.CornerTopLeft].Y);
this.Data.GlobalData.ChartMath.qr(rectStructSeparator,0, this.ebn.gbq(GlobalContext), this.ebn.gbo(GlobalContext),this.Data,this.Data.PaintBuffer,GlobalContext);
}

/// <summary>
/// Invalidates the element rectangle grown by one pixel; when amu is true it is first cut down to
/// esb. GetUpdateRects uses this for a full redraw, passing whether DrawElementHandle produced
/// newRect.
/// </summary>
public virtual void eqs(bool amu,PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle esb,IGlobalContext GlobalContext)
{
__GlobalContext GLOBAL_ARM_unique_16 = (__GlobalContext)GlobalContext;
PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle rect = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
rect = GLOBAL_ARM_unique_16.Visuelembase.RegionToRect(this.Data.GlobalData.ChartMath.GetRegionOffset( (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Ei) this.Bounds,GlobalContext),GlobalContext);
GLOBAL_ARM_unique_16.Visuelembase.InflateRect(rect,1,GlobalContext);
if (amu)
{rect = GLOBAL_ARM_unique_16.Visuelembase.IntersectRects(rect,esb,GlobalContext);}

this.Data.GlobalData.Canvas.Invalidate(rect,GlobalContext);
}

public virtual void gjr(short erl,bool efm,IGlobalContext GlobalContext)
{
}

public virtual bool gjs(short erl,bool emy,IGlobalContext GlobalContext)
{
bool __RESULT = false;
return __RESULT;
}

/// <summary>
/// Moves keyboard focus between cells. The current position is decoded from ux.SecondarySlots[adc +
/// 1] into column erl and relative row ehl. Each acf value then changes erl, ehl or the scroll
/// state of fys. LevelOne means the move would leave the table, LevelFive means the view scrolled,
/// and LevelZero (the start value) means a plain move. For LevelZero and LevelFive the new cell
/// gets focus and is stored in dzj.gac and dzj.gad.
/// </summary>
public virtual long ads(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 qo,PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElementState ux,PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElementState uy,long acf,long acg,short ada,short adb,short adc,IGlobalContext GlobalContext)
{
__GlobalContext GLOBAL_ARM_unique_17 = (__GlobalContext)GlobalContext;
long __RESULT = 0;
short nTopBorderForUpdate = 0;
short erl = 0;
short ehl = 0;
PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots rect = null;
PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle rectLocal = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
short numRows = 0;
short lastVisibleRow = 0;
long nReturn = GLOBAL_ARM_unique_17.Visuelembase.Constants.LevelZero;
short iEnd = 0;
if (this.ShouldRedraw(GlobalContext))
{if (GLOBAL_ARM_unique_17.Visuelembase.StatesEqual(ux,uy,ada,adb,adc,GlobalContext))
{nTopBorderForUpdate = ux.SecondarySlots[adc + 1];
PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper wErl = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper((short) 0);
PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper wEhl = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper((short) 0);
this.eqr(nTopBorderForUpdate,wErl,wEhl,GlobalContext);
erl = wErl.value;
ehl = wEhl.value;
// Here lastVisibleRow holds the column count fzn and numRows the number of alarm rows; iEnd is the
// number of columns that fit at the current offset.
lastVisibleRow = this.fzn(GlobalContext);
if (this.ehh.AlarmDataBlock != GLOBAL_ARM_unique_17.Visuelembase.Constants2.NullObject)
{numRows = ((PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.IAlarmDataBlockBase)this.ehh.AlarmDataBlock).GetCountRows(GlobalContext);}

iEnd = this.epo(GlobalContext);
// StatusOne advances erl. At the last column it wraps to column 0 of the next row, scrolling one
// row when the focus is on the last visible row, and returns LevelOne on the last data row. Before
// the last column it scrolls the columns when erl already sits on the last fitting one.
if (acf == GLOBAL_ARM_unique_17.Visuelembase.Constants.StatusOne)
{if (this.fys.gcm(GlobalContext) + erl == lastVisibleRow - 1)
{if (this.fys.__getFirstVisibleRow(GlobalContext) + ehl == numRows - 1)
{nReturn = GLOBAL_ARM_unique_17.Visuelembase.Constants.LevelOne & 0xffffffff;}

else
{if (ehl == this.fys.__getCountVisibleRows(GlobalContext) - 1)
{this.fys.__setFirstVisibleRow((short) (this.fys.__getFirstVisibleRow(GlobalContext) + 1),GlobalContext);
this.fys.gbz(0,GlobalContext);
erl = 0;}

else
{ehl++;
this.fys.gbz(0,GlobalContext);
erl = 0;}

}

}

else
{if (erl >= iEnd - 1)
{this.fys.gbz((short) (this.fys.gcm(GlobalContext) + 1),GlobalContext);
erl = (short) (iEnd - 1);
nReturn = GLOBAL_ARM_unique_17.Visuelembase.Constants.LevelFive & 0xffffffff;}

else
{if (erl < iEnd)
{erl++;}
}

}

}

else
{if (acf == GLOBAL_ARM_unique_17.Visuelembase.Constants.StatusTwo)
{if (erl == 0 && this.fys.gcm(GlobalContext) == 0)
{if (ehl == 0 && this.fys.__getFirstVisibleRow(GlobalContext) == 0)
{nReturn = GLOBAL_ARM_unique_17.Visuelembase.Constants.LevelOne & 0xffffffff;}

else
{if (ehl == 0 && this.fys.__getFirstVisibleRow(GlobalContext) > 0)
{this.fys.__setFirstVisibleRow((short) (this.fys.__getFirstVisibleRow(GlobalContext) - 1),GlobalContext);
erl = this.ery(GlobalContext);}

else
{if (ehl > 0)
{ehl--;
erl = this.ery(GlobalContext);}
}

}

}

else
{if (erl == 0 && this.fys.gcm(GlobalContext) > 0)
{this.fys.gbz((short) (this.fys.gcm(GlobalContext) - 1),GlobalContext);
nReturn = GLOBAL_ARM_unique_17.Visuelembase.Constants.LevelFive & 0xffffffff;}

else
{if (erl > 0)
{erl--;}
}

}

}

else
{if (acf == GLOBAL_ARM_unique_17.Visuelembase.Constants.StatusThree)
{this.fys.gbz(0,GlobalContext);
this.fys.__setFirstVisibleRow(0,GlobalContext);
ehl = 0;
erl = 0;}

else
{if (acf == GLOBAL_ARM_unique_17.Visuelembase.Constants.StatusFour)
{}

else
{if (acf == GLOBAL_ARM_unique_17.Visuelembase.Constants.StatusFive)
{if (erl == 0 && this.fys.gcm(GlobalContext) == 0)
{nReturn = GLOBAL_ARM_unique_17.Visuelembase.Constants.LevelOne & 0xffffffff;}

else
{if (erl == 0 && this.fys.gcm(GlobalContext) > 0)
{this.fys.gbz((short) (this.fys.gcm(GlobalContext) - 1),GlobalContext);
nReturn = GLOBAL_ARM_unique_17.Visuelembase.Constants.LevelFive & 0xffffffff;}

else
{if (erl > 0)
{erl--;
nReturn = GLOBAL_ARM_unique_17.Visuelembase.Constants.LevelFive & 0xffffffff;}
}

}

}

else
{if (acf == GLOBAL_ARM_unique_17.Visuelembase.Constants.StatusSeven)
{if (this.fys.gcm(GlobalContext) + erl == lastVisibleRow - 1)
{nReturn = GLOBAL_ARM_unique_17.Visuelembase.Constants.LevelOne & 0xffffffff;}

else
{if (erl >= iEnd - 1)
{this.fys.gbz((short) (this.fys.gcm(GlobalContext) + 1),GlobalContext);
erl = (short) (iEnd - 1);
nReturn = GLOBAL_ARM_unique_17.Visuelembase.Constants.LevelFive & 0xffffffff;}

else
{if (erl < iEnd)
{erl++;
nReturn = GLOBAL_ARM_unique_17.Visuelembase.Constants.LevelFive & 0xffffffff;}
}

}

}

else
{if (acf == GLOBAL_ARM_unique_17.Visuelembase.Constants.StatusSix)
{if (ehl == 0 && this.fys.__getFirstVisibleRow(GlobalContext) == 0)
{nReturn = GLOBAL_ARM_unique_17.Visuelembase.Constants.LevelOne & 0xffffffff;}

else
{if (ehl == 0 && this.fys.__getFirstVisibleRow(GlobalContext) > 0)
{this.fys.__setFirstVisibleRow((short) (this.fys.__getFirstVisibleRow(GlobalContext) - 1),GlobalContext);
nReturn = GLOBAL_ARM_unique_17.Visuelembase.Constants.LevelFive & 0xffffffff;}

else
{if (ehl > 0)
{ehl--;}
}

}

}

else
{if (acf == GLOBAL_ARM_unique_17.Visuelembase.Constants.StatusEight)
{if (this.fys.__getFirstVisibleRow(GlobalContext) + ehl == numRows - 1)
{nReturn = GLOBAL_ARM_unique_17.Visuelembase.Constants.LevelOne & 0xffffffff;}

else
{if (ehl == this.fys.__getCountVisibleRows(GlobalContext) - 1)
{this.fys.__setFirstVisibleRow((short) (this.fys.__getFirstVisibleRow(GlobalContext) + 1),GlobalContext);
nReturn = GLOBAL_ARM_unique_17.Visuelembase.Constants.LevelFive & 0xffffffff;}

else
{ehl++;}
}

}

else
{}
}
}

}

}

}

}

}

}

else
{ehl = this.dzj.gae.gad;
erl = this.dzj.gae.gac;}

}

else
{nReturn = GLOBAL_ARM_unique_17.Visuelembase.Constants.LevelOne & 0xffffffff;}

// The whole element gets focus first, then the cell at level adc + 1 using the position that eru
// packs, so a later call can decode it again.
if ((nReturn == GLOBAL_ARM_unique_17.Visuelembase.Constants.LevelZero || nReturn == GLOBAL_ARM_unique_17.Visuelembase.Constants.LevelFive))
{GLOBAL_ARM_unique_17.Visuelembase.SetFocusedItem(this.Data,uy,(PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle) (object) this.GetSurroundingRect(GlobalContext),ada,adb,adc,GlobalContext);
nTopBorderForUpdate = this.eru(erl,ehl,GlobalContext);
rect = this.gfi(ehl,(short) (this.dzj.egv + erl),GlobalContext);
rectLocal.TopLeft = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint) rect.Items[(int) GLOBAL_ARM_unique_17.Visuelembase.Constants2.CornerTopLeft].__getDeepCopy(GlobalContext));
rectLocal.BottomRight = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint) rect.Items[(int) GLOBAL_ARM_unique_17.Visuelembase.Constants2.CornerBottomRight].__getDeepCopy(GlobalContext));
uy.Element = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IElementLayoutHandler) this);
GLOBAL_ARM_unique_17.Visuelembase.SetFocusedItem(this.Data,uy,rectLocal,nTopBorderForUpdate,nTopBorderForUpdate,(short) (adc + 1),GlobalContext);
this.dzj.gac = erl;
this.dzj.gad = ehl;}

__RESULT = nReturn & 0xffffffff;
return __RESULT;
}

public virtual bool gkf(IGlobalContext GlobalContext)
{
__GlobalContext GLOBAL_ARM_unique_18 = (__GlobalContext)GlobalContext;
bool __RESULT = false;
long nState = 0;
PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString sNewTxt = new PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString(0,29,GlobalContext);
Ado pCurVal = null;
Adr pyHandler = null;
GLOBAL_ARM_unique_18.Alarmmanager.ReplaceAlarmPlaceholders(sNewTxt,sNewTxt,nState,sNewTxt.chars,2,"r",0,"","",null,null,null,null,GlobalContext);
return __RESULT;
}

/// <summary>
/// Paints the element. When ehz is set only the frame is drawn. Otherwise it draws the background
/// edges with eoz(false), then in order headers (gkr), row numbers (gjk), cells (gir) and the fys
/// part, and finishes with eoz(true) so the right and bottom border lines lie on top. The content
/// steps run only when fzq is true. The result is false.
/// </summary>
public override bool PaintContent(long nb,IGlobalContext GlobalContext)
{
__GlobalContext GLOBAL_ARM_unique_19 = (__GlobalContext)GlobalContext;
bool __RESULT = false;
PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle rect = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots rcTmp = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RenderTarget rendInf = null;
rendInf =  this.Data.PaintBuffer;
if (this.ehz)
{rcTmp = this.Data.GlobalData.ChartMath.GetRegionOffset( (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Ei) this.ehg,GlobalContext);
this.Data.GlobalData.ChartMath.DrawRegionEdges( (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Ei) rcTmp,0,this.ebn.gbn(GlobalContext),this.ebn.gbk(GlobalContext),true,this.Data,rendInf,GlobalContext);
return __RESULT;}

this.eoz(false,GlobalContext);
// In running mode rendInf.of and rendInf.ps are called with the same rectangle, taken from the
// corners of ehg, before and after the content drawing.
if (GLOBAL_ARM_unique_19.Visuelembase.Commands.IsRunning)
{rcTmp = this.Data.GlobalData.ChartMath.GetRegionOffset( (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Ei) this.ehg,GlobalContext);
rect.BottomRight = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint) rcTmp.Items[(int) GLOBAL_ARM_unique_19.Visuelembase.Constants2.CornerBottomRight].__getDeepCopy(GlobalContext));
rect.TopLeft = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint) rcTmp.Items[(int) GLOBAL_ARM_unique_19.Visuelembase.Constants2.CornerTopLeft].__getDeepCopy(GlobalContext));
rect.BottomRight.X = (short) rect.BottomRight.X;
rect.BottomRight.Y = (short) rect.BottomRight.Y;
rendInf.of(rect,GlobalContext);}

if (this.fzq(GlobalContext))
{this.gkr(GlobalContext);
this.gjk(GlobalContext);
this.gir(GlobalContext);
this.fys.gbw(nb,this.Data,GlobalContext);}

if (GLOBAL_ARM_unique_19.Visuelembase.Commands.IsRunning)
{rendInf.ps(rect,GlobalContext);}

this.eoz(true,GlobalContext);
return __RESULT;
}

public virtual short gkg(short erl,IGlobalContext GlobalContext)
{
short __RESULT = 0;
return __RESULT;
}

/// <summary>
/// Invalidates Bounds less the right scroll bar and the left row-number column, over the full
/// height including the header, then adds the fys.gcf region through glx. GetUpdateRects calls this
/// when the column offset changed.
/// </summary>
public virtual void gkh(IGlobalContext GlobalContext)
{
__GlobalContext GLOBAL_ARM_unique_20 = (__GlobalContext)GlobalContext;
PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots rcTextHeader = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle rectLocal = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
rcTextHeader = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots) this.Bounds.__getDeepCopy(GlobalContext));
if (this.fys.gce(GlobalContext))
{rcTextHeader.Items[(int) GLOBAL_ARM_unique_20.Visuelembase.Constants2.CornerTopRight].X = (short) (rcTextHeader.Items[(int) GLOBAL_ARM_unique_20.Visuelembase.Constants2.CornerTopRight].X - this.fzr(GlobalContext));
rcTextHeader.Items[(int) GLOBAL_ARM_unique_20.Visuelembase.Constants2.CornerBottomRight].X = rcTextHeader.Items[(int) GLOBAL_ARM_unique_20.Visuelembase.Constants2.CornerTopRight].X;}

if (this.fzl(GlobalContext))
{rcTextHeader.Items[(int) GLOBAL_ARM_unique_20.Visuelembase.Constants2.CornerTopLeft].X = (short) (rcTextHeader.Items[(int) GLOBAL_ARM_unique_20.Visuelembase.Constants2.CornerTopLeft].X + this.fzp(GlobalContext));
rcTextHeader.Items[(int) GLOBAL_ARM_unique_20.Visuelembase.Constants2.CornerBottomLeft].X = rcTextHeader.Items[(int) GLOBAL_ARM_unique_20.Visuelembase.Constants2.CornerTopLeft].X;}

rectLocal = GLOBAL_ARM_unique_20.Visuelembase.RegionToRect(this.Data.GlobalData.ChartMath.GetRegionOffset( (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Ei) rcTextHeader,GlobalContext),GlobalContext);
this.Data.GlobalData.Canvas.Invalidate(rectLocal,GlobalContext);
this.glx(GlobalContext);
}

public virtual bool gki(IGlobalContext GlobalContext)
{
bool __RESULT = false;
bool __GDresult = false;
__RESULT = __GDresult;
return __RESULT;
}

public virtual void gkj(IGlobalContext GlobalContext)
{
}

public virtual bool gkk(short erl,IGlobalContext GlobalContext)
{
bool __RESULT = false;
return __RESULT;
}

/// <summary>
/// Builds the default header name for column type gpx (0 to 10) in the gej buffer and returns its
/// chars. Any other value returns null. For example gpx 3 yields "Timestamp inactive". gkr uses it
/// when gks returns no text for the column.
/// </summary>
public virtual char[] gkm(short gpx,IGlobalContext GlobalContext)
{
char[] __RESULT = null;
PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString sTmp = new PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString(0,29,GlobalContext);
sTmp.SetBuffer(this.gej,this.gek,this.gco,GlobalContext);
if (gpx == 0)
{sTmp.FromString("Bitmap",GlobalContext);}

else
{if (gpx == 1)
{sTmp.FromString("Timestamp",GlobalContext);}

else
{if (gpx == 2)
{sTmp.FromString("Timestamp active",GlobalContext);}

else
{if (gpx == 3)
{sTmp.FromString("Timestamp inactive",GlobalContext);}

else
{if (gpx == 4)
{sTmp.FromString("Timestamp acknowledge",GlobalContext);}

else
{if (gpx == 5)
{sTmp.FromString("Expression",GlobalContext);}

else
{if (gpx == 6)
{sTmp.FromString("Value",GlobalContext);}

else
{if (gpx == 7)
{sTmp.FromString("Message",GlobalContext);}

else
{if (gpx == 8)
{sTmp.FromString("Priority",GlobalContext);}

else
{if (gpx == 9)
{sTmp.FromString("Class",GlobalContext);}

else
{if (gpx == 10)
{sTmp.FromString("State",GlobalContext);}

else
{return __RESULT;}
}
}
}
}
}
}
}
}
}
}

__RESULT = sTmp.GetChars(GlobalContext);
return __RESULT;
}

public virtual bool gkn(short erl,IGlobalContext GlobalContext)
{
bool __RESULT = false;
return __RESULT;
}

/// <summary>
/// Sizes the checksum array to the number of rows that fit. With a height of 100 and fzm 20 this
/// gives 100 / 20 + 1 = 6, or 5 when the header row is shown. The method itself returns 0.
/// </summary>
public virtual int GetAdditionalClientDataSize(IGlobalContext GlobalContext)
{
__GlobalContext GLOBAL_ARM_unique_21 = (__GlobalContext)GlobalContext;
int __RESULT = 0;
short height = 0;
height = (short) (this.Bounds.Items[(int) GLOBAL_ARM_unique_21.Visuelembase.Constants2.CornerBottomLeft].Y - this.Bounds.Items[(int) GLOBAL_ARM_unique_21.Visuelembase.Constants2.CornerTopLeft].Y);
this.gei = (short) ( (short) (height / this.fzm(GlobalContext)) + 1);
if (this.fzs(GlobalContext))
this.gei = (short) (this.gei - 1);

this.eid.geh = new long[(this.gei)];
return __RESULT;
}

/// <summary>
/// Draws the header cells. Outside running mode it does nothing when the space left of the scroll
/// bar, after subtracting the row-number column, is below 50. Each active column gets a background,
/// its text from gks or the default name from gkm, and the sort arrow when gmu is true and the
/// column's type is the sort column.
/// </summary>
public virtual void gkr(IGlobalContext GlobalContext)
{
__GlobalContext GLOBAL_ARM_unique_22 = (__GlobalContext)GlobalContext;
short iRow = 0;
PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots rcTextHeader = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
short delta = 0;
short rowHeight = 0;
char[] szLine;
int nLength = 0;
if (!GLOBAL_ARM_unique_22.Visuelembase.Commands.IsRunning)
{delta = (short) (this.Bounds.Items[(int) GLOBAL_ARM_unique_22.Visuelembase.Constants2.CornerTopRight].X - this.Bounds.Items[(int) GLOBAL_ARM_unique_22.Visuelembase.Constants2.CornerTopLeft].X);
if (this.fzl(GlobalContext))
{delta -= this.fzp(GlobalContext);
if (delta < 50)
{return ;}
}
}

if (this.fzs(GlobalContext))
{iRow = this.fys.gcm(GlobalContext);
for (; iRow <= this.enm - 1; iRow++)
{if (this.gkk(iRow,GlobalContext))
{rcTextHeader =  this.gjm(( short) iRow,GlobalContext);
GLOBAL_ARM_unique_22.Visuelembase.Commands.Drawer.DrawWithDefaultColorsSimple(rcTextHeader,false,true,false,true,this.Data,this.ebn.gbj(GlobalContext),false,GlobalContext);
// delta is reused here: it now holds the alignment, gjn when giv allows it and 1 otherwise, and is
// passed as delta | 4 to ChartMath.rf and as the arrow side to gjq.
if (this.giv(iRow,GlobalContext))
{delta = this.gjn(iRow,GlobalContext);}

else
{delta = 1;}

szLine = this.gks(( short) iRow,GlobalContext);
if (this.gco == 0x11)
{nLength = GLOBAL_ARM_unique_22.Stringutils.esg(szLine,GlobalContext);}

else
{nLength = GLOBAL_ARM_unique_22.Stringutils.eba(szLine,GlobalContext);}

// An empty or missing text falls back to the default name of the column's type.
if (!(nLength > 0))
{szLine = this.gkm(( short) this.gkg(iRow,GlobalContext),GlobalContext);}

this.Data.GlobalData.ChartMath.rf( rcTextHeader,this.cim.Font,szLine,false,delta | 4,this.Data,this.Data.PaintBuffer,GlobalContext);
if (this.gmu(GlobalContext) && this.gkg(iRow,GlobalContext) == this.dzj.fzu)
{this.gjq(rcTextHeader,delta,GlobalContext);}

}

}

}

}

/// <summary>
/// Leaving the element releases the registered client data slot and marks it as -1 again.
/// </summary>
public virtual bool arn(bool aun,IGlobalContext GlobalContext)
{
__GlobalContext GLOBAL_ARM_unique_23 = (__GlobalContext)GlobalContext;
bool __RESULT = false;
short iRow = 0;
// eid.ejd runs first with the same flag. The slot is released only when aun is false, and gis is
// then called for every active column.
this.eid.ejd(aun,GlobalContext);
if (!aun)
{if (this.eas != -1)
{GLOBAL_ARM_unique_23.Visuelembase.Commands.Pump.Release(this.eas,GlobalContext);
this.eas = -1;}
}

iRow = 0;
for (; iRow <= this.enm - 1; iRow++)
{this.gis(iRow,aun,GlobalContext);}

return __RESULT;
}

public virtual char[] gks(short erl,IGlobalContext GlobalContext)
{
char[] __RESULT = null;
return __RESULT;
}

public virtual void gkt(short erl,PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 qo,IGlobalContext GlobalContext)
{
}

/// <summary>
/// Chooses a start sort order once. With fzq true and at least one column, a column of type 1 is
/// preferred (fzv false), then a column of type 7 (fzv true), and otherwise the type of column 0
/// (fzv true). dzj.fzw is set after the first call even when no column was checked, so the choice
/// is never repeated.
/// </summary>
public virtual void gkw(IGlobalContext GlobalContext)
{
short iRow = 0;
short iAlarmInfoRow = -1;
short iPreferredSortColumn = -1;
if (!this.dzj.fzw)
{if (this.fzq(GlobalContext) && this.enm > 0)
{iRow = 0;
for (; iRow <= this.enm - 1; iRow++)
{if (this.gkg(iRow,GlobalContext) == 1)
{iAlarmInfoRow = iRow;}

else
{if (this.gkg(iRow,GlobalContext) == 7)
{iPreferredSortColumn = iRow;}

else
{}
}

}

if (!(iAlarmInfoRow < 0))
{this.dzj.fzu = 1;
this.dzj.fzv = false;}

else
{if (!(iPreferredSortColumn < 0))
{this.dzj.fzu = 7;
this.dzj.fzv = true;}

else
{this.dzj.fzu = this.gkg(0,GlobalContext);
this.dzj.fzv = true;}
}

}

this.dzj.fzw = true;}

}

/// <summary>
/// Stores the checksum of each visible row in eid.geh. The row counter advances for every row,
/// including rows where IsValidIndex is false, and entries at or beyond gei are not written. gmq
/// compares against these values on the next update.
/// </summary>
public virtual void gkx(IGlobalContext GlobalContext)
{
__GlobalContext GLOBAL_ARM_unique_25 = (__GlobalContext)GlobalContext;
short iRow = 0;
short iColCounter = 0;
PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.IAlarmMetaObjectStub pStub = null;
if (this.ehh.AlarmDataBlock != GLOBAL_ARM_unique_25.Visuelembase.Constants2.NullObject && this.eid.geh != GLOBAL_ARM_unique_25.Visuelembase.Constants2.NullObject)
{if (((PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.IAlarmDataBlockBase)this.ehh.AlarmDataBlock).HasAlarms(GlobalContext))
{iColCounter = 0;
iRow = this.fys.__getFirstVisibleRow(GlobalContext);
for (; iRow <= this.dzj.evh; iRow++)
{if (this.ehh.AlarmDataBlock.IsValidIndex(iColCounter,this.fys.__getFirstVisibleRow(GlobalContext),GlobalContext))
{pStub = ((PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.IAlarmDataBlockBase)this.ehh.AlarmDataBlock).GetAlarmMetaObjectStub(iColCounter,this.fys.__getFirstVisibleRow(GlobalContext),GlobalContext);
if (iColCounter < this.gei)
{this.eid.geh[(int) iColCounter] = (long) pStub.GetChecksum(GlobalContext) & 0xffffffff;}

}

iColCounter++;}

}

}

}

public virtual bool fzl(IGlobalContext GlobalContext)
{
bool __RESULT = false;
bool __GDresult = false;
__RESULT = __GDresult;
return __RESULT;
}

public virtual bool fzs(IGlobalContext GlobalContext)
{
bool __RESULT = false;
bool __GDresult = false;
__RESULT = __GDresult;
return __RESULT;
}

/// <summary>
/// Invalidates one cell, grown by four pixels on each side. gpy is a column offset added to gcm and
/// gpz a row; negative values, as set when the table is empty, are skipped.
/// </summary>
public virtual void gkz(short gpy,short gpz,IGlobalContext GlobalContext)
{
__GlobalContext GLOBAL_ARM_unique_26 = (__GlobalContext)GlobalContext;
short iRow = 0;
PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots rcTextRow = null;
PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle rectLocal = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
if ((gpy >= 0 && gpz >= 0))
{iRow = (short) (gpy + this.fys.gcm(GlobalContext));
rcTextRow = this.gfi(gpz,iRow,GlobalContext);
rectLocal = GLOBAL_ARM_unique_26.Visuelembase.RegionToRect(this.Data.GlobalData.ChartMath.GetRegionOffset( (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Ei) rcTextRow,GlobalContext),GlobalContext);
GLOBAL_ARM_unique_26.Visuelembase.InflateRect(rectLocal,4,GlobalContext);
this.Data.GlobalData.Canvas.Invalidate(rectLocal,GlobalContext);}

}

/// <summary>
/// Invalidates the full-width strip of every visible row whose alarm is either the current
/// selection or the selection in the snapshot. The strip starts at the first cell of the row and
/// runs to Bounds right, less the right scroll bar. GetUpdateRects calls this when only the
/// selection changed.
/// </summary>
public virtual void glc(IGlobalContext GlobalContext)
{
__GlobalContext GLOBAL_ARM_unique_27 = (__GlobalContext)GlobalContext;
PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots rcTextRow = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots rcTextCell = null;
PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle rectLocal = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
short iRow = 0;
short iColCounter = 0;
PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.IAlarmMetaObjectStub pStub = null;
PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString szCheckID = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString szCheckGroup = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
if (this.ehh.AlarmDataBlock != GLOBAL_ARM_unique_27.Visuelembase.Constants2.NullObject)
{if (((PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.IAlarmDataBlockBase)this.ehh.AlarmDataBlock).HasAlarms(GlobalContext))
{iColCounter = 0;
iRow = this.fys.__getFirstVisibleRow(GlobalContext);
for (; iRow <= this.dzj.evh; iRow++)
{pStub = ((PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.IAlarmDataBlockBase)this.ehh.AlarmDataBlock).GetAlarmMetaObjectStub(iColCounter,this.fys.__getFirstVisibleRow(GlobalContext),GlobalContext);
szCheckGroup.__MOVE(pStub.GetAlarmGroup(GlobalContext));
szCheckID.__MOVE(pStub.GetID(GlobalContext));
if ((this.dzj.fzx.Equals(szCheckGroup) && this.dzj.fzy.Equals(szCheckID) || this.dzj.gae.fzx.Equals(szCheckGroup) && this.dzj.gae.fzy.Equals(szCheckID)))
{rcTextRow = this.gfi(iColCounter,0,GlobalContext);
rcTextCell = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots) rcTextRow.__getDeepCopy(GlobalContext));
rcTextCell.Items[(int) GLOBAL_ARM_unique_27.Visuelembase.Constants2.CornerTopRight].X = this.Bounds.Items[(int) GLOBAL_ARM_unique_27.Visuelembase.Constants2.CornerTopRight].X;
rcTextCell.Items[(int) GLOBAL_ARM_unique_27.Visuelembase.Constants2.CornerBottomRight].X = this.Bounds.Items[(int) GLOBAL_ARM_unique_27.Visuelembase.Constants2.CornerBottomRight].X;
if (this.fys.gce(GlobalContext))
{rcTextCell.Items[(int) GLOBAL_ARM_unique_27.Visuelembase.Constants2.CornerTopRight].X = (short) (rcTextCell.Items[(int) GLOBAL_ARM_unique_27.Visuelembase.Constants2.CornerTopRight].X - this.fzr(GlobalContext));
rcTextCell.Items[(int) GLOBAL_ARM_unique_27.Visuelembase.Constants2.CornerBottomRight].X = rcTextCell.Items[(int) GLOBAL_ARM_unique_27.Visuelembase.Constants2.CornerTopRight].X;}

rectLocal = GLOBAL_ARM_unique_27.Visuelembase.RegionToRect(this.Data.GlobalData.ChartMath.GetRegionOffset( (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Ei) rcTextCell,GlobalContext),GlobalContext);
this.Data.GlobalData.Canvas.Invalidate(rectLocal,GlobalContext);}

iColCounter++;}

}

}

}

/// <summary>
/// Acknowledges alarms in running mode when glo is not NullObject and gmn is false. If gjf is true,
/// the selected row's alarm is acknowledged only when glj (from gmt) is true and the selection is
/// on screen (fzz != -1), and gkj follows. If gki is true, the visible rows are acknowledged when
/// both eio and evh are set, and gms follows.
/// </summary>
public virtual void gld(bool glj,IGlobalContext GlobalContext)
{
__GlobalContext GLOBAL_ARM_unique_28 = (__GlobalContext)GlobalContext;
short iRow = 0;
short iColCounter = 0;
PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.IAlarmMetaObjectStub pStub = null;
if (GLOBAL_ARM_unique_28.Visuelembase.Commands.IsRunning && this.glo(GlobalContext) != GLOBAL_ARM_unique_28.Visuelembase.Constants2.NullObject && !this.gmn(GlobalContext))
{if (this.gjf(GlobalContext))
{if (!(this.dzj.fzz == -1 || !glj))
{pStub = ((PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.IAlarmDataBlockBase)this.ehh.AlarmDataBlock).GetAlarmMetaObjectStub(this.dzj.fzz,this.fys.__getFirstVisibleRow(GlobalContext),GlobalContext);
pStub.SetAcknowledge(true,GlobalContext);}

this.gkj(GlobalContext);}

if (this.gki(GlobalContext))
{if (!(this.dzj.eio == -1 || this.dzj.evh == -1))
{iColCounter = 0;
iRow = this.dzj.eio;
// The loop counts iRow from eio to evh, while the stub index iColCounter starts at 0 relative to
// the first visible row.
for (; iRow <= this.dzj.evh; iRow++)
{pStub = ((PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.IAlarmDataBlockBase)this.ehh.AlarmDataBlock).GetAlarmMetaObjectStub(iColCounter,this.fys.__getFirstVisibleRow(GlobalContext),GlobalContext);
pStub.SetAcknowledge(true,GlobalContext);
iColCounter++;}

this.gms(GlobalContext);}

}

}

}

public virtual void gle(IGlobalContext GlobalContext)
{
__GlobalContext GLOBAL_ARM_unique_29 = (__GlobalContext)GlobalContext;
PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots rect = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle rectLocal = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
rect = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots) this.fys.gcc(GlobalContext).amh.__getDeepCopy(GlobalContext);
rectLocal = GLOBAL_ARM_unique_29.Visuelembase.RegionToRect(this.Data.GlobalData.ChartMath.GetRegionOffset( (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Ei) rect,GlobalContext),GlobalContext);
this.Data.GlobalData.Canvas.Invalidate(rectLocal,GlobalContext);
}

/// <summary>
/// Turns a MouseDown in the table body into a selection. The row is the click height below the top
/// of Bounds, less the header when shown, divided by fzm. With top 100, fzm 20, header shown and y
/// 175, the row is (75 - 20) / 20 = 2. If that row is within the readable count and the x
/// coordinate hits an active column, the alarm's group and ID become dzj.fzx and dzj.fzy. The
/// result is false in every case.
/// </summary>
public virtual bool glg(long cfv,PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint eqb,IGlobalContext GlobalContext)
{
__GlobalContext GLOBAL_ARM_unique_30 = (__GlobalContext)GlobalContext;
eqb = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint) eqb.__getDeepCopy(GlobalContext);
bool __RESULT = false;
short nVisu = 0;
short iCount = 0;
short iRow = 0;
PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.IAlarmMetaObjectStub pStub = null;
PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString szID = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString szGr = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
if (cfv == GLOBAL_ARM_unique_30.Cmpvisuhandler.EventKind.MouseDown)
{nVisu = (short) (eqb.Y - this.Bounds.Items[(int) GLOBAL_ARM_unique_30.Visuelembase.Constants2.CornerTopLeft].Y);
if (this.fzs(GlobalContext))
{nVisu -= this.fzm(GlobalContext);}

iCount = (short) (nVisu / this.fzm(GlobalContext));
if (iCount < this.fys.__getCountVisibleRowsForChecksum(GlobalContext))
{iRow = this.fys.gcm(GlobalContext);
for (; iRow <= this.enm - 1; iRow++)
{if (this.gkk(iRow,GlobalContext) && this.glh(iRow,eqb.X,GlobalContext))
{if (!(this.ehh.AlarmDataBlock == GLOBAL_ARM_unique_30.Visuelembase.Constants2.NullObject))
{if (((PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.IAlarmDataBlockBase)this.ehh.AlarmDataBlock).HasAlarms(GlobalContext))
{pStub = ((PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.IAlarmDataBlockBase)this.ehh.AlarmDataBlock).GetAlarmMetaObjectStub(iCount,this.fys.__getFirstVisibleRow(GlobalContext),GlobalContext);
szID.__MOVE(pStub.GetID(GlobalContext));
szGr.__MOVE(pStub.GetAlarmGroup(GlobalContext));
this.dzj.fzy.__MOVE(szID);
this.dzj.fzx.__MOVE(szGr);
this.gje(szGr,szID,GlobalContext);}

}

}

}

}

}

return __RESULT;
}

/// <summary>
/// Stores the client data and forwards it to fys and eid. fys also receives dzj, but only when a
/// slot is registered (eas != -1), and each active column is then handed the client data through
/// gkt.
/// </summary>
public override bool SetClientData(PELTELOR.ElreVia.VisuGenerated.IVisuStructClientData qo,IGlobalContext GlobalContext)
{
bool __RESULT = false;
short iRow = 0;
this.Data = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2) qo);
this.fys.SetClientData((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2) qo,GlobalContext);
this.eid.SetClientData((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2) qo,GlobalContext);
if (this.eas != -1)
{this.fys.gcd(this.dzj,GlobalContext);}

iRow = 0;
for (; iRow <= this.enm - 1; iRow++)
{this.gkt(iRow,(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2) qo,GlobalContext);}

return __RESULT;
}

/// <summary>
/// Routes input. Nothing happens unless gmo is true. fys gets the event first; only an event it
/// does not consume, inside Bounds and with fzq true, is offered to the header sort (erf) and then
/// to the row selection (glg).
/// </summary>
public override bool HandleInput(PELTELOR.ElreVia.VisuGenerated.IVisuStructEvent vk,IGlobalContext GlobalContext)
{
__GlobalContext GLOBAL_ARM_unique_32 = (__GlobalContext)GlobalContext;
bool __RESULT = false;
PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint rectLocal = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint rectLocalAbs = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots rect = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
rectLocal = GLOBAL_ARM_unique_32.Visuelembase.GetEventPoint((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent) vk,GlobalContext);
if (!this.gmo(GlobalContext))
{return __RESULT;}

if (!this.fys.HandleInput((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent) vk,this.Data,rect,rectLocal,GlobalContext))
{rectLocalAbs = this.Data.GlobalData.ChartMath.ResolveVisuHandle(rectLocal,GlobalContext);
rect = this.Data.GlobalData.ChartMath.GetRegionOffset( (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Ei) this.Bounds,GlobalContext);
if (GLOBAL_ARM_unique_32.Visuelembase.IsPointInRegion(rectLocal,rect,GlobalContext) && this.fzq(GlobalContext))
{rectLocalAbs = this.Data.GlobalData.ChartMath.ResolveVisuHandle(rectLocal,GlobalContext);
if (this.erf(((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent) vk).Source,rectLocalAbs,GlobalContext))
{__RESULT = true;}

else
{__RESULT = this.glg(((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent) vk).Source,rectLocalAbs,GlobalContext);}

}

}

return __RESULT;
}

public virtual bool glh(short erl,short vf,IGlobalContext GlobalContext)
{
bool __RESULT = false;
return __RESULT;
}

/// <summary>
/// Draws the focus frame around the focused cell using the look and colours passed in, after
/// cloning both so the caller's objects stay unchanged. The position from ux.SecondarySlots[adc +
/// 1] is decoded by eqr. A row beyond the last visible one is clamped to dzj.evh, or, when there
/// are no rows, the stored focus becomes -1 and nothing is drawn.
/// </summary>
public virtual bool ProcessText(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElementState ux,PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme add,PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook ade,short adf,short adc,long wa,IGlobalContext GlobalContext)
{
__GlobalContext GLOBAL_ARM_unique_33 = (__GlobalContext)GlobalContext;
add = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme) add.__getDeepCopy(GlobalContext);
ade = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook) ade.__getDeepCopy(GlobalContext);
bool __RESULT = false;
short nTopBorderForUpdate = 0;
short iMaxRow = 0;
short iTmpRow = 0;
PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots rect = null;
short numRows = 0;
nTopBorderForUpdate = ux.SecondarySlots[adc + 1];
PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper wTmpRow = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper((short) 0);
PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper wMaxRow = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper((short) 0);
this.eqr(nTopBorderForUpdate,wTmpRow,wMaxRow,GlobalContext);
iTmpRow = wTmpRow.value;
iMaxRow = wMaxRow.value;
if (iMaxRow > this.dzj.evh)
{if (this.ehh.AlarmDataBlock != GLOBAL_ARM_unique_33.Visuelembase.Constants2.NullObject)
{numRows = ((PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.IAlarmDataBlockBase)this.ehh.AlarmDataBlock).GetCountRows(GlobalContext);}

if (numRows == 0)
{this.dzj.gac = -1;
this.dzj.gad = -1;
iMaxRow = -1;}

else
{this.dzj.gad = this.dzj.evh;
iMaxRow = this.dzj.evh;}

}

if (iMaxRow >= 0 && iTmpRow >= 0)
{rect = this.gfi(iMaxRow,(short) (this.fys.gcm(GlobalContext) + iTmpRow),GlobalContext);
this.Data.GlobalData.ChartMath.DrawRegionEdges( (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Ei) rect,0, (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook) ade, (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme) add,true,this.Data,this.Data.PaintBuffer,GlobalContext);}

return __RESULT;
}

/// <summary>
/// Splits a packed position into a column offset (remainder by fzn, less gcm) and a row relative to
/// the first visible row (quotient by fzn). It is the inverse of eru: with fzn 5, gcm 1 and first
/// visible row 2, the value 28 gives erl 3 - 1 = 2 and ehl 5 - 2 = 3.
/// </summary>
public virtual void eqr(short adb,PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper erl,PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper ehl,IGlobalContext GlobalContext)
{
short __GDrowHeight = 0;
__GDrowHeight = this.fzn(GlobalContext);
erl.value = (short) (adb % __GDrowHeight - this.fys.gcm(GlobalContext));
// This guard only skips the row division when fzn is zero. It does not
// protect the modulo on the line above, which still divides by fzn.
if (__GDrowHeight != 0)
{ehl.value = (short) (adb / __GDrowHeight - this.fys.__getFirstVisibleRow(GlobalContext));}

else
{ehl.value = 0;}

}

public override long GetUpdateCounter(IGlobalContext GlobalContext)
{
long __RESULT = 0;
return __RESULT;
}

/// <summary>
/// Refreshes the table once per cycle. It applies the start layout and sort, works out the gmn
/// transition with gln, asks the PLC side for rows, sorts them, updates the scroll metrics of fys
/// and finally handles acknowledgement through gld. The order matters: fys.Update must run before
/// the scroll delta gap is taken, and rows must be read before they are sorted and counted.
/// </summary>
public override bool Update(IGlobalContext GlobalContext)
{
__GlobalContext GLOBAL_ARM_unique_35 = (__GlobalContext)GlobalContext;
bool __RESULT = false;
short iAlarmInfoRow = -1;
bool preferredSortColumnChanged = false;
bool bOutputChanged = false;
short resetPos = 0;
bool bIndividualVisuResetPos = false;
this.eqp(GlobalContext);
// glr lays out the columns on the first update only; later it runs again only when the column
// offset differs from the snapshot.
if (!this.dzj.gab)
{this.glr(GlobalContext);
this.dzj.gab = true;}

this.gkw(GlobalContext);
if (GLOBAL_ARM_unique_35.Visuelembase.Commands.IsRunning)
{resetPos = this.gln(GlobalContext);}

this.fys.Update(GlobalContext);
// gap is the row scroll since the last GetUpdateRects snapshot and is sent as RowsToSkip below.
this.dzj.gap = ((short) (this.fys.__getFirstVisibleRow(GlobalContext) - this.dzj.gae.eio));
if (resetPos == 2)
{this.dzj.gaq = 0;}

// In mode 1, when glw reports true and the view has scrolled up past the gaq mark, scrolling is
// reset to the top and the stored row ID is marked invalid.
bIndividualVisuResetPos = resetPos == 1 && this.glw(GlobalContext) && this.fys.__getFirstVisibleRow(GlobalContext) < this.dzj.gaq && this.dzj.gap < 0;
if (bIndividualVisuResetPos)
{this.dzj.gam = false;
this.dzj.gap = 0;
this.fys.__setFirstVisibleRow(0,GlobalContext);
this.dzj.gaq = 0;}

if (GLOBAL_ARM_unique_35.Visuelembase.Commands.IsRunning && this.glo(GlobalContext) != GLOBAL_ARM_unique_35.Visuelembase.Constants2.NullObject)
{if (resetPos == 1)
{this.ehh.CallType = GLOBAL_ARM_unique_35.Visuelemsalarm.AlarmTableConstants.fyj;
this.glo(GlobalContext).ElementCall((PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC) this,this.Visualisation,(object) this.ehh,GlobalContext);
// A changed AlarmStorageCounter counts as new stored data: gaq is incremented and, unless glw is
// true, the view returns to the top.
preferredSortColumnChanged =  !(this.dzj.gae.gaj == this.ehh.AlarmStorageCounter);
this.dzj.gae.gaj = this.ehh.AlarmStorageCounter;
if (preferredSortColumnChanged)
{this.dzj.gaq = ((short)( this.dzj.gaq + 1));
if (!this.glw(GlobalContext))
{this.fys.__setFirstVisibleRow(0,GlobalContext);
this.dzj.gam = false;}

}

}

// Read as resetPos == 2, or resetPos == 1 with a changed storage counter: only then is the stored
// row count requested (CallType fyk) and passed to fys.gci.
if (!(resetPos != 2 && (resetPos != 1 || !preferredSortColumnChanged)))
{this.ehh.CallType = GLOBAL_ARM_unique_35.Visuelemsalarm.AlarmTableConstants.fyk;
this.glo(GlobalContext).ElementCall((PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC) this,this.Visualisation,(object) this.ehh,GlobalContext);
iAlarmInfoRow = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DINT_TO_INT(this.ehh.CountRowsInAlarmStorage);
this.fys.gci(iAlarmInfoRow,GlobalContext);
}

// Rows are read when gmn is false, on entering that mode (2), or in that mode (1) after scrolling,
// new data or a reset. The row ID returned by the call is kept for the next read.
if (!this.gmn(GlobalContext) || resetPos == 2 || resetPos == 1 && (this.dzj.gap != 0 || preferredSortColumnChanged || bIndividualVisuResetPos))
{this.ehh.HistoryMode = this.gmn(GlobalContext);
this.ehh.RowId = this.dzj.gal;
this.ehh.RowIdValid = this.dzj.gam;
this.ehh.RowsToSkip = this.dzj.gap;
this.ehh.MaxRowsToRead = this.fys.__getCountVisibleRowsForChecksum(GlobalContext);
this.ehh.CallType = GLOBAL_ARM_unique_35.Visuelemsalarm.AlarmTableConstants.CallType_1;
this.glo(GlobalContext).ElementCall((PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC) this,this.Visualisation,(object) this.ehh,GlobalContext);
this.dzj.gam = this.ehh.RowIdValid;
this.dzj.gal = this.ehh.RowId;}

if (this.ehh.AlarmDataBlock != GLOBAL_ARM_unique_35.Visuelembase.Constants2.NullObject && !this.gmn(GlobalContext))
{iAlarmInfoRow = ((PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.IAlarmDataBlockBase)this.ehh.AlarmDataBlock).GetCountRows(GlobalContext);
// Sorts all loaded rows by the comparer of the current sort column type; gmm returns at once when
// that slot holds no comparer.
if (iAlarmInfoRow > 0)
{this.gmm(0,(short) (iAlarmInfoRow - 1),this.gcp[ (int) this.dzj.fzu],GlobalContext);}

}

bOutputChanged = this.gmt(GlobalContext);
}

// iAlarmInfoRow stays -1 unless a row count was read above, so in running mode the fys metrics are
// only rebuilt after one of those reads; outside running mode they are rebuilt every time.
if (iAlarmInfoRow >= 0 || !GLOBAL_ARM_unique_35.Visuelembase.Commands.IsRunning)
{this.fys.gbx(false,GlobalContext);
this.fys.gck(false,GlobalContext);
this.fys.gcl(GlobalContext);
this.fys.gcg(iAlarmInfoRow,GlobalContext);
this.fys.gcl(GlobalContext);
this.fys.gcg(iAlarmInfoRow,GlobalContext);
this.fys.gcj(GlobalContext);
this.fys.gci(iAlarmInfoRow,GlobalContext);
this.fys.gca(GlobalContext);
this.fys.Update(GlobalContext);}

if (!(this.dzj.gae.egv == this.fys.gcm(GlobalContext)))
{this.glr(GlobalContext);}

// ehz is set when a scroll bar is shown and twice its width exceeds Position.Extra2 or
// Position.Extra1, the height and width that ly uses.
this.ehz = (this.fys.gcb(GlobalContext) || this.fys.gce(GlobalContext)) && ((2 * this.fzr(GlobalContext) > this.Position.Extra2) || (2 * this.fzr(GlobalContext) > this.Position.Extra1));
this.gfd(GlobalContext);
this.gld(bOutputChanged,GlobalContext);
this.glz(GlobalContext);
return __RESULT;
}

/// <summary>
/// Classifies the gmn transition against the value saved in dzj.gae.gak: 1 while it stays true, 2
/// when it turns true, 3 when it turns false and 0 while it stays false. Entering saves the sort
/// column and direction in gan and gao, forces type 1 with fzv false and scrolls to the top;
/// leaving restores the saved sort and marks the row ID invalid.
/// </summary>
public virtual short gln(IGlobalContext GlobalContext)
{
short __RESULT = 0;
if (this.gmn(GlobalContext))
{if (this.dzj.gae.gak)
{__RESULT = 1;}

else
{__RESULT = 2;
this.dzj.gan = this.dzj.fzu;
this.dzj.gao = this.dzj.fzv;
this.dzj.fzu = 1;
this.dzj.fzv = false;
this.fys.__setFirstVisibleRow(0,GlobalContext);}

}

else
{if (this.dzj.gae.gak)
{__RESULT = 3;
this.dzj.fzu = this.dzj.gan;
this.dzj.fzv = this.dzj.gao;
this.dzj.gam = false;}

else
{__RESULT = 0;}

}

return __RESULT;
}

public virtual PELTELOR.ElreVia.VisuGenerated.IComplexElementCall glo(IGlobalContext GlobalContext)
{
PELTELOR.ElreVia.VisuGenerated.IComplexElementCall __RESULT = null;
PELTELOR.ElreVia.VisuGenerated.IComplexElementCall elemTmp = null;
__RESULT = elemTmp;
return __RESULT;
}

public virtual short fzp(IGlobalContext GlobalContext)
{
short __RESULT = 0;
short nWidth = 0;
__RESULT = nWidth;
return __RESULT;
}

public virtual short fzr(IGlobalContext GlobalContext)
{
short __RESULT = 0;
short nWidth = 0;
__RESULT = nWidth;
return __RESULT;
}

/// <summary>
/// Places columns horizontally. Columns before gcm are passed to gjr with false. From gcm on, each
/// column gets gjr with true and gfl, whose result is the x offset for the next column, starting at
/// fzp when fzl is set. Once gfl reports a column outside the width, the remaining columns get gjr
/// with false.
/// </summary>
public virtual void glr(IGlobalContext GlobalContext)
{
__GlobalContext GLOBAL_ARM_unique_38 = (__GlobalContext)GlobalContext;
short iPrevRow = 0;
short nMaxRow = 0;
short delta = 0;
bool bHiddenFound = false;
short nHeight = 0;
if (this.fzq(GlobalContext))
{nMaxRow = ((short) (System.Math.Min(this.fys.gcm(GlobalContext),this.enm) - 1));
if (nMaxRow >= 0)
{iPrevRow = 0;
for (; iPrevRow <= nMaxRow; iPrevRow++)
{this.gjr(iPrevRow,false,GlobalContext);}
}

if (this.fzl(GlobalContext))
delta = this.fzp(GlobalContext);

nHeight = (short) (this.Bounds.Items[(int) GLOBAL_ARM_unique_38.Visuelembase.Constants2.CornerTopRight].X - this.Bounds.Items[(int) GLOBAL_ARM_unique_38.Visuelembase.Constants2.CornerTopLeft].X);
if (this.fys.gce(GlobalContext))
nHeight -= this.fzr(GlobalContext);

iPrevRow = this.fys.gcm(GlobalContext);
bHiddenFound = false;
while (iPrevRow < this.enm && !bHiddenFound)
{this.gjr(iPrevRow,true,GlobalContext);
PELTELOR.ElreVia.ConvertedIECCode.BoolWrapper wHiddenFound = new PELTELOR.ElreVia.ConvertedIECCode.BoolWrapper(bHiddenFound);
short returnwHiddenFoundgfl = this.gfl(iPrevRow,this.Bounds,delta,this.fzm(GlobalContext),nHeight,wHiddenFound,GlobalContext);
bHiddenFound = wHiddenFound.value;
delta = returnwHiddenFoundgfl;
iPrevRow++;}

if (bHiddenFound)
{while (iPrevRow < this.enm)
{this.gjr(iPrevRow,false,GlobalContext);
iPrevRow++;}
}

}

}

/// <summary>
/// Binds the visualisation, compacts the columns with gfp and switches gco to 0x11. In running mode
/// it sends CallType een, initializes eid and resets row and column scrolling. eas becomes 0 when
/// it was -1, ly builds the layout only when the element has a non-zero width and height, and gfc
/// runs last.
/// </summary>
public override bool Initialize(PELTELOR.ElreVia.VisuGenerated.IVisualisationIEC adv,IGlobalContext GlobalContext)
{
__GlobalContext GLOBAL_ARM_unique_40 = (__GlobalContext)GlobalContext;
bool __RESULT = false;
this.Visualisation = ((PELTELOR.ElreVia.VisuGenerated.IVisualisationIEC) adv);
this.gfp(GlobalContext);
this.gco = 0x11;
if (GLOBAL_ARM_unique_40.Visuelembase.Commands.IsRunning && this.glo(GlobalContext) != GLOBAL_ARM_unique_40.Visuelembase.Constants2.NullObject)
{this.ehh.CallType = GLOBAL_ARM_unique_40.Visuelemsalarm.AlarmTableConstants.een;
this.glo(GlobalContext).ElementCall((PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC) this,this.Visualisation,(object) this.ehh,GlobalContext);}

if (GLOBAL_ARM_unique_40.Visuelembase.Commands.IsRunning)
{this.eid.Initialize(GlobalContext);
this.fys.__setFirstVisibleRow(0,GlobalContext);
this.fys.gbz(0,GlobalContext);}

if (this.eas == -1)
{this.eas = 0;
if (this.eas == -1)
{GLOBAL_ARM_unique_40.Visuelembase.axt( new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(85,"Visu.VisuFbElemAlarmTabularElement.Initialize: Registering clientspecific data failed"),GLOBAL_ARM_unique_40.Cmplog.EventFlags.FlagC,GlobalContext);}

}

if ((this.Position.Extra2 != 0 && this.Position.Extra1 != 0))
{this.ly(GlobalContext);}

this.gfc(GlobalContext);
return __RESULT;
}

/// <summary>
/// Returns the text of one cell, with ehl as the row relative to the first visible row and erl as
/// the column. Only stubs with the extended interface produce text. Types 1 to 4 are formatted
/// timestamps, 6 the current value, 10 the state via Alarmmanager.gpd, and 5, 7, 8 and 9 are
/// fetched from the PLC side with DataType_2 to DataType_5. Type 0 and unknown types give null.
/// </summary>
public virtual char[] glv(short ehl,short erl,PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString gfv,IGlobalContext GlobalContext)
{
__GlobalContext GLOBAL_ARM_unique_41 = (__GlobalContext)GlobalContext;
char[] __RESULT = null;
long nText = 0;
PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.ITypedValue pCurVal = null;
short nState = 0;
short nCurByte = 0;
PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString szCurChar = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.IAlarmMetaObjectStub pStub = null;
PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.IAlarmMetaObjectStub2 pStub2 = null;
__RESULT = ((char[]) null);
pStub = ((PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.IAlarmDataBlockBase)this.ehh.AlarmDataBlock).GetAlarmMetaObjectStub(ehl,this.fys.__getFirstVisibleRow(GlobalContext),GlobalContext);
if ((pStub2 = ((object) pStub) as PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.IAlarmMetaObjectStub2) != null)
{if (this.gkg(erl,GlobalContext) == 1)
{nText = pStub2.GetTimestampLast(GlobalContext);
GLOBAL_ARM_unique_41.Alarmmanager.gqe(nText,gfv,GlobalContext);
__RESULT = gfv.chars;}

else
{if (this.gkg(erl,GlobalContext) == 4)
{nText = pStub2.GetTimestampAcknowledge(GlobalContext);
GLOBAL_ARM_unique_41.Alarmmanager.gqe(nText,gfv,GlobalContext);
__RESULT = gfv.chars;}

else
{if (this.gkg(erl,GlobalContext) == 2)
{nText = pStub2.GetTimestampActive(GlobalContext);
GLOBAL_ARM_unique_41.Alarmmanager.gqe(nText,gfv,GlobalContext);
__RESULT = gfv.chars;}

else
{if (this.gkg(erl,GlobalContext) == 3)
{nText = pStub2.GetTimestampInactive(GlobalContext);
GLOBAL_ARM_unique_41.Alarmmanager.gqe(nText,gfv,GlobalContext);
__RESULT = gfv.chars;}

else
{if (this.gkg(erl,GlobalContext) == 6)
{pCurVal = ((PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.IAlarmMetaObjectStub) pStub2).GetCurrentValue(GlobalContext);
__RESULT = GLOBAL_ARM_unique_41.Alarmmanager.gpv(pCurVal,gfv,GlobalContext);}

else
{if (this.gkg(erl,GlobalContext) == 10)
{nState = ((PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.IAlarmMetaObjectStub) pStub2).GetState(GlobalContext);
nCurByte = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.INT_TO_BYTE(nState);
szCurChar.__MOVE(GLOBAL_ARM_unique_41.Alarmmanager.gpd(nCurByte,GlobalContext));
gfv.FromString(szCurChar.GetString(),GlobalContext);
__RESULT = gfv.chars;}

else
{if (this.gkg(erl,GlobalContext) == 0)
{}

else
{this.ehh.DataType = GLOBAL_ARM_unique_41.Visuelemsalarm.AlarmTableConstants.DataType_0;
if (this.gkg(erl,GlobalContext) == 5)
{this.ehh.DataType = GLOBAL_ARM_unique_41.Visuelemsalarm.AlarmTableConstants.DataType_2;}

else
{if (this.gkg(erl,GlobalContext) == 7)
{this.ehh.DataType = GLOBAL_ARM_unique_41.Visuelemsalarm.AlarmTableConstants.DataType_3;}

else
{if (this.gkg(erl,GlobalContext) == 8)
{this.ehh.DataType = GLOBAL_ARM_unique_41.Visuelemsalarm.AlarmTableConstants.DataType_4;}

else
{if (this.gkg(erl,GlobalContext) == 9)
{this.ehh.DataType = GLOBAL_ARM_unique_41.Visuelemsalarm.AlarmTableConstants.DataType_5;}

else
{}
}
}
}

if (this.ehh.DataType != GLOBAL_ARM_unique_41.Visuelemsalarm.AlarmTableConstants.DataType_0)
{this.ehh.AlarmMetaObjectStub = ((PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.IAlarmStub) pStub2);
this.ehh.CallType = GLOBAL_ARM_unique_41.Visuelemsalarm.AlarmTableConstants.fyh;
this.ehh.PstData = null;
this.glo(GlobalContext).ElementCall((PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC) this,this.Visualisation,(object) this.ehh,GlobalContext);
__RESULT = this.ehh.PstData;}

}
}
}
}
}
}
}

}

return __RESULT;
}

public virtual bool glw(IGlobalContext GlobalContext)
{
bool __RESULT = false;
bool ptrFirstVisibleRowChanged = false;
__RESULT = ptrFirstVisibleRowChanged;
return __RESULT;
}

public virtual void glx(IGlobalContext GlobalContext)
{
__GlobalContext GLOBAL_ARM_unique_42 = (__GlobalContext)GlobalContext;
PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots rect = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle rectLocal = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
rect = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots) this.fys.gcf(GlobalContext).amh.__getDeepCopy(GlobalContext);
rectLocal = GLOBAL_ARM_unique_42.Visuelembase.RegionToRect(this.Data.GlobalData.ChartMath.GetRegionOffset( (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Ei) rect,GlobalContext),GlobalContext);
this.Data.GlobalData.Canvas.Invalidate(rectLocal,GlobalContext);
}

/// <summary>
/// Answers an element info request with default flags and lets AnswerElementInfo advance LastIndex
/// through the wrapper. When the request is the zd kind, ly rebuilds the layout from the current
/// Position.
/// </summary>
public override short ElementInfo(PELTELOR.ElreVia.VisuGenerated.IVisu_StructElementInfo nd,IGlobalContext GlobalContext)
{
__GlobalContext GLOBAL_ARM_unique_43 = (__GlobalContext)GlobalContext;
short __RESULT = 0;
PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementFlags2 rect = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementFlags2(GlobalContext);
PELTELOR.ElreVia.ConvertedIECCode.IntWrapper nNewChildID = new PELTELOR.ElreVia.ConvertedIECCode.IntWrapper(this.LastIndex);
PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint amgTmp = this.Position;
short returnnNewChildIDGLOBAL_ARM_unique_43visuelembaseBldndamhectnNewChildIDamgTmpGlobalContext = GLOBAL_ARM_unique_43.Visuelembase.AnswerElementInfo( (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementInfo) nd, rect.IsEnabled, rect.IsFocused,false,nNewChildID,amgTmp,GlobalContext);
this.LastIndex = nNewChildID.value;
__RESULT = returnnNewChildIDGLOBAL_ARM_unique_43visuelembaseBldndamhectnNewChildIDamgTmpGlobalContext;
if (GLOBAL_ARM_unique_43.Visuelembase.InfoCodeSet.zd == ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementInfo) nd).RequestedInfo)
{this.ly(GlobalContext);}

return __RESULT;
}

/// <summary>
/// Routes focus events: StatusNine goes to adq for focus entry, StatusSixteen keeps the default
/// LevelOne, and every other event goes to ads for navigation.
/// </summary>
public virtual long ComputeHitMask(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 qo,PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElementState ux,PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElementState uy,long acf,long acg,short[] ach,PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC aci,short ada,short adb,short adc,IGlobalContext GlobalContext)
{
__GlobalContext GLOBAL_ARM_unique_44 = (__GlobalContext)GlobalContext;
long __RESULT = 0;
__RESULT = (GLOBAL_ARM_unique_44.Visuelembase.Constants.LevelOne & 0xffffffff);
if (acf == GLOBAL_ARM_unique_44.Visuelembase.Constants.StatusNine)
{__RESULT = (this.adq(qo,ux,uy,ach,ada,adb,adc,GlobalContext) & 0xffffffff);}

else
{if ((acf == GLOBAL_ARM_unique_44.Visuelembase.Constants.StatusSixteen))
{}

else
{__RESULT = (this.ads(qo,ux,uy,acf,acg,ada,adb,adc,GlobalContext) & 0xffffffff);}
}

return __RESULT;
}

public virtual void glz(IGlobalContext GlobalContext)
{
}

/// <summary>
/// Draws the image of an image column (type 0) when display options name an ImageId. The cell is
/// shrunk with DeflateRegion, then the image area follows the alignment gjn: 0 keeps the cell, 1
/// centres a span of fzm inside it, 2 uses the rightmost fzm. For a cell from 10 to 70 and fzm 20,
/// centring gives 30 to 50. Transparent options add FourLong to the status flags.
/// </summary>
public virtual void gma(short erl,PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots gft,IGlobalContext GlobalContext)
{
__GlobalContext GLOBAL_ARM_unique_45 = (__GlobalContext)GlobalContext;
long rectInnerStatus = GLOBAL_ARM_unique_45.Visuelembase.Constants2.TwoLong | GLOBAL_ARM_unique_45.Visuelembase.Constants2.Mask4096;
PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLayer outputParameter = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLayer(GlobalContext);
PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots rectLocal = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
short nMiddleWidth = 0;
short xr = 0;
if (this.gkg(erl,GlobalContext) == 0)
{if (!(this.ehh.DisplayOptions == GLOBAL_ARM_unique_45.Visuelembase.Constants2.NullObject))
{if (!this.ehh.DisplayOptions.ImageId.Equals(""))
{rectLocal = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots) gft.__getDeepCopy(GlobalContext));
GLOBAL_ARM_unique_45.Visuelembase.DeflateRegion(rectLocal,1,1,0,0,GlobalContext);
if (this.gjn(erl,GlobalContext) == 1)
{nMiddleWidth = (short) (rectLocal.Items[(int) GLOBAL_ARM_unique_45.Visuelembase.Constants2.CornerTopLeft].X + (rectLocal.Items[(int) GLOBAL_ARM_unique_45.Visuelembase.Constants2.CornerTopRight].X - rectLocal.Items[(int) GLOBAL_ARM_unique_45.Visuelembase.Constants2.CornerTopLeft].X) / 2);
xr = ((short) System.Math.Max(nMiddleWidth - this.fzm(GlobalContext) / 2,(int) rectLocal.Items[(int) GLOBAL_ARM_unique_45.Visuelembase.Constants2.CornerTopLeft].X));
rectLocal.Items[(int) GLOBAL_ARM_unique_45.Visuelembase.Constants2.CornerTopLeft].X = xr;
rectLocal.Items[(int) GLOBAL_ARM_unique_45.Visuelembase.Constants2.CornerBottomLeft].X = xr;
xr = ((short) System.Math.Min(nMiddleWidth + this.fzm(GlobalContext) / 2,(int) rectLocal.Items[(int) GLOBAL_ARM_unique_45.Visuelembase.Constants2.CornerTopRight].X));
rectLocal.Items[(int) GLOBAL_ARM_unique_45.Visuelembase.Constants2.CornerTopRight].X = xr;
rectLocal.Items[(int) GLOBAL_ARM_unique_45.Visuelembase.Constants2.CornerBottomRight].X = xr;}

else
{if (this.gjn(erl,GlobalContext) == 0)
{}

else
{if (this.gjn(erl,GlobalContext) == 2)
{rectLocal.Items[(int) GLOBAL_ARM_unique_45.Visuelembase.Constants2.CornerTopLeft].X = (short) (rectLocal.Items[(int) GLOBAL_ARM_unique_45.Visuelembase.Constants2.CornerTopRight].X - this.fzm(GlobalContext));
rectLocal.Items[(int) GLOBAL_ARM_unique_45.Visuelembase.Constants2.CornerBottomLeft].X = rectLocal.Items[(int) GLOBAL_ARM_unique_45.Visuelembase.Constants2.CornerTopLeft].X;}

else
{}
}
}

if (this.ehh.DisplayOptions.Transparent)
{rectInnerStatus = (rectInnerStatus | GLOBAL_ARM_unique_45.Visuelembase.Constants2.FourLong) & 0xffffffff;}

this.Data.GlobalData.ChartMath.rx( new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(this.Visualisation.GetNamespace(GlobalContext)), new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(this.ehh.DisplayOptions.ImageId),rectLocal,rectInnerStatus,outputParameter,0,this.ehh.DisplayOptions.TransparentColor,this.Data,this.Data.PaintBuffer,GlobalContext);}

}

}

}

/// <summary>
/// Sorts data-block rows gqb to gqc in place with comparer gqd and an explicit stack instead of
/// recursion. The inner loop walks i up and j down; when fpd &gt; 0 for rows i and j matches fzv
/// the rows are swapped and the moving side flips, so the value that started at gqb settles at i.
/// The part right of i is pushed when it holds at least two rows, the left part is processed next,
/// and pushed ranges are popped until the stack is empty.
/// </summary>
public virtual void gmm(short gqb,short gqc,Acz gqd,IGlobalContext GlobalContext)
{
__GlobalContext GLOBAL_ARM_unique_46 = (__GlobalContext)GlobalContext;
short maxdepth = 10000;
short r = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT(( float) ((float)(5 * (System.Math.Log10(maxdepth) / System.Math.Log10(2)) / 3)));
short m = 0;
short i = 0;
short j = 0;
bool done = false;
bool desc = false;
short[][] stack = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__CREATE_29(new[]{23,2},GlobalContext);
bool bResult = false;
PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.IAlarmMetaObjectStub pSm = null;
PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.IAlarmMetaObjectStub pSn = null;
PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.IAlarmMetaObjectStub2 pStubi = null;
PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.IAlarmMetaObjectStub2 pStubj = null;
PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.IAlarmMetaObjectStub pO = null;
if ((gqd == GLOBAL_ARM_unique_46.Visuelembase.Constants2.NullObject))
{return ;}

done = false;
desc = true;
do
{do
{i = gqb;
j = gqc;
desc = true;
do
{pSm = ((PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.IAlarmDataBlockBase)this.ehh.AlarmDataBlock).GetAlarmMetaObjectStub(i,(short) 0,GlobalContext);
pSn = ((PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.IAlarmDataBlockBase)this.ehh.AlarmDataBlock).GetAlarmMetaObjectStub(j,(short) 0,GlobalContext);
pStubi = pSm as PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.IAlarmMetaObjectStub2;
pStubj = pSn as PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.IAlarmMetaObjectStub2;
// With fzv true, rows swap when row i compares greater than row j, giving ascending order by fpd.
// Values 3, 1, 2: swap gives 2, 1, 3 with i ending at 2; the range 0 to 1 then swaps to 1, 2, 3.
bResult = (gqd.fpd(pStubi,pStubj,GlobalContext) > 0);
if ((bResult == this.dzj.fzv))
{this.ehh.AlarmDataBlock.Swap(i,j,GlobalContext);
desc =  !desc;}

if (desc)
{j--;}

else
{i++;}

}
while (i < j);
// m starts at 0, so the first pushed range goes to slot 1 and m == 0 means the stack is empty.
if ((i + 1) < gqc)
{m++;
stack[ (int) m][0] = ((short) (i + 1));
stack[ (int) m][1] = gqc;}

gqc = ((short) (i - 1));}
while (gqb < gqc);
if ((m == 0))
{done = true;}

else
{gqb = stack[ (int) m][0];
gqc = stack[ (int) m][1];
m--;}

}
while (!done);
}

public virtual bool gmn(IGlobalContext GlobalContext)
{
bool __RESULT = false;
bool __GDresult = false;
__RESULT = __GDresult;
return __RESULT;
}

public virtual bool gmo(IGlobalContext GlobalContext)
{
bool __RESULT = false;
bool __GDresult = false;
__RESULT = __GDresult;
return __RESULT;
}

/// <summary>
/// For each visible row whose checksum differs from the one gkx stored, invalidates the cells of
/// active columns of type 7 or 6. GetUpdateRects runs this only when no larger area was invalidated
/// in the same call.
/// </summary>
public virtual void gmq(IGlobalContext GlobalContext)
{
__GlobalContext GLOBAL_ARM_unique_47 = (__GlobalContext)GlobalContext;
PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots rcTextRow = null;
PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle rectLocal = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
short iRow = 0;
short iColCounter = 0;
short iUpdateCol = 0;
PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.IAlarmMetaObjectStub pStub = null;
short colType = 0;
if (this.ehh.AlarmDataBlock != GLOBAL_ARM_unique_47.Visuelembase.Constants2.NullObject && this.eid.geh != GLOBAL_ARM_unique_47.Visuelembase.Constants2.NullObject)
{if (((PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.IAlarmDataBlockBase)this.ehh.AlarmDataBlock).HasAlarms(GlobalContext))
{iColCounter = 0;
iRow = this.fys.__getFirstVisibleRow(GlobalContext);
for (; iRow <= this.dzj.evh; iRow++)
{if (this.ehh.AlarmDataBlock.IsValidIndex(iColCounter,this.fys.__getFirstVisibleRow(GlobalContext),GlobalContext))
{pStub = ((PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.IAlarmDataBlockBase)this.ehh.AlarmDataBlock).GetAlarmMetaObjectStub(iColCounter,this.fys.__getFirstVisibleRow(GlobalContext),GlobalContext);
if (this.eid.geh[(int) iColCounter] != pStub.GetChecksum(GlobalContext))
{iUpdateCol = this.fys.gcm(GlobalContext);
for (; iUpdateCol <= this.enm - 1; iUpdateCol++)
{if (this.gkk(iUpdateCol,GlobalContext))
{colType = this.gkg(iUpdateCol,GlobalContext);
if (colType == 7 || colType == 6)
{rcTextRow = this.gfi(iColCounter,iUpdateCol,GlobalContext);
rectLocal = GLOBAL_ARM_unique_47.Visuelembase.RegionToRect(this.Data.GlobalData.ChartMath.GetRegionOffset( (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Ei) rcTextRow,GlobalContext),GlobalContext);
this.Data.GlobalData.Canvas.Invalidate(rectLocal,GlobalContext);}

}

}

}

}

iColCounter++;}

}

}

}

public virtual bool gmr(IGlobalContext GlobalContext)
{
bool __RESULT = false;
bool __GDresult = false;
__RESULT = __GDresult;
return __RESULT;
}

public virtual void gms(IGlobalContext GlobalContext)
{
}

/// <summary>
/// Builds the geometry from Position, with Extra1 as width and Extra2 as height: Position (10,20)
/// with size 100 x 50 gives Bounds (10,20)-(110,70) and the inner frame ehg (11,21)-(108,68). It
/// then links fys to this element, ebn and a copy of Bounds, stores each comparer in gcp under its
/// column type and initializes all nine of them.
/// </summary>
public virtual void ly(IGlobalContext GlobalContext)
{
__GlobalContext GLOBAL_ARM_unique_48 = (__GlobalContext)GlobalContext;
PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint rectRight = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint rectLeft = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
this.ebn.Initialize(GlobalContext);
rectLeft.X = ((short) this.Position.X);
rectLeft.Y = ((short) this.Position.Y);
rectRight.X = ((short) (this.Position.X + this.Position.Extra1));
rectRight.Y = ((short) (this.Position.Y + this.Position.Extra2));
GLOBAL_ARM_unique_48.Visuelembase.SetRectangleCorners(rectLeft,rectRight,this.Bounds,GlobalContext);
this.ehg = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots) this.Bounds.__getDeepCopy(GlobalContext));
this.ehg.Items[(int) GLOBAL_ARM_unique_48.Visuelembase.Constants2.CornerTopLeft].X = (short) (this.ehg.Items[(int) GLOBAL_ARM_unique_48.Visuelembase.Constants2.CornerTopLeft].X + 1);
this.ehg.Items[(int) GLOBAL_ARM_unique_48.Visuelembase.Constants2.CornerTopLeft].Y = (short) (this.ehg.Items[(int) GLOBAL_ARM_unique_48.Visuelembase.Constants2.CornerTopLeft].Y + 1);
this.ehg.Items[(int) GLOBAL_ARM_unique_48.Visuelembase.Constants2.CornerTopRight].X = (short) (this.ehg.Items[(int) GLOBAL_ARM_unique_48.Visuelembase.Constants2.CornerTopRight].X - 2);
this.ehg.Items[(int) GLOBAL_ARM_unique_48.Visuelembase.Constants2.CornerTopRight].Y = (short) (this.ehg.Items[(int) GLOBAL_ARM_unique_48.Visuelembase.Constants2.CornerTopRight].Y + 1);
this.ehg.Items[(int) GLOBAL_ARM_unique_48.Visuelembase.Constants2.CornerBottomRight].X = (short) (this.ehg.Items[(int) GLOBAL_ARM_unique_48.Visuelembase.Constants2.CornerBottomRight].X - 2);
this.ehg.Items[(int) GLOBAL_ARM_unique_48.Visuelembase.Constants2.CornerBottomRight].Y = (short) (this.ehg.Items[(int) GLOBAL_ARM_unique_48.Visuelembase.Constants2.CornerBottomRight].Y - 2);
this.ehg.Items[(int) GLOBAL_ARM_unique_48.Visuelembase.Constants2.CornerBottomLeft].X = (short) (this.ehg.Items[(int) GLOBAL_ARM_unique_48.Visuelembase.Constants2.CornerBottomLeft].X + 1);
this.ehg.Items[(int) GLOBAL_ARM_unique_48.Visuelembase.Constants2.CornerBottomLeft].Y = (short) (this.ehg.Items[(int) GLOBAL_ARM_unique_48.Visuelembase.Constants2.CornerBottomLeft].Y - 2);
this.fys.gar = this.ebn;
this.fys.Initialize(this.Visualisation,GlobalContext);
this.fys.amm = this.Visualisation;
this.fys.fzc = this;
this.fys.fzt = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots) this.Bounds.__getDeepCopy(GlobalContext));
this.gcp[ (int) (7)] = this.gcq;
this.gcp[ (int) (1)] = this.gdv;
this.gcp[ (int) (2)] = this.gdw;
this.gcp[ (int) (3)] = this.gdx;
this.gcp[ (int) (4)] = this.gdy;
this.gcp[ (int) (8)] = this.gdz;
this.gcp[ (int) (9)] = this.gec;
this.gcp[ (int) (5)] = this.ged;
this.gcp[ (int) (10)] = this.gee;
this.gcq.Initialize(this,this.Visualisation,this.glo(GlobalContext),this.ehh,GlobalContext);
this.gdv.Initialize(this,this.Visualisation,this.glo(GlobalContext),this.ehh,GlobalContext);
this.gdw.Initialize(this,this.Visualisation,this.glo(GlobalContext),this.ehh,GlobalContext);
this.gdx.Initialize(this,this.Visualisation,this.glo(GlobalContext),this.ehh,GlobalContext);
this.gdy.Initialize(this,this.Visualisation,this.glo(GlobalContext),this.ehh,GlobalContext);
this.gdz.Initialize(this,this.Visualisation,this.glo(GlobalContext),this.ehh,GlobalContext);
this.gec.Initialize(this,this.Visualisation,this.glo(GlobalContext),this.ehh,GlobalContext);
this.ged.Initialize(this,this.Visualisation,this.glo(GlobalContext),this.ehh,GlobalContext);
this.gee.Initialize(this,this.Visualisation,this.glo(GlobalContext),this.ehh,GlobalContext);
}

public virtual short fzn(IGlobalContext GlobalContext)
{
short __RESULT = 0;
short count = 0;
__RESULT = count;
return __RESULT;
}

/// <summary>
/// Looks for the selected alarm among all loaded rows. When found, the result tells whether its
/// index lies between eio and eio plus the visible row count, both ends included. When rows exist
/// but none matches, the selection is reset to __GlobalContext.__lit0. With no data block or no
/// rows the result is false and the selection is kept.
/// </summary>
public virtual bool gmt(IGlobalContext GlobalContext)
{
__GlobalContext GLOBAL_ARM_unique_49 = (__GlobalContext)GlobalContext;
bool __RESULT = false;
short iPrevRow = 0;
bool bFoundAlarm = false;
PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.IAlarmMetaObjectStub pStub = null;
short nCount = 0;
if (this.ehh.AlarmDataBlock != GLOBAL_ARM_unique_49.Visuelembase.Constants2.NullObject)
{nCount = ((PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.IAlarmDataBlockBase)this.ehh.AlarmDataBlock).GetCountRows(GlobalContext);
if (nCount > 0)
{while (iPrevRow < nCount && !bFoundAlarm)
{pStub = ((PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.IAlarmDataBlockBase)this.ehh.AlarmDataBlock).GetAlarmMetaObjectStub(iPrevRow,(short) 0,GlobalContext);
bFoundAlarm = this.dzj.fzx.Equals(pStub.GetAlarmGroup(GlobalContext)) && this.dzj.fzy.Equals(pStub.GetID(GlobalContext));
if (bFoundAlarm)
{__RESULT = ((int) this.dzj.eio <= ((int) iPrevRow) && iPrevRow <= ((int) this.dzj.eio + this.fys.__getCountVisibleRows(GlobalContext)));}

else
{iPrevRow++;}

}

if (!bFoundAlarm)
{this.dzj.fzx.__MOVE(__GlobalContext.__lit0);
this.dzj.fzy.__MOVE(__GlobalContext.__lit0);}
}

}

return __RESULT;
}

public virtual bool gmu(IGlobalContext GlobalContext)
{
bool __RESULT = false;
bool __GDresult = false;
__RESULT = __GDresult;
return __RESULT;
}

public virtual void eqp(IGlobalContext GlobalContext)
{
}

/// <summary>
/// Works out what to invalidate since the last call. When the transition counter and the gmn value
/// both match the snapshot, the first difference in the order row scroll (1), column scroll (2),
/// sort (3), selection (4) and focus (5) selects a narrow repaint, and 6 means nothing changed; any
/// other case is 0, a full repaint. The new state is then written into dzj.gae. The result is
/// false.
/// </summary>
public override bool GetUpdateRects(short acb,IGlobalContext GlobalContext)
{
__GlobalContext GLOBAL_ARM_unique_50 = (__GlobalContext)GlobalContext;
bool __RESULT = false;
PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle newRect = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
bool thisChanged = false;
long crcLocal = 0;
long crc = 0;
short change = 0;
bool memoryWriteDone = false;
bool bIndLoadMode = false;
// Nothing, not even the snapshot, is updated when IsUpdateRequired reports no update for this
// counter.
if (!GLOBAL_ARM_unique_50.Visuelembase.IsUpdateRequired(acb,GLOBAL_ARM_unique_50.Visuelembase.Commands.Counter,GlobalContext))
{return __RESULT;}

if (this.Data.GlobalData.ChartMath.DrawElementHandle(newRect,GlobalContext))
{thisChanged = true;}

if (GLOBAL_ARM_unique_50.Visuelembase.Commands.IsRunning && this.glo(GlobalContext) != GLOBAL_ARM_unique_50.Visuelembase.Constants2.NullObject)
{this.ehh.CallType = GLOBAL_ARM_unique_50.Visuelemsalarm.AlarmTableConstants.fyi;
this.glo(GlobalContext).ElementCall((PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC) this,this.Visualisation,(object) this.ehh,GlobalContext);
bIndLoadMode = this.gmn(GlobalContext);
if (this.dzj.gae.gai == this.ehh.AlarmStateTransitionCounter && bIndLoadMode == this.dzj.gae.gak)
{crcLocal = (long) this.fys.gcf(GlobalContext).cs(GlobalContext) & 0xffffffff;
crc = (long) this.fys.gcc(GlobalContext).cs(GlobalContext) & 0xffffffff;
if (!(this.dzj.eio == this.dzj.gae.eio))
{change = 1;}

else
{if (!(this.dzj.egv == this.dzj.gae.egv))
{change = 2;}

else
{if ((this.dzj.fzu != this.dzj.gae.fzu || this.dzj.fzv != this.dzj.gae.fzv))
{change = 3;}

else
{if (!this.dzj.fzx.Equals(this.dzj.gae.fzx) || !this.dzj.fzy.Equals(this.dzj.gae.fzy))
{change = 4;}

else
{if (!(this.dzj.gac == this.dzj.gae.gac && this.dzj.gad == this.dzj.gae.gad))
{change = 5;}

else
{change = 6;}
}
}
}
}

}

else
{change = 0;}

memoryWriteDone = false;
if (change == 1)
{this.git(GlobalContext);
memoryWriteDone = true;}

else
{if (change == 2)
{this.gkh(GlobalContext);
memoryWriteDone = true;}

else
{if (change == 3)
{this.gfk(GlobalContext);
memoryWriteDone = true;}

else
{if (change == 4)
{this.glc(GlobalContext);}

else
{if (change == 5)
{this.gkz(this.dzj.gae.gac,this.dzj.gae.gad,GlobalContext);
this.gkz(this.dzj.gac,this.dzj.gad,GlobalContext);}

else
{if (change == 0)
{this.eqs(thisChanged,newRect,GlobalContext);
memoryWriteDone = true;}

else
{}
}
}
}
}
}

// gah holds the change kind of the previous call, so after row or column scrolling the matching
// scroll-bar region is invalidated once more on the next call as well.
if (this.dzj.gae.gah == 1)
{this.gle(GlobalContext);}

else
{if (this.dzj.gae.gah == 2)
{this.glx(GlobalContext);}

else
{}
}

// Changes 4, 5 and 6 leave memoryWriteDone false, so only then are rows with changed checksums
// repainted through gmq.
if (!memoryWriteDone)
{this.gmq(GlobalContext);}

}

// The snapshot is written even outside running mode; crcLocal and crc stay 0 and change stays 0
// when the comparison above did not run.
this.dzj.gae.gag = (crcLocal & 0xffffffff);
this.dzj.gae.gaf = (crc & 0xffffffff);
this.dzj.gae.egv = this.fys.gcm(GlobalContext);
this.dzj.gae.eio = this.fys.__getFirstVisibleRow(GlobalContext);
this.dzj.gae.fzu = this.dzj.fzu;
this.dzj.gae.fzv = this.dzj.fzv;
this.dzj.gae.fzx.__MOVE(this.dzj.fzx);
this.dzj.gae.fzy.__MOVE(this.dzj.fzy);
this.dzj.gae.gad = this.dzj.gad;
this.dzj.gae.gac = this.dzj.gac;
this.dzj.gae.gai = this.ehh.AlarmStateTransitionCounter;
this.dzj.gae.gah = change;
this.dzj.gae.gak = bIndLoadMode;
// Checksums are refreshed last so the next call compares against the rows just examined.
this.gkx(GlobalContext);
return __RESULT;
}

public virtual bool fzo(short fzj,IGlobalContext GlobalContext)
{
bool __RESULT = false;
return __RESULT;
}

}
}
