/*
 * Prints a CFC chart from a graphics editor control across a grid of pages. A painter derived from
 * AbstractCFCPrintPainter is called once per page, and its base method recomputes the page count
 * first. On the call where Page is 1, the subclass moves element cells off page boundaries, clears
 * the routing paths and validates the adapter. CFCPrintPainter also adds numbered cells at that
 * point, marking where connections cross page edges. Pages that are not cut short are then drawn
 * by CFCGfxEdPrint, which tiles the control's visible area left to right and top to bottom with a
 * walking rectangle. When a page call reports no more pages, the base disposes the control.
 */
using System;
using System.Collections.Generic;
using PELTELOR.ElreVia.Core.Printing;
using PELTELOR.ElreVia.Controls.Controls;
using System.Drawing;
using PELTELOR.ElreVia.Utilities;
using PELTELOR.ElreVia.CFCObject;
using System.Windows.Forms;
using System.Linq;

namespace PELTELOR.ElreVia.CFCEditor
{
	/// <summary>
	/// Keeps the walking rectangle and the scaled bounds between calls, so one instance serves one
	/// print run, with pages requested in order.
	/// </summary>
	public class CFCGfxEdPrint
	{
		public CFCGfxEdPrint(GfxEdControl control)
		{
			if (control == null)
				throw new ArgumentNullException("control");

			_control = control;
		}

		/// <summary>
		/// Counts pages from the bounding box of all visible cells, allowing for a first page with
		/// a different height. With bounds 2500 by 2500, a first page 1000 wide and 800 high, and
		/// later pages 1000 high, this gives 2500/1000+1 = 3 columns and (2500-800)/1000+2 = 3
		/// rows.
		/// </summary>
		public void GetPageCount(Rectangle firstPageRect, Rectangle subsequentPageRect, out int nHorzPages, out int nVertPages)
		{
			// Starting at the extreme values lets the first visible cell set both corners.
			Point ptLeftTop = new Point(int.MaxValue, int.MaxValue);
			Point ptRightBottom = new Point(int.MinValue, int.MinValue);

			CalculateBounds(_control.Cells, ref ptLeftTop, ref ptRightBottom);

			nHorzPages = (ptRightBottom.X - ptLeftTop.X) / firstPageRect.Width + 1;
			nVertPages = (ptRightBottom.Y - ptLeftTop.Y - firstPageRect.Height) / subsequentPageRect.Height + 2;
		}

		public bool PrintPage(Graphics g, Rectangle pageRect, out int consumedHeight)
		{
			return PrintPage(g, pageRect, 1, out consumedHeight);
		}
	    
		/// <summary>
		/// Draws one page of the control and reports whether another page follows. The walking
		/// rectangle is the part of the control shown on this page. After drawing, it steps one
		/// page width to the right, and once that leaves the bounds it drops to the next row at x
		/// 0. The consumed height is always the full page height.
		/// </summary>
		public bool PrintPage(Graphics g, Rectangle pageRect, float scaleFactor, out int nConsumedHeight)
		{
			// The bounds are computed on the first call only, using the scale passed then.
			if (_bounds == Rectangle.Empty)
				InitializeMembers(pageRect.Width, scaleFactor);

			if (_walkingRect == Rectangle.Empty)
				_walkingRect = new Rectangle(0, 0, pageRect.Width, pageRect.Height);
			else
			{
				// The -1 is set below when the walk moved to a new row, and is replaced here
				// because the probe rectangle used for the row test was only 200 high.
				if (_walkingRect.Height < 0) //dirty check whether resetting previous walking rectangle
					_walkingRect.Height = pageRect.Height;
			}

			// Shifting by the page origin minus the walking origin maps the walked area onto the
			// page: walking at x 1000 with the page at x 50 shifts drawing by -950.
			g.TranslateTransform(pageRect.X - _walkingRect.X, pageRect.Y - _walkingRect.Y);
			g.SetClip(_walkingRect);
			g.ScaleTransform(scaleFactor, scaleFactor);

			PaintEventArgs e = new PaintEventArgs(g, _walkingRect);
			_control.Print(e);
			
			// If the rectangle stepped one page width right still touches the bounds, there is
			// another page in this row.
			_walkingRect = new Rectangle(_walkingRect.Right, _walkingRect.Top, pageRect.Width, _walkingRect.Height);

			if (_bounds.IntersectsWith(_walkingRect))
			{
				nConsumedHeight = pageRect.Height;
				return true;
			}
			
			// Otherwise a strip 200 high is probed at the start of the next row; if the bounds
			// reach into it another row follows, else printing ends.
			_walkingRect = new Rectangle(0, _walkingRect.Bottom, pageRect.Width, 200);

			if (_bounds.IntersectsWith(_walkingRect))
			{
				_walkingRect.Height = -1; //dirty hack: if next page is on bottom reset walking rect to zero no matter where the right border is
				nConsumedHeight = pageRect.Height;
				return true;
			}

			nConsumedHeight = pageRect.Height;
			return false;
		}

