/*
 * Prints a CFC implementation object one page per call. Each PrintPage call selects the next page
 * on a wrapping host, builds a new graphics editor control and adapter loaded with the routing
 * object, and recolours the connections within the page area. It then scales the canvas to fit the
 * printable rectangle and draws it. The _page counter carries state across calls, so pages print
 * in order on one instance. LocalHost forwards object and clipboard queries to the caller's host,
 * refuses modification and keeps one selected page id.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

using PELTELOR.ElreVia.Controls.Controls;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.Core.Printing;
using PELTELOR.ElreVia.CFCObject;
using PELTELOR.ElreVia.Utilities;

namespace PELTELOR.ElreVia.CFCEditor
{

	internal class PageOrientedCFCPrintPainter : IPrintPainterEx
	{
		/// <summary>
		/// Index into the page list of the next page to print; it only advances after a page has
		/// actually been drawn.
		/// </summary>
		int _page;
		IHost _host;

		public PageOrientedCFCPrintPainter(IHost host)
		{
			if (host == null)
				throw new ArgumentNullException("host");
			this._host = new LocalHost(host);
		}

		public bool PrintPage(IPrintContext ctx, out int nConsumedHeight)
		{
			// A partly used sheet reports its whole remaining height as consumed and returns true
			// without advancing _page, so the same CFC page is retried on a full sheet.
			if (ctx.ThisPageRect.Height < ctx.FullPageRect.Height)
				{
					nConsumedHeight = ctx.ThisPageRect.Height;
					return true;
				}

			// create page list
			LList<ICFCPage> pagelist = new LList<ICFCPage>(Common.GetPages(this._host.ImplementationObject));

			// create complete CFC object with just that page selected
			this._host.SelectedPageIds = new long[] { pagelist[this._page].Id };

			// A new control and adapter are built per call, so zoom and loaded content from the
			// previous page do not carry over.
			CFCGfxEdControl tempGfxEdControl = new CFCGfxEdControl();
			GfxEdAdapter adapter = new GfxEdAdapter(this._host, tempGfxEdControl, true, false, false);
			// get temp adapter for complete object and set it up
			adapter.PrintImplementationObject = this._host.RoutingImplementationObject;
			// Reload runs after PrintImplementationObject is assigned, so the control is filled
			// from the wrapped host's routing object, which reflects the single page just
			// selected.
			adapter.Reload();
			// Connection colours are refilled using only the connections found for this page's
			// rectangle.
			adapter.RefillConnectionColorTable(Common.GetPageConnections(adapter, ctx.ThisPageRect), true);
			GfxEdPrint print = new GfxEdPrint((GfxEdControl)adapter.Control);

			// calculate maximum scale factor (while preserving aspect ratio)
			float xScale = (float)ctx.ThisPageRect.Width/(float)tempGfxEdControl.CanvasSize.Width;
			// Example: a 800x1000 print area and a 1600x1000 canvas give xScale 0.5 and yScale
			// 1.0. The minimum, 0.5, makes the width fit and leaves the height at 500, keeping the
			// aspect ratio.
			float yScale = (float)ctx.ThisPageRect.Height/(float)tempGfxEdControl.CanvasSize.Height;
			float zoomFactor = Math.Min(xScale, yScale);
			// The same factor is set on the control and passed to PrintPage, so the drawn canvas
			// and the print scaling agree.
			tempGfxEdControl.ZoomFactor = zoomFactor;

			// finally do printing...
			print.PrintPage(ctx.Graphics, ctx.ThisPageRect, zoomFactor, out nConsumedHeight);

			
			// return whether to call again for printing next page...
			return (++this._page < pagelist.Count);
		}

		/// <summary>
		/// Visits the host's whole implementation object with a routing visitor restricted to
		/// filterRect. It returns an empty array rather than null when the visitor collected
		/// nothing.
		/// </summary>
		ICFCConnection[] GetPageConnections(GfxEdAdapter adapter, Rectangle filterRect)
		{
			ConnectionRoutingVisitor visitor = new ConnectionRoutingVisitor(adapter, filterRect);
			this._host.ImplementationObject.Accept(visitor);
			return visitor.Connections == null ? new LList<ICFCConnection>().ToArray() : visitor.Connections;
		}

		// local host to provide the actual host's implementation object when asked for "complete object". but with the page selection the user selected.
		class LocalHost : IHost
		{
			IHost _underlying;
			/// <summary>
			/// Null until SelectedPageIds is assigned; only a single page id is ever held.
			/// </summary>
			long? _pageId = null;

			internal LocalHost(IHost underlying)
			{
				if (underlying == null)
					throw new ArgumentNullException("underlying");
				this._underlying = underlying;
			}

			#region IHost Members

			public int ProjectHandle { get { return this._underlying.ProjectHandle; } }

			// we do not undo or do any action at all
			public Guid ObjectGuid { get { return this._underlying.ObjectGuid; } }
			/// <summary>
			/// Always returns false, so any edit attempted through this host is refused.
			/// </summary>
			public bool AttemptToModify()
			{
				return false;
			}


			// the print relevant CFC object
			public ICFCImplementationObject ImplementationObject
			{
				get { return this._underlying.ImplementationObject; }
			}

			// the complete object, but regarding page selection
			public ICFCImplementationObject GetReducedImplementationObject(bool includePage)
			{
				// With no selection the full object is returned. With one page, a builder visits
				// the object to collect that page's items and wraps them in a reduced object for
				// that page id.
				if (this.SelectedPageIds == null)
					return this.ImplementationObject;

				if (this.SelectedPageIds.Length == 1)
				{
					ReducedCFCImplementationObjectBuilder builder = new ReducedCFCImplementationObjectBuilder(this.SelectedPageIds[0], includePage);
					this.ImplementationObject.Accept(builder);
					return new ReducedCFCImplementationObject(this.ImplementationObject, builder.Items, this.SelectedPageIds[0], includePage);
				}
				return new ReducedCFCImplementationObject(this.ImplementationObject, new LList<ICFCItem>(), -1, includePage);
			}

			public ICFCImplementationObject GetImplementationObjectFromEditor(IEditor editor)
			{
				return this._underlying.GetImplementationObjectFromEditor(editor);
			}

			public long[] SelectedPageIds
			{
				get
				{
					if (this._pageId.HasValue)
						return new long[] { this._pageId.Value };
					else return null;
				}
				set
				{
					// The value must hold at least one element; only the first id is kept and any
					// others are dropped.
					this._pageId = value[0];
				}
			}

			public OnlineUI.OnlineState OnlineState
			{
				get { return this._underlying.OnlineState; }
			}

			#region Toolbox thingies

			/// <summary>
			/// Compound actions and PerformAction do nothing here, so nothing is recorded for undo
			/// while printing.
			/// </summary>
			public void BeginCompoundAction()
			{
			}


			public void EndCompoundAction()
			{
			}

			public void PerformAction(IUndoableAction action, bool recordForUndo, bool restoreOldSelection)
			{
			}

			public System.Windows.Forms.IDataObject CreateDataObject(ICFCItem[] items, string format)
			{
				return this._underlying.CreateDataObject(items, format);
			}

			public ICFCItem[] ExtractFromDataObject(System.Windows.Forms.IDataObject dataObject, string format)
			{
				return this._underlying.ExtractFromDataObject(dataObject, format);
			}

			public ItemType ToolBoxItemFromDataObject(System.Windows.Forms.IDataObject dataObject)
			{
				return this._underlying.ToolBoxItemFromDataObject(dataObject);
			}

			public ItemType SelectedToolBoxItem
			{
				// Always reports the pointer tool, since no toolbox interaction happens during
				// printing.
				get { return ItemType.Pointer; }
			}

			public void SelectPointerTool()
			{
			}

			
			#endregion

			#region Routing stuff

			public ICFCRoutingImplementationObject RoutingImplementationObject
			{
				// Null when the implementation object does not support routing.
				get { return this.ImplementationObject as ICFCRoutingImplementationObject; }
			}

			public AdviseToRoutingMode AdviseRoutingMode
			{
				get { return AdviseToRoutingMode.None; }
			}

			#endregion

			#region Toolbox group item related

			public Guid? SelectedGroup
			{
				get { return null; }
				set { }
			}

			public ICFCCustomToolBoxItem SelectedCustomToolBoxItem
			{
				get { return null; }
			}

			#endregion

			#endregion

			public void PerformActions(ICommandExecutor executor, bool bRecordForUndo, bool restoreOldSelection)
			{
				
			}


			public void RaiseSelectionChanged(CFCSelectionChangedEventArgs e)
			{
			}
		}
	}





	/// <summary>
	/// Simple struct for holding a start and end point for a connection that cannot be routed (for error display and tooltip only).
	/// </summary>
	class UnroutableConnection : IUnroutableConnection
	{
		#region IUnroutableConnection Members
		
		public Point StartPoint
		{
			get;
			private set;
		}
		public Point EndPoint
		{
			get;
			private set;
		}
		public long ConnectionId
		{
			get;
			private set;
		}
#endregion
		/// <summary>
		/// Values are fixed at construction; the private setters keep them read-only to other code.
		/// </summary>
		public UnroutableConnection(Point startPoint, Point endPoint, long connectionId)
		{
			this.StartPoint = startPoint;
			this.EndPoint = endPoint;
			this.ConnectionId = connectionId;
		}
	}
}
