/*
 * Paints a scrolling list element, hit-tests pointer positions against its columns and rows, and
 * keeps its scroll cursor, layout and change-detection checksums in step. Paint draws the
 * background, up to four highlight/item/click passes numbered 0 to 3, the caption and the frame
 * lines into the element's paint buffer, and brackets the work with a full-paint begin and end
 * when the cursor's FlagD is set. GetTooltip resolves the stored pointer position, calls
 * FindItemAt to find the sub-element under it, and falls back to the element's own formatted hint.
 * HasDataChanged compares fresh checksums and toggle states with the values saved on its previous
 * call, and reruns UpdateLayout2 when the second checksum moves. Cursor is state shared by most of
 * these methods.
 */
using System;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;
using PELTELOR.ElreVia.VisuGenerated;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols
{
	public partial class ScrollListElement : PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.StatefulVisualElement, PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC2, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IElementLayoutHandler, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IElementCheck, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IItemHandler, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IElementHost, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IItemsAcceptor, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ISubscriber, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IAlarmScrollable, IVariableOwner
	{
		/// <summary>
		/// Stores the flag in IsDirty3 and always returns false, whatever the previous value was.
		/// </summary>
		public virtual bool SetDirty(System.Boolean omx, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			bool f=false;
			IsDirty3=omx;
			return f;
		}
		public virtual void ResetState(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
		}
		/// <summary>
		/// Always returns false; neither argument is read.
		/// </summary>
		public virtual bool IsItemActive(System.Int16 nun, System.Boolean nss, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			bool f=false;
			return f;
		}
		/// <summary>
		/// Searches for the cell under a point: nvb receives the column, nvc the row and nve the
		/// element instance, while fo is filled with the mapped point. The result is true only when
		/// the inner row loop finds a cell containing njf.
		/// </summary>
		public virtual bool FindItemAt(PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint njf, PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint nuz, PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper nvb, PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper nvc, PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__GenericWrapper nve, PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint fo, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			// start by creating some deep copies of the passed in parameters
			njf = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)njf.__getDeepCopy(GlobalContext);
			nuz = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)nuz.__getDeepCopy(GlobalContext);
			
			bool f=false,i=false;
			System.Int16 j=(System.Int16)0,k=(System.Int16)0;
			bool l=false;
			
			UpdateCycle(GlobalContext);
			
			// l remembers scrollability so the column scan below tests the mapped fo.X (mapping
			// mode 0) instead of the raw nuz.X.
			if (IsScrollable(GlobalContext))
			{
				l=true;
				if (IsSelectable(GlobalContext)&HasScrollBar(GlobalContext))
				{
					// Mapping mode 2 is tested first; a hit reported by ShouldRepaintRow ends the
					// search with false before any column is examined.
					fo.__MOVE(MapRectangle(njf,2,GlobalContext),GlobalContext);
					
					if (ShouldRepaintRow(fo.X,GlobalContext))
					{
						return f;
					}
				}
				if (HasElements(GlobalContext)&HasSelection(GlobalContext))
				{
					// Mapping mode 1 is checked on Y; when IsValidIndex accepts it, the method
					// returns false and nvb and nvc keep whatever values they held on entry.
					fo.__MOVE(MapRectangle(njf,1,GlobalContext),GlobalContext);
					
					if (IsValidIndex(fo.Y,GlobalContext))
					{
						return f;
					}
				}
			}
			
			// loop through each of the non empty items, see if the
			// mouse click comes in and which column it occurs in
			i=false;
			// The scan starts at the first visible column, and nvc is reset to 0 so a failed
			// search reports row zero.
			nvb.value=(System.Int16)GetFirstVisibleColumn(GlobalContext);
			nvc.value=(System.Int16)0;
			j=GetItemCount2(GlobalContext);
			if (l) {
				fo.__MOVE(MapRectangle(njf,0,GlobalContext),GlobalContext);
			}
			// Linear scan that stops at the first column where CheckCellHit succeeds; when none
			// does, nvb ends equal to j, the count from GetItemCount2.
			while (!i && nvb.value<j)
			{
				i=CheckCellHit(nvb.value, l?fo.X:nuz.X, GlobalContext);
				if (!i) {
					nvb.value=(System.Int16)(nvb.value+1);
				}
			}
			
			if (i)
			{
				// From here on i means a row inside the found column was hit, not just the column
				// itself.
				i=false;
				if (HasSubItems((System.Int16)nvb.value,GlobalContext))
				{
					k=GetItemSpacing((System.Int16)nvb.value,GlobalContext);
					// Number of rows to test is min(spacing - 1, IndexA + VisibleRowCount) -
					// IndexA + 1. With spacing 10, IndexA 3 and VisibleRowCount 4: min(9, 7) = 7,
					// so 7 - 3 + 1 = 5 rows, nvc 0 to 4.
					k=(System.Int16)(System.Math.Min((System.Int16)(k-1),(System.Int16)(Cursor.IndexA+VisibleRowCount))-Cursor.IndexA+1);
					
					while (!i & nvc.value<k)
					{
						if (ItemContainsPoint((System.Int16)nvb.value, (System.Int16)nvc.value, njf, GlobalContext))
						{
							i=true;
							nve.value=GetElementInstance((System.Int16)nvb.value, (System.Int16)nvc.value, GlobalContext);
						}
						else
						{
							nvc.value=(System.Int16)(nvc.value+1);
						}
					}
				}
			}
			
			// While any cell is being edited, the reported column is forced back to the first
			// visible column even after a hit; nvc and nve keep their search results.
			if (IsAnyEditing(GlobalContext)) {
				nvb.value = (System.Int16)GetFirstVisibleColumn(GlobalContext);
			}
			
			f=i;
			return f;
		}
		/// <summary>
		/// Takes the available width between the top corners, walks items from the last one
		/// backwards adding the heights of those CanScrollTo accepts, and counts n items that fit.
		/// Returns n - 1 capped at GetScrollStep and moves the top index to m - n. Example: width
		/// 100, five items of height 40: item 4 gives 40 (n=1), item 3 gives 80 (n=2), item 2 gives
		/// 120 and stops the loop; the result is 1 and the top index 3.
		/// </summary>
		public virtual System.Int16 CountVisibleItems(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext f=(__GlobalContext)GlobalContext;
			System.Int16 i=(System.Int16)0,j=(System.Int16)0,k=(System.Int16)0,l=(System.Int16)0,m=(System.Int16)0,n=(System.Int16)0;
			
			k=(System.Int16)(Bounds.Items[(int)f.Visuelembase.Constants2.CornerTopRight].X-Bounds.Items[(int)f.Visuelembase.Constants2.CornerTopLeft].X);
			
			if (HasScrollBar(GlobalContext))
			{
				if (IsSelectable(GlobalContext))
				{
					k-= GetScrollOffset(GlobalContext);
				}
			}
			// The non-short-circuit & means IsEvenRow is evaluated even when HasChildUpdate is
			// false.
			if (HasChildUpdate&IsEvenRow(GlobalContext))
			{
				k -= LastSelectedIndex;
			}
			
			if (HasElements(GlobalContext))
			{
				m=GetItemCount2(GlobalContext);
				l=(System.Int16)(m-1);
				while (j<=k && l>=0)
				{
					if (CanScrollTo(l,GlobalContext))
					{
						j+=GetItemHeight(l, GlobalContext);
					}
					// An item that CanScrollTo rejects adds no height but is still counted while
					// the running total fits.
					if (!(j>k))
					{
						n++;
					}
					l--;
				}
				i=(System.Int16)(n-1);
				if (i>GetScrollStep(GlobalContext))
				{
					i=GetScrollStep(GlobalContext);
				}
				// Placing the top at m - n leaves exactly the last n counted items on screen.
				SetTopIndex((System.Int16)(m-n),GlobalContext);
			}
			return i;
		}
		/// <summary>
		/// Scroll visibility is settled first because UpdateScrollVisibility sets HasChildUpdate, a
		/// flag this class reads when it works out widths; the item counts that write
		/// Cursor.ExtentB run after the frames are updated and before both page-size steps.
		/// </summary>
		public virtual void UpdateLayout2(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			UpdateScrollVisibility(GlobalContext);
			CalculateVisibleRows(false,GlobalContext);
			UpdateBorderFrames(GlobalContext);
			UpdateItemCounts(GlobalContext);
			ApplyPageSize2(GlobalContext);
			ApplyPageSize(GlobalContext);
		}
		public virtual void ApplyState(System.Boolean omi, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext f=(__GlobalContext)GlobalContext;
			// The flag is passed on to FillChecksums together with a null second argument.
			FillChecksums(omi,null,GlobalContext);
		}
		public virtual bool CanAcceptDrop(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle jlg, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			// start by creating a deep copy of the passed in parameters
			jlg = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle)jlg.__getDeepCopy(GlobalContext);
			
			bool f=false;
			return f;
		}
		/// <summary>
		/// Splits a flat index into a column (adb modulo the item count, minus the first visible
		/// column) and a row (adb divided by the count). With a count of 4, first visible column 1
		/// and adb 10: column 10 % 4 - 1 = 1, row 10 / 4 = 2.
		/// </summary>
		public virtual void SplitIndex(System.Int16 adb, PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper nun, PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper nje, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			System.Int16 f=(System.Int16)0;
			f=GetItemCount2(GlobalContext);
			nun.value=(System.Int16)(adb%f-GetFirstVisibleColumn(GlobalContext));
			nje.value=(System.Int16)(adb/f);
		}
		public virtual bool CanStartDrag(System.Int16 nun, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme on, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			// start by creating a deep copy of the passed in parameters
			on = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme)on.__getDeepCopy(GlobalContext);
			
			bool f=false;
			return f;
		}
		/// <summary>
		/// Compares the content height (rows of the first item, plus one when HasSelection holds,
		/// times ColumnCount2) with the clip height, which shrinks by LastSelectedIndex when
		/// HasScrollbar is set. Example: 5 rows + 1 = 6, times 20 = 120 &gt; 100 makes
		/// HasChildUpdate true and shows ContentElement.
		/// </summary>
		public virtual void UpdateScrollVisibility(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext f=(__GlobalContext)GlobalContext;
			System.Int16 i=(System.Int16)0,j=(System.Int16)0;
			
			if ((!HasElements(GlobalContext)))
			{
				i=(System.Int16)0;
			} else {
				i=GetItemSpacing((System.Int16)0,GlobalContext);
			}
			if (HasSelection(GlobalContext))
			{
				i++;
			}
			j=(System.Int16)(ClipRect.Items[(int)f.Visuelembase.Constants2.CornerBottomLeft].Y-ClipRect.Items[(int)f.Visuelembase.Constants2.CornerTopLeft].Y);
			// UpdateScrollBarVisibility is called before HasScrollbar is read for the height
			// reduction.
			UpdateScrollBarVisibility(GlobalContext);
			if ((HasScrollbar))
			{
				j -= LastSelectedIndex;
			}
			HasChildUpdate=System.Convert.ToBoolean((System.Convert.ToInt32(i) * System.Convert.ToInt32(ColumnCount2))>(j));
			ContentElement.SetVisible(HasChildUpdate,GlobalContext);
		}
		public virtual bool IsHitTestable(System.Int16 nun, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			bool f=false;
			return f;
		}
		/// <summary>
		/// Always returns 0 here; the method is virtual so a derived class can supply a count.
		/// </summary>
		public virtual System.Int16 GetItemCount2(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			System.Int16 f=(System.Int16)0;
			System.Int16 i=(System.Int16)0;
			f = i;
			return f;
		}
		/// <summary>
		/// Builds a cell record for column njd shifted by the first visible column, keeping only
		/// the low 32 bits of the cell flags, inflating the frame by Option3 when IsDirty2 holds,
		/// then hands it to DrawCellBackground with the unshifted njd.
		/// </summary>
		public virtual void InsertItem(System.Int16 njd, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext f=(__GlobalContext)GlobalContext;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementBase7 i=new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementBase7(GlobalContext);
			i.Rectangle=(GetItemFrame((System.Int16)(njd+GetFirstVisibleColumn(GlobalContext)),GlobalContext));
			i.Flags=(System.Convert.ToInt64(GetCellFlags((System.Int16)(njd+GetFirstVisibleColumn(GlobalContext)),GlobalContext))) & 4294967295;
			if (IsDirty2(GlobalContext))
			{
				f.Visuelembase.InflateRect(i.Rectangle, f.Visuelemswincontrols.VisuConstants.Option3, GlobalContext);
			}
			DrawCellBackground(i,njd,GlobalContext);
		}
		public virtual PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols.IWinControl GetItemAt(System.Int16 nun, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols.IWinControl f=null;
			return f;
		}
		/// <summary>
		/// Reports a change only when both IsDisabled and HasChanged are clear and the two values
		/// differ; the | evaluates both flags.
		/// </summary>
		public virtual bool HasChanged2(System.Int16 omn, System.Int16 omo, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			bool f=false;
			if ((IsDisabled|HasChanged))
			{
				f=false;
			}
			else
			{
				f=((Int32)omn!=(Int32)omo);
			}
			return f;
		}
		public virtual bool IsSelectable2(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			bool f=false;
			return f;
		}
		/// <summary>
		/// Always returns 0; as a side effect it reallocates LastState.Data with ColumnCount *
		/// ChildIndex entries, which GetClientData2 returns when the cursor does not take
		/// precedence.
		/// </summary>
		public virtual int GetAdditionalClientDataSize(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			int f =  0;
			System.Int16 i=(System.Int16)0,j=(System.Int16)0;
			LastState.Data=new System.Int64[ColumnCount*ChildIndex];
			return f;
		}
		/// <summary>
		/// Runs the event through a StepCommand and, when it reports a move, converts the step into
		/// element units, negates both axes, commits pending items before applying the drag delta,
		/// and marks the draw batch dirty. Always returns false.
		/// </summary>
		public virtual bool HandleInput2(PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent bls, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext f=(__GlobalContext)GlobalContext;
			bool i=false;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.StepCommand j=new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.StepCommand(GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint k=new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
			
			j.Index=Data.GlobalData.ahn;
			j.Info=(PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent)bls;
			j.Execute(GlobalContext);
			// Reassigning bls only changes this method's copy of the reference, not the caller's
			// variable.
			bls=j.Info;
			
			if (j.HasMove)
			{
				k=f.Visuelembase.TouchMoveToElementUnits(j,Data.GlobalData.ChartMath.GetDrawContext(GlobalContext),GlobalContext);
				k.X=(System.Int16)(-k.X);
				k.Y=(System.Int16)(-k.Y);
				CommitPendingItems(GlobalContext);
				ApplyDragDelta(k,GlobalContext);
				Data.GlobalData.DrawBatch.MarkDirty(GlobalContext);
			}
			
			return i;
		}
		/// <summary>
		/// Converts an item offset into whole rows rounded up, e.g. olq 45 with ColumnCount2 20
		/// gives (45 + 19) / 20 = 3. With VerticalScrollValue 5 the result is origin + 60 and the
		/// item height is set to 5 - 3 = 2; otherwise the row count is capped at
		/// VerticalScrollValue and the item height is set to 0.
		/// </summary>
		public virtual System.Int16 ScrollToItem(System.Int16 olq, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			System.Int16 f=(System.Int16)0;
			System.Int16 i=(System.Int16)0;
			i=(System.Int16)((olq+ColumnCount2-1)/ColumnCount2);
			if (Cursor.VerticalScrollValue>i)
			{
				f=(System.Int16)(GetPageOriginY(GlobalContext)+i*ColumnCount2);
				SetItemHeight(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DINT_TO_INT(Cursor.VerticalScrollValue-(System.Int32)i),GlobalContext);
				
			}
			else
			{
				f=(System.Int16)(GetPageOriginY(GlobalContext)+PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DINT_TO_INT(Cursor.VerticalScrollValue)*ColumnCount2);
				SetItemHeight(0,GlobalContext);
			}
			return f;
		}
		public virtual bool CanRemoveItem(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme on, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			// start by creating a deep copy of the passed in parameters
			on = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme)on.__getDeepCopy(GlobalContext);
			
			bool f=false;
			return f;
		}
		/// <summary>
		/// Writes Cursor.ExtentB and always returns false. When scrollable, ExtentB is the overflow
		/// of rows times ColumnCount2 beyond the usable height, never below 0: 10 rows of 20 with
		/// 150 usable gives 50. Otherwise it is the row count minus the page index, plus 1 when
		/// HasHeader is set.
		/// </summary>
		public virtual bool UpdateItemCounts(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext f=(__GlobalContext)GlobalContext;
			bool i=false;
			System.Int16 j=(System.Int16)0,k=(System.Int16)0;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle l=new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint m=new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
			
			if (!HasElements(GlobalContext))
			{
				j=(System.Int16)0;
			} else {
				j=GetItemSpacing((System.Int16)0,GlobalContext);
			}
			
			if (IsScrollable(GlobalContext))
			{
				l=GetDelta(false,GlobalContext);
				m=CreateFrameBounds(false,GlobalContext);
				// Usable height is the bounds height minus the top and bottom margins from
				// GetDelta and the frame Y from CreateFrameBounds.
				k=(System.Int16)(Bounds.Items[(int)f.Visuelembase.Constants2.CornerBottomLeft].Y-Bounds.Items[(int)f.Visuelembase.Constants2.CornerTopLeft].Y-l.TopLeft.Y-l.BottomRight.Y-m.Y);
				
				if (HasSelection(GlobalContext))
				{
					k-=ColumnCount2;
				}
				if (!((object)Cursor==f.Visuelembase.Constants2.NullObject))
				{
					// INT_TO_DINT widens the row count to 32 bits before the multiply, so the
					// product is not formed in 16-bit arithmetic.
					Cursor.ExtentB=System.Math.Max(0, PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.INT_TO_DINT(j)*ColumnCount2 - k);
				}
			} else {
				if (!((object)Cursor==f.Visuelembase.Constants2.NullObject))
				{
					Cursor.ExtentB=(System.Int32)(j-(System.Int32)(System.Int32)(System.Int32)(System.Int32)GetPageIndex(GlobalContext)+PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.BOOL_TO_INT(HasHeader));
				}
			}
			return i;
		}
		public virtual bool IsKeyHandled(PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent vk, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			bool f=false;
			// Delegates to ProcessInput with the second argument true and returns its answer.
			f=ProcessInput(vk,true,GlobalContext);
			return f;
		}
		public virtual bool CanFocus(PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent bls, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			bool f=false;
			PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC i=null;
			PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC j=null;
			f=false;
			return f;
		}
		/// <summary>
		/// Does nothing when Cursor is the null object; FlagC chooses between OffsetB and IndexB.
		/// Always returns false.
		/// </summary>
		public virtual bool SetTopIndex(System.Int16 nqo, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext f=(__GlobalContext)GlobalContext;
			bool i=false;
			
			if (!((object)Cursor==f.Visuelembase.Constants2.NullObject))
			{
				if (Cursor.FlagC)
				{
					Cursor.OffsetB=nqo;
				}
				else
				{
					Cursor.IndexB=nqo;
					// The short-circuit || skips CanEditCell when CanNavigate is already false;
					// HorizontalScrollValue follows the top index whenever either check fails.
					if (!CanNavigate(GlobalContext)||!CanEditCell(GlobalContext))
					{
						Cursor.HorizontalScrollValue=nqo;
					}
				}
			}
			return i;
		}
		public virtual PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle GetItemBounds(System.Int16 nun, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle f=new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
			// The freshly constructed rectangle is replaced by the region of whatever GetItemAt
			// returns.
			f=GetItemAt(nun,GlobalContext).GetRegion(GlobalContext);
			return f;
		}
		public virtual bool CanSelectRange(System.Int16 nun, System.Int16 olj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			bool f=false;
			return f;
		}
		public virtual void DrawItem(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementBase7 og, System.Int16 nyn, System.Int16 nyo, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			// Only the record's rectangle and flags reach the canvas; nyn and nyo are not read.
			Data.GlobalData.Canvas.cdu(og.Rectangle,og.Flags,GlobalContext);
		}
		public virtual bool CanExpand(System.Int16 nun, System.Int16 ntb, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			bool f=false;
			return f;
		}
		/// <summary>
		/// Uses the same FlagC test as SetTopIndex: cursor values when the cursor exists and FlagC
		/// is set, otherwise LastState.Data. The array reference itself is returned, not a copy.
		/// </summary>
		public virtual System.Int64 [] GetClientData2(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext f=(__GlobalContext)GlobalContext;
			System.Int64 [] i=null;
			System.Int64 [] j=null;
			if ((object)Cursor!=f.Visuelembase.Constants2.NullObject&&Cursor.FlagC)
			{
				j=Cursor.Values;
			}
			else
			{
				j=LastState.Data;
			}
			i=j;
			return i;
		}
		public virtual bool IsFocusable(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			bool f=false;
			return f;
		}
		public override System.Char [] GetTooltip(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext f=(__GlobalContext)GlobalContext;
			System.Char [] i=null;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint j=new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint k=new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
			System.Int16 l=(System.Int16)0;
			System.Int16 m=(System.Int16)0;
			PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC n=null;
			bool o=false;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ZoomableElement p=new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ZoomableElement(GlobalContext);
			
			// start by recalculating the positions for this element
			j.X=LastState.ValueC;
			// ValueC and ValueD hold the last stored pointer position, which is resolved into k
			// and passed to FindItemAt as its second point.
			j.Y=LastState.ValueD;
			// The current draw context is saved in p before CloneSummary switches to
			// CurrentRegion, and it is restored after the lookup, so the caller's context is left
			// as found.
			p=Data.GlobalData.ChartMath.GetDrawContext(GlobalContext);
			Data.GlobalData.ChartMath.CloneSummary(CurrentRegion,GlobalContext);
			k=Data.GlobalData.ChartMath.ResolveVisuHandle(j,GlobalContext);
			
			// work out which sub-element (if any) the mouse is currently over
			ShortWrapper q=new ShortWrapper((System.Int16)0);
			ShortWrapper r=new ShortWrapper((System.Int16)0);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__GenericWrapper s=new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__GenericWrapper();
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint t=new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
			bool u=FindItemAt(j,k,q,r,s,t,GlobalContext);
			l=q.value;
			m=r.value;
			n=(PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC)s.value;
			o=u;
			Data.GlobalData.ChartMath.CloneSummary(p,GlobalContext);
			
			// did we get a valid element?
			if (o)
			{
				i=n.GetTooltip((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);
				// A null tooltip from the child counts as no result, so the default below is used.
				o=!((object)i==f.Visuelembase.Constants2.NullObject);
			}
			
			// if we don't obtain a value, then use our default tooltip
			if (!o)
			{
				i=f.Visuelembase.FormatTooltip(ClickBinding, Binding.Hint, GlobalContext);
			}
			return i;
		}
		/// <summary>
		/// Draws only when PaintsInThisPass accepts nb; the result is true when the region draw or
		/// dirty items call for repainting. An enabled Toggle skips all drawing but still returns
		/// that result.
		/// </summary>
		public override bool Paint(System.Int64 nb, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext f=(__GlobalContext)GlobalContext;
			bool i=false;
			System.Int16 j=(System.Int16)0;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle k=new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
			System.Int16 l=(System.Int16)0;
			System.Char [] m;
			System.Int64 n=(System.Int64)0;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots o=new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme p=new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme(GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook q=new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook(GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RenderTarget r=null;
			bool s=false;
			bool t=false;
			
			if (f.Visuelembase.PaintsInThisPass(nb,HasUnboundBindings,GlobalContext))
			{
				s=Data.GlobalData.ChartMath.DrawRegion(ContentEnd,Data,GlobalContext)||HasDirtyItems(GlobalContext);
				t=true;
				
				if (s)
				{
					i=true;
				}
				if (!((Toggle.IsEnabled)))
				{
					if ((object)Cursor!=f.Visuelembase.Constants2.NullObject&&Cursor.FlagD)
					{
						Data.GlobalData.Canvas.BeginFullPaint(GlobalContext);
						// Value 16 is set in nb while a full paint is under way and cleared again
						// at the end; both masks keep nb within 32 bits.
						nb=(nb|16L)&4294967295;
					}
					r=Data.PaintBuffer;
					if (s)
					{
						// The sorted state draws only region edges in silver and white and returns
						// at once, skipping items, caption, frame lines and the closing full-paint
						// block.
						if (IsSorted)
						{
							o=Data.GlobalData.ChartMath.GetRegionOffset(CloneDefaultBounds(GlobalContext),GlobalContext);
							p.SecondaryColor=f.Visuelembase.Constants2.ColorArgbSilver & 4294967295L;
							p.PrimaryColor=f.Visuelembase.Constants2.ColorWhite & 4294967295L;
							Data.GlobalData.ChartMath.DrawRegionEdges(o,0,q,p,true,Data,r,GlobalContext);
							return i;
						}
						if (t)
						{
							DrawBackground(GlobalContext);
						}
						// The same condition guards the matching call after drawing, so both calls
						// use the same k, shrunk by one pixel at the bottom right, plus one more
						// in Y for border style 8 with focus.
						if (!((object)CallHandler==f.Visuelembase.Constants2.NullObject)&((object)Cursor==f.Visuelembase.Constants2.NullObject||!Cursor.FlagC))
						{
							k=GetContentBounds(true,GlobalContext);
							k.BottomRight.X=(System.Int16)(k.BottomRight.X-1);
							k.BottomRight.Y=(System.Int16)(k.BottomRight.Y-1);
							if (((Int32)BorderStyle==8))
							{
								if (Data.HasFocus)
								{
									k.BottomRight.Y=(System.Int16)(k.BottomRight.Y-1);
								}
							}
							
							r.of(k,GlobalContext);
						}
						if (HasElements(GlobalContext))
						{
							// Pass 0 feeds its results back into nb for all later passes; pass 1
							// runs only with a selection. Passes 2 and 3 serve the scroll bar when
							// the element is selectable, with pass 3 again needing a selection.
							nb=(System.Convert.ToInt64(DrawHighlight(r,0,nb,GlobalContext))) & 4294967295;
							PaintItems(nb,0,GlobalContext);
							nb=HandleClick(r,0,GlobalContext) & 4294967295;
							if (HasSelection(GlobalContext))
							{
								DrawHighlight(r,1,nb,GlobalContext);
								PaintItems(nb,1,GlobalContext);
								HandleClick(r,1,GlobalContext);
							}
						}
						if (HasScrollBar(GlobalContext))
						{
							if (IsSelectable(GlobalContext))
							{
								DrawHighlight(r,2,nb,GlobalContext);
								CanRefresh(nb,GlobalContext);
								HandleClick(r,2,GlobalContext);
								if (HasSelection(GlobalContext))
								{
									DrawHighlight(r,3,nb,GlobalContext);
									IsAllVisible(nb,GlobalContext);
									HandleClick(r,3,GlobalContext);
								}
							}
						}
						// The caption is drawn only when non-empty; when ClickBinding exists it
						// commits the texts first and Binding is replaced by a deep copy of the
						// committed buffer, so the drawn caption is the committed one.
						if (f.Visuelembase.GetStringLength(Binding.Caption,GlobalContext)>0)
						{
							if (!((object)ClickBinding==f.Visuelembase.Constants2.NullObject))
							{
								m=f.Visuelembase.Commands.SourceBuffer;
								n=((System.Convert.ToInt64(f.Visuelembase.Constants2.DefaultTimeout))) & 4294967295;
								ClickBinding.Buffer=Binding;
								ClickBinding.Characters=m;
								ClickBinding.Length=n;
								ClickBinding.Commit(GlobalContext);
								m=ClickBinding.Characters;
								n=ClickBinding.Length;
								Binding=(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementTexts)ClickBinding.Buffer.__getDeepCopy(GlobalContext);
								m=ClickBinding.Characters;
								n=ClickBinding.Length;
							}
							Data.GlobalData.ChartMath.DrawCharText(Bounds,GetOwnerLink(GlobalContext).Font,Binding.Caption,f.Visuelembase.Commands.IsPaused,GetOwnerLink(GlobalContext).Style|GetOwnerLink(GlobalContext).Size,true,Data,r,GlobalContext);
						}
						
						if (IsEvenRow(GlobalContext)&&t)
						{
							PaintContents(nb,GlobalContext);
						}
						if (!((object)CallHandler==f.Visuelembase.Constants2.NullObject)&((object)Cursor==f.Visuelembase.Constants2.NullObject||!Cursor.FlagC))
						{
							r.ps(k,GlobalContext);
						}
						if (t)
						{
							DrawFrameLines(GlobalContext);
						}
					}
					
					if ((object)Cursor!=f.Visuelembase.Constants2.NullObject&&Cursor.FlagD)
					{
						// Clears value 16 within the low 32 bits, ends the full paint and resets
						// FlagD, so the bracket applies to a single paint.
						nb=nb&(16L^4294967295);
						Data.GlobalData.Canvas.EndFullPaint(GlobalContext);
						Cursor.FlagD=false;
					}
				}
			}
			
			return i;
		}
		/// <summary>
		/// Returns true when the enabled or focused state, or the first 32-bit checksum, differs
		/// from the values saved last time. A changed second checksum also counts: the top index
		/// returns to 0 when no scroll bar results and the list is scrolled, ExtentA is cleared and
		/// the layout is rebuilt.
		/// </summary>
		public virtual bool HasDataChanged(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			bool f=false;
			System.Int64 i=(System.Int64)0,j=(System.Int64)0;
			i=(System.Convert.ToInt64(ComputeChecksum2(GlobalContext))) & 4294967295;
			j=(System.Convert.ToInt64(ComputeChecksum(GlobalContext))) & 4294967295;
			f=!(Toggle.IsEnabled==LastState.FlagC)||!(Toggle.IsFocused==LastState.FlagD)||!((Int64)Cursor.DataA==(Int64)i);
			if (!((Int64)Cursor.DataB==(Int64)j))
			{
				// The non-short-circuit & means UpdateScrollBarVisibility always runs once the
				// second checksum has changed.
				if (!UpdateScrollBarVisibility(GlobalContext)&GetFirstVisibleColumn(GlobalContext)>0)
				{
					SetTopIndex(0,GlobalContext);
				}
				Cursor.ExtentA=0;
				f=true;
				UpdateLayout2(GlobalContext);
			}
			
			// Backup last values
			LastState.FlagC=Toggle.IsEnabled;
			LastState.FlagD=Toggle.IsFocused;
			LastState.ValueK=Cursor.nme;
			Cursor.DataA=i&4294967295;
			Cursor.DataB=j&4294967295;
			return f;
		}
	} // ScrollListElement
}