		/// <summary>
		/// Takes the bounding box of the visible cells and scales its size by the factor, leaving
		/// its position unscaled.
		/// </summary>
		private void InitializeMembers(int nPageWidth, float scale)
		{
			Point ptLeftTop = new Point(int.MaxValue, int.MaxValue);
			Point ptRightBottom = new Point(int.MinValue, int.MinValue);

			CalculateBounds(_control.Cells, ref ptLeftTop, ref ptRightBottom);

			_bounds = new Rectangle(ptLeftTop.X, ptLeftTop.Y, ptRightBottom.X - ptLeftTop.X, ptRightBottom.Y - ptLeftTop.Y);
			_bounds.Width = (int)(_bounds.Width * scale);
			_bounds.Height = (int)(_bounds.Height * scale);
			_nColumnPages = _bounds.Width / nPageWidth + 1;
		}

		/// <summary>
		/// Grows the corners over every visible cell and, recursively, its children; a hidden
		/// cell's children are skipped with it, since the recursion comes after the visibility
		/// test.
		/// </summary>
		private static void CalculateBounds(GfxCellCollection cells, ref Point ptLeftTop, ref Point ptRightBottom)
		{
			System.Diagnostics.Debug.Assert(cells != null);

			foreach (GfxCell cell in cells)
			{
				if (cell.Visible == false)
					continue;
				
				Rectangle r = cell.AbsoluteBounds;
				
				ptLeftTop.X = Math.Min(ptLeftTop.X, r.Left);
				ptLeftTop.Y = Math.Min(ptLeftTop.Y, r.Top);
				ptRightBottom.X = Math.Max(ptRightBottom.X, r.Right);
				ptRightBottom.Y = Math.Max(ptRightBottom.Y, r.Bottom);

				CalculateBounds(cell.Cells, ref ptLeftTop, ref ptRightBottom);
			}
		}

		private int _nColumnPages = -1;		
		private GfxEdControl _control = null;
		private Rectangle _walkingRect = Rectangle.Empty;
		private Rectangle _bounds = Rectangle.Empty;
	}

	/// <summary>
	/// Per-page driver shared by the CFC painters; holds the page number, the page counts and the
	/// call counters that let the boundary adjustment loops end.
	/// </summary>
	internal abstract class AbstractCFCPrintPainter : IPrintPainterEx
	{
		/// <summary>
		/// The adapter is handed the object cloned from the host's routing implementation object
		/// and is reloaded; the items walked and the routing paths cleared later come from this
		/// clone.
		/// </summary>
		public AbstractCFCPrintPainter(GfxEdAdapter adapter, float scale)
		{
			if (adapter == null)
				throw new ArgumentNullException("adapter");
            
			_adapter = adapter;
			_control = _adapter.Control;
			_adapter.RefillConnectionColorTable(null, true);
			_nScale = scale;
			
			_impl = (ICFCRoutingImplementationObject)((ICloneable)adapter.Host.RoutingImplementationObject).Clone();
			_adapter.PrintImplementationObject = _impl;
			_adapter.Reload();
		}

		public bool PrintPage(IPrintContext ctx, out int nConsumedHeight)
		{
			//at first all the cells need to be moved unless we work-around refactoring of lots of classes
			//so we move cells to prior correct page and test validation again
			
			if (_print == null)
				_print = new CFCGfxEdPrint(_control);
			
			// Recomputed on every call, so a subclass's RefreshPageCount only lasts for the rest
			// of that call.
			_print.GetPageCount(ctx.ThisPageRect, ctx.FullPageRect, out _nHorzPages, out _nVertPages);
			bool bResult = PrintPage(ctx, _print, out nConsumedHeight);
			// The counter rises after the subclass call, so Page is 0 during the first call and 1
			// during the second.
			++_nPage;
			
			// After the last page the control is disposed once, since it is set to null, and the
			// alignment counters are reset.
			if (bResult == false && _control != null)
			{
				_control.Dispose();
				_control = null;
				_nVertAlign = 0;
				_nHorzAlign = 0;
			}
			
			return bResult;
		}

		protected abstract bool PrintPage(IPrintContext ctx, CFCGfxEdPrint print, out int nConsumedHeight);

		/// <summary>
		/// Divides the size by the scale and keeps the position, giving the page area in unscaled
		/// control units: 800 by 1000 at scale 2 becomes 400 by 500.
		/// </summary>
		protected Rectangle ApplyScaling(Rectangle rectOriginal, float scaleFactor)
		{
			Rectangle r = rectOriginal;
			
			if (scaleFactor != 1)
			{
				r.Width = (int)(r.Width / scaleFactor);
				r.Height = (int)(r.Height / scaleFactor);
			}
			
			return r;
		}
		
		/// <summary>
		/// Divides both coordinates by the scale: (300, 600) at scale 1.5 becomes (200, 400).
		/// </summary>
		protected Point ApplyScaling(Point pointOriginal, float scaleFactor)
		{
			Point p = pointOriginal;
			
			if (scaleFactor != 1)
			{
				p.X = (int)(p.X / scaleFactor);
				p.Y = (int)(p.Y / scaleFactor);
			}
			
			return p;
		}
		
		/// <summary>
		/// Moves element cells that straddle the boundary at x nPos to its right, together with
		/// every element cell starting at or right of the leftmost straddler. A cell straddles when
		/// its bounds, widened by one grid step on each side, contain nPos. Returns true only after
		/// at least HorizontalPages calls and when this call moved nothing, which ends the caller's
		/// loop.
		/// </summary>
		protected bool AdjustToPageHorizontally(int nPos, LDictionary<long, object> alreadyMoved)
		{
			ICFCItemList items = ((ICFCImplementationObject) _impl).Items;

			int nMaxWidth = 0;
			int nMinLeft = int.MaxValue;
			bool bHasMoved = false;

			_nHorzAlign++;

			int nGridSize = _adapter.GridSize;
			foreach (ICFCItem item in items)
			{
				// Items already moved at an earlier boundary are not taken as straddlers again.
				if(alreadyMoved.ContainsKey(item.Id))
					continue;

				GfxCell cell = _adapter.GetCellForItem(item.Id);
				
				if(cell == null || (item is ICFCElement) == false)
					continue;
				
				if (cell.Bounds.Left - nGridSize < nPos && cell.Bounds.Right + nGridSize > nPos)
				{
					if((cell is CFCCommentElementCell) && (cell.Bounds.Width > (nPos / 3)))
						continue;

					// With grid 10, nPos 1000 and a cell from 950 to 1050, the needed shift is
					// 1000-950+10 = 60 pixels and nMinLeft is 940.
					nMaxWidth = Math.Max(nMaxWidth, nPos - cell.Bounds.Left + nGridSize);
					nMinLeft = Math.Min(nMinLeft, cell.Bounds.Left - nGridSize);
					bHasMoved = true;
					alreadyMoved[item.Id] = null;
				}
			}
			
			if (bHasMoved)
			{
				// In grid units 60 becomes 6; with 2 more steps cells move 80 pixels, so the
				// example cell starts at 1030, past the boundary.
				nMaxWidth /= _adapter.GridSize;
				
				foreach (ICFCItem item in items)
				{
					GfxCell cell = _adapter.GetCellForItem(item.Id);
					
					if (cell == null || (item is ICFCElement) == false)
						continue;
					
					if(cell.Bounds.Left < nMinLeft)
						continue;
					
					// Dividing by the grid size before converting back leaves moved cells on grid
					// points.
					cell.Bounds = _adapter.GridToPixel(
						new Rectangle(cell.Bounds.Left / _adapter.GridSize + nMaxWidth + 2, 
						              cell.Bounds.Top / _adapter.GridSize,
						              cell.Bounds.Width / _adapter.GridSize, 
						              cell.Bounds.Height / _adapter.GridSize));
				}
			}

			return _nHorzAlign >= HorizontalPages && !bHasMoved;
		}
		
		/// <summary>
		/// Works like the horizontal pass for the boundary at y nPos, but with no grid margin and
		/// no comment cell exception. At grid 10, a cell from 950 to 1050 at nPos 1000 gives 50
		/// pixels, or 5 steps. All element cells with top at or below 950 then move down 7 steps.
		/// </summary>
		protected bool AdjustToPageVertically(int nPos, LDictionary<long, object> alreadyMoved)
		{
			ICFCItemList items = ((ICFCImplementationObject) _impl).Items;
			
			int nMaxHeight = 0;
			int nMinTop = int.MaxValue;
			bool bHasMoved = false;
			
			_nVertAlign++;
			
			foreach (ICFCItem item in items)
			{
				if(alreadyMoved.ContainsKey(item.Id))
					continue;
				
				GfxCell cell = _adapter.GetCellForItem(item.Id);
				
				if(cell == null || (item is ICFCElement) == false)
					continue;

				if (cell.Bounds.Top < nPos && cell.Bounds.Bottom > nPos)
				{
					nMaxHeight = Math.Max(nMaxHeight, nPos - cell.Bounds.Top);
					nMinTop = Math.Min(nMinTop, cell.Bounds.Top);
					bHasMoved = true;
					alreadyMoved[item.Id] = null;
				}
			}

			if (bHasMoved)
			{
				nMaxHeight /= _adapter.GridSize;
				
				foreach (ICFCItem item in items)
				{
					GfxCell cell = _adapter.GetCellForItem(item.Id);
					
					if(cell == null || (item is ICFCElement) == false)
						continue;
					
					if(cell.Bounds.Top < nMinTop)
						continue;
					
					cell.Bounds = _adapter.GridToPixel(
						new Rectangle(cell.Bounds.Left / _adapter.GridSize, 
						              cell.Bounds.Top / _adapter.GridSize + nMaxHeight + 2, 
						              cell.Bounds.Width / _adapter.GridSize, 
						              cell.Bounds.Height / _adapter.GridSize));
				}
			}
						
			return _nVertAlign >= VerticalPages && !bHasMoved;

		}

		public int Page
		{
			get { return _nPage; }
		}

		public float Scale
		{
			get { return _nScale; }
		}

		/// <summary>
		/// One more than the count from GetPageCount; the alignment loops and DrawConnectionMarks
		/// run up to this value.
		/// </summary>
		public int HorizontalPages
		{
			get { return _nHorzPages + 1; }
		}

		public int VerticalPages
		{
			get { return _nVertPages + 1; }
		}

		/// <summary>
		/// Does nothing until the base PrintPage has created the print helper.
		/// </summary>
		protected void RefreshPageCount(Rectangle firstPageRect, Rectangle subsequentPageRect)
		{
			if (_print != null)
			{
				_print.GetPageCount(firstPageRect, subsequentPageRect, out _nHorzPages, out _nVertPages);
			}
		}

		#region member variables
		
		private int _nPage = 0;
		private CFCGfxEdPrint _print = null;
		private int _nHorzPages = 0;
		private int _nVertPages = 0;
		private float _nScale = 1;
		
		protected GfxEdAdapter _adapter;
		protected GfxEdControl _control;
		protected ICFCRoutingImplementationObject _impl;
		
		/// <summary>
		/// Count the calls of each alignment pass, which are reset when printing ends.
		/// </summary>
		private int _nHorzAlign = 0;
		private int _nVertAlign = 0;
		
		#endregion
	}

	/// <summary>
	/// Painter that draws each page into the full page rectangle, without connection marks.
	/// </summary>
	internal class CFCPosterPrintPainter : AbstractCFCPrintPainter
	{
		public CFCPosterPrintPainter(GfxEdAdapter adapter, float scale)
			: base(adapter, scale)
		{
		}

		protected override bool PrintPage(IPrintContext ctx, CFCGfxEdPrint print, out int nConsumedHeight)
		{
			// A page shorter than a full page is passed over: its height is reported as consumed
			// and nothing is drawn.
			if(ctx.ThisPageRect.Height < ctx.FullPageRect.Height)
			{
				nConsumedHeight = ctx.ThisPageRect.Height;
				return true;
			}
			
			if (Page == 1)
			{
				//resize graphic surface and update _nPageCount for further page processing. 
				//The Page-Count has to be set right now
				
				Rectangle fullPageRect = ApplyScaling(ctx.FullPageRect, Scale);
				Rectangle displayRect = ApplyScaling(ctx.ThisPageRect, Scale);
				
				//first pages doesn't have the page header -> refresh page count in painter for all further _pages
				RefreshPageCount(displayRect, fullPageRect);
				
				//calculate values only once (avoid endless loop)
				LDictionary<long, object> alreadyMovedVertically = new LDictionary<long, object>();
				LDictionary<long, object> alreadyMovedHorintally = new LDictionary<long, object>();
				
				// Horizontal boundaries lie at every multiple of the scaled page width.
				int nWalkRight = fullPageRect.Width;
				
				while (AdjustToPageHorizontally(nWalkRight, alreadyMovedVertically) == false)
					nWalkRight += fullPageRect.Width;
				
				// Vertical boundaries start after the shorter first page and then follow every
				// full page height, matching GetPageCount.
				int nWalkBottom = displayRect.Height;
				
				while (AdjustToPageVertically(nWalkBottom, alreadyMovedHorintally) == false)
					nWalkBottom += fullPageRect.Height;
				
				// Runs only after both passes, once all cells are in their final places.
				_impl.RoutingPaths.ClearControlpoints();
				_impl.RoutingPaths.Clear();
				_adapter.Validate();
				
				if(Scale != 1f)
					_control.ZoomFactor = Scale;
			}
			
			// Uses the full page rectangle, whereas CFCPrintPainter uses this page's rectangle.
			return print.PrintPage(ctx.Graphics, ctx.FullPageRect, Scale, out nConsumedHeight);
		}		
	}

	/// <summary>
	/// Painter that also labels each connection where it crosses a page edge, with the same number
	/// placed on both sides of the edge.
	/// </summary>
	internal class CFCPrintPainter : AbstractCFCPrintPainter
	{
		/// <summary>
		/// One crossing of a page edge: pixel point, shared mark number, connection key, page
		/// column and row, and whether a right edge (Horizontal) or a top edge (Vertical) is
		/// crossed.
		/// </summary>
		private class ConnectionLineMark
		{
			private Point _pt;
			private int _mark;
			private long _connectionId;
			private int _nHorizontalPage;
			private int _nVerticalPage;
			private Orientation _orientation;

			public ConnectionLineMark(Point point, int mark, long id, int nHorizontalPage, int nVerticalPage, Orientation orientation)
			{
				_pt = point;
				_mark = mark;
				_connectionId = id;
				_nHorizontalPage = nHorizontalPage;
				_nVerticalPage = nVerticalPage;
				_orientation = orientation;
			}

			public Point Point
			{
				get { return _pt; }
			}

			public int Mark
			{
				get { return _mark; }
				set { _mark = value; }
			}

			public int HorizontalPage
			{
				get { return _nHorizontalPage; }
				set { _nHorizontalPage = value; }
			}

			public int VerticalPage
			{
				get { return _nVerticalPage; }
				set { _nVerticalPage = value; }
			}

			public long ConnectionId
			{
				get { return _connectionId; }
			}

			public Orientation Orientation
			{
				get { return _orientation; }
			}
		}

		public CFCPrintPainter(GfxEdAdapter adapter, float scale)
			: base(adapter, scale)
		{
		}

		protected override bool PrintPage(IPrintContext ctx, CFCGfxEdPrint print, out int nConsumedHeight)
		{
			
			if(ctx.ThisPageRect.Height < ctx.FullPageRect.Height)
			{
				nConsumedHeight = ctx.ThisPageRect.Height;
				return true;
			}
			
			if (Page == 1)
			{
				//resize graphic surface and update _nPageCount for further page processing. 
				//The Page-Count has to be set right now
				
				Rectangle fullPageRect = ApplyScaling(ctx.FullPageRect, Scale);
				Rectangle displayRect = ApplyScaling(ctx.ThisPageRect, Scale);
				
				//first pages doesn't have the page header -> refresh page count in painter for all further _pages
				RefreshPageCount(displayRect, fullPageRect);
				
				//calculate values only once (avoid endless loop)
				LDictionary<long, object> alreadyMovedVertically = new LDictionary<long, object>();
				LDictionary<long, object> alreadyMovedHorintally = new LDictionary<long, object>();
				
				int nWalkRight = fullPageRect.Width;
				
				while (AdjustToPageHorizontally(nWalkRight, alreadyMovedVertically) == false)
					nWalkRight += fullPageRect.Width;
				
				int nWalkBottom = displayRect.Height;
				
				while (AdjustToPageVertically(nWalkBottom, alreadyMovedHorintally) == false)
					nWalkBottom += fullPageRect.Height;
				
				_impl.RoutingPaths.ClearControlpoints();
				_impl.RoutingPaths.Clear();
				_adapter.Validate();
				
				if(Scale != 1f)
					_control.ZoomFactor = Scale;
				
				// Marks are built on page 1 only, after validation, so they come from the routing
				// table of the moved layout.
				DrawConnectionMarks(ctx);
			}

			bool bResult = print.PrintPage(ctx.Graphics, ctx.ThisPageRect, Scale, out nConsumedHeight);	

			return bResult;
		}

		/// <summary>
		/// Scans the routing table along each page's right edge and, below the first row, along its
		/// top edge. A connection keeps one number on every page. Each crossing gets two label
		/// cells, one on each side of the edge, and the control is refreshed.
		/// </summary>
		private void DrawConnectionMarks(IPrintContext ctx)
		{
			int nGridSize = _adapter.GridSize;
			Rectangle fullPageRect = ApplyScaling(ctx.FullPageRect, Scale);
			Rectangle displayRect = ApplyScaling(ctx.ThisPageRect, Scale);
			
			// h walks page rows and v page columns.
			for (int h = 0; h < VerticalPages; ++h)
			{
				int nPixelTop;
				
				// With a scaled first page 900 high and full pages 1000 high, rows start at 0, 900
				// and 1900.
				if (h == 0)
					nPixelTop = 0;
				else if (h == 1)
					nPixelTop = displayRect.Height;
				else
					nPixelTop = displayRect.Height + (h - 1) * fullPageRect.Height;
				
				Rectangle gridBounds = _adapter.PixelToGrid(new Rectangle(0, nPixelTop, displayRect.Width, displayRect.Height));
				
				for (int v = 0; v < HorizontalPages; ++v)
				{
					int nTop = h > 0 ? h * gridBounds.Height : 0;
					int nLeft = v > 0 ? v * gridBounds.Width: 0;

					for (int t = nTop; t < gridBounds.Height + h * gridBounds.Height; ++t)
					{
						Point pt = new Point(gridBounds.Right, t);
						Point ptPixel = _adapter.GridToPixel(pt);
						
						IEnumerable<long> ids = _adapter.RoutingTable.GetConnectionIds(pt.X, pt.Y);
						
						// If nothing lies on the edge column, the column just left of it is tried.
						if (ids.Count() == 0)
							ids = _adapter.RoutingTable.GetConnectionIds(pt.X - 1, pt.Y);
						
						if (ids.Count() > 0)
						{
							// The sum of all ids at the point is the connection key, so ids 3 and
							// 5 give key 8; the page column stored is v + 1.
							ConnectionLineMark clm = new ConnectionLineMark(ptPixel, _nReference, ids.Sum(p => p), v + 1, h, Orientation.Horizontal);
							
							ConnectionLineMark existingMark = _referencePoints.FirstOrDefault(p => p.ConnectionId == clm.ConnectionId);
							// A known connection keeps its number; a new one takes the counter,
							// which then rises, so numbers start at 1.
							if (existingMark != null)
								clm.Mark = existingMark.Mark;
							else
								++_nReference;
							
							// A crossing is stored once per x position, connection and page.
							if (_referencePoints.Any(p => p.Point.X == clm.Point.X && p.ConnectionId == clm.ConnectionId
							                        && p.HorizontalPage == clm.HorizontalPage && p.VerticalPage == clm.VerticalPage) == false)
								
								_referencePoints.Add(clm);
						}
					}
					
					// Top edges are scanned only for rows below the first.
					if (h > 0)
					{
						for (int t = nLeft; t < gridBounds.Width + v * gridBounds.Width; ++t)
						{
							Point pt = new Point(t, gridBounds.Top);
							Point ptPixel = _adapter.GridToPixel(pt);
							
							IEnumerable<long> ids = _adapter.RoutingTable.GetConnectionIds(pt.X, pt.Y);
							
							if (ids.Count() > 0)
							{
								ConnectionLineMark clm = new ConnectionLineMark(ptPixel, _nReference, ids.Sum(p => p), v + 1, h, Orientation.Vertical);
								
								ConnectionLineMark existingMark = _referencePoints.FirstOrDefault(p => p.ConnectionId == clm.ConnectionId);
								if (existingMark != null)
									clm.Mark = existingMark.Mark;
								else
									++_nReference;
								
								if (_referencePoints.Any(p => p.Point.Y == clm.Point.Y && p.ConnectionId == clm.ConnectionId
								                        && p.HorizontalPage == clm.HorizontalPage && p.VerticalPage == clm.VerticalPage) == false)
									
									_referencePoints.Add(clm);
							}
						}
					}
					
					// The next column's rectangle starts at the old right edge and is one grid
					// step wider than a page.
					gridBounds = new Rectangle(gridBounds.Right, gridBounds.Top, displayRect.Width / nGridSize + 1, displayRect.Height / nGridSize);
				}
			}
			
			foreach (ConnectionLineMark clm in _referencePoints)
			{
				if (clm.Orientation == Orientation.Horizontal)
				{
					Point pt = clm.Point;
					pt.Offset(new Point(0, -nGridSize / 2));
					CFCPrintConnectionMarkCell cell = new CFCPrintConnectionMarkCell();
					cell.Text = clm.Mark.ToString();
					cell.Size = cell.GetPreferredSize(ctx.Graphics);
					// One label ends 8 pixels left of the page's right edge (HorizontalPage times
					// the scaled page width) and the other starts 8 pixels right of it, both half
					// a grid step above the crossing.
					cell.Location = new Point(clm.HorizontalPage * displayRect.Width - cell.Size.Width - 8, pt.Y);
					_control.Cells.Add(cell);
					
					pt = clm.Point;
					pt.Offset(new Point(0, -nGridSize / 2));
					CFCPrintConnectionMarkCell cell2 = new CFCPrintConnectionMarkCell();
					cell2.Text = clm.Mark.ToString();
					cell2.Size = cell2.GetPreferredSize(ctx.Graphics);
					cell2.Location = new Point(clm.HorizontalPage * displayRect.Width + 8, pt.Y);
					_control.Cells.Add(cell2);
				}
				else
				{
					Point pt = clm.Point;
					
					int nTop;
					
					// The pair sits on the top edge of the mark's row, one label above and one
					// below; for row 2 with heights 900 and 1000 that edge is at 1900.
					if (clm.VerticalPage == 1)
						nTop = displayRect.Height;
					else
						nTop = displayRect.Height + (clm.VerticalPage - 1) * fullPageRect.Height;
					
					pt.Y = nTop;
								
					pt.Offset(new Point(-nGridSize / 2, -nGridSize / 3));
					CFCPrintConnectionMarkCell cell = new CFCPrintConnectionMarkCell();
					cell.Text = clm.Mark.ToString();
					cell.Size = cell.GetPreferredSize(ctx.Graphics);
					cell.Location = new Point(pt.X, pt.Y - cell.Size.Height);
					_control.Cells.Add(cell);

					CFCPrintConnectionMarkCell cell2 = new CFCPrintConnectionMarkCell();
					cell2.Text = clm.Mark.ToString();
					cell2.Size = cell2.GetPreferredSize(ctx.Graphics);
					cell2.Location = new Point(pt.X, pt.Y + cell2.Bounds.Height / 2);
					_control.Cells.Add(cell2);
				}
			}
			
			_control.Refresh();
		}

		/// <summary>
		/// Next free mark number; numbers and marks live as long as the painter.
		/// </summary>
		private int _nReference = 1;
		private LList<ConnectionLineMark> _referencePoints = new LList<ConnectionLineMark>();
	}

}
