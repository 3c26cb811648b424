/*
 * Keeps a WinForms ListView in step with the pages of the host's implementation object and turns
 * list actions into page edits on that object. The host's item added, changed and removed
 * notifications insert, update or remove rows, and each row's Tag holds its page id. Selection
 * goes both ways: OnItemSelectionChanged pushes SelectedPageIds to the host, and the Select
 * overloads map item ids to page rows. Drag and drop and the clipboard executors share one private
 * data format: a drag or copy packs content gathered by PagesClipboardContentCollector, and a drop
 * or paste adds pages, then the elements that follow each page, then connections rewired through a
 * map of changed pin ids. OnDragOver only records a scroll direction, which HandleTimer sends as
 * one scroll message each time it is called.
 */
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Views;
using PELTELOR.ElreVia.CFCObject;
using PELTELOR.ElreVia.Controls;
using PELTELOR.ElreVia.InputAssistant;
using PELTELOR.ElreVia.OnlineUI;
using PELTELOR.ElreVia.ProjectCompare;
using PELTELOR.ElreVia.Utilities;
using PELTELOR.ElreVia.Core.Messages;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using System.Runtime.InteropServices;



namespace PELTELOR.ElreVia.CFCEditor
{
	internal class PageSelectionAdapter
	{
		/// <summary>
		/// Win32 vertical-scroll message and its one-line up and down codes; _scrollDirection holds
		/// one of the two codes, or -1 for none, and HandleTimer passes it as wParam.
		/// </summary>
		private const Int32 WM_VSCROLL = 0x115, SB_LINEUP = 0, SB_LINEDOWN = 1;

		/// <summary>
		/// Name under which dragged and copied page content is packed and extracted; the drag
		/// source, drop target, copy and paste all use this name, so they can read each other's
		/// data.
		/// </summary>
		private const string CLIPBOARD_FORMAT = "CFC_PageSelectionAdapter";

		/// <summary>
		/// Lazily built copy of the selected page ids read by SelectedPageIds;
		/// OnItemSelectionChanged and SelectPages reset it to null, so the next read rebuilds it
		/// from the selected rows.
		/// </summary>
		private long[] _cachedSelection;
		/// <summary>
		/// Set while OnItemSelectionChanged hands the selection to the host, so a write to the
		/// SelectedPageIds setter during that call does not run Select again.
		/// </summary>
		private bool _inSelectionChanged;
		private ListViewInsertionMark _listViewInsertionMark;
		/// <summary>
		/// -1 means no scroll is pending; OnDragOver sets SB_LINEUP or SB_LINEDOWN near an edge,
		/// and HandleTimer and the drag-end handlers reset it.
		/// </summary>
		private int _scrollDirection = -1;

		/// <summary>
		/// Sends the queued scroll message straight to the list's window handle.
		/// </summary>
		[DllImport("user32.dll", CharSet = CharSet.Auto)]
		private static extern int SendMessage(IntPtr hWnd, int wMsg, IntPtr wParam, IntPtr lParam);

		/// <summary>
		/// Throws ArgumentNullException for either null argument. The messages-modified
		/// subscription is made only when the host is a CFCEditor, which is also the only case in
		/// which OnDrawItem draws message underlines.
		/// </summary>
		internal PageSelectionAdapter(IHost host, ListView pageSelectionListView)
		{
			if (host == null) throw new ArgumentNullException("host");
			if (pageSelectionListView == null) throw new ArgumentNullException("pageSelectionListView");

			Host = host;
			if (Host is CFCEditor)
				((CFCEditor)Host).MessageIndicationController.MessagesModified += new MessagesModifiedEventHandler(OnMessageIndicationControllerMessagesModified);

			ListView = pageSelectionListView;
			ListView.DrawItem += new DrawListViewItemEventHandler(OnDrawItem);
			ListView.DragDrop += new DragEventHandler(OnDragDrop);
			ListView.DragOver += new DragEventHandler(OnDragOver);
			ListView.DragLeave += new EventHandler(OnDragLeave);
			ListView.ItemDrag += new ItemDragEventHandler(OnItemDrag);
			ListView.ItemSelectionChanged += new ListViewItemSelectionChangedEventHandler(OnItemSelectionChanged);
			ListView.MouseUp += new MouseEventHandler(OnMouseUp);
			ListView.SizeChanged += new EventHandler(OnSizeChanged);

			// Each executor keeps only a back reference to this adapter and reads its selection
			// and ListView when queried, so none of them holds selection state of its own.
			CutExecutor = new CutExecutorImpl(this);
			CopyExecutor = new CopyExecutorImpl(this);
			PasteExecutor = new PasteExecutorImpl(this);
			DeleteExecutor = new DeleteExecutorImpl(this);
			MoveUpExecutor = new MoveUpExecutorImpl(this);
			MoveDownExecutor = new MoveDownExecutorImpl(this);
			SendToFrontExecutor = new SendToFrontExecutorImpl(this);
			SendToBackExecutor = new SendToBackExecutorImpl(this);
		}

		/// <summary>
		/// Any change to the messages repaints the whole list, because OnDrawItem works out each
		/// row's underline from the current message.
		/// </summary>
		void OnMessageIndicationControllerMessagesModified(object sender, EventArgs e)
		{
			ListView.Invalidate();
		}

		internal IHost Host { get; private set; }

		internal ListView ListView { get; private set; }

		/// <summary>
		/// Created on first use, after the constructor has assigned ListView; an Index of -1 is
		/// used throughout as "no insertion position".
		/// </summary>
		internal ListViewInsertionMark ListViewInsertionMark
		{
			get
			{
				if ( _listViewInsertionMark == null )
					_listViewInsertionMark = new ListViewInsertionMark(ListView);

				return _listViewInsertionMark;
			}
		}

		internal ICommandExecutor CutExecutor { get; private set; }

		internal ICommandExecutor CopyExecutor{ get; private set; }

		internal ICommandExecutor PasteExecutor { get; private set; }

		internal ICommandExecutor DeleteExecutor { get; private set; }

		internal ICommandExecutor MoveUpExecutor { get; private set; }

		internal ICommandExecutor MoveDownExecutor { get; private set; }

		internal ICommandExecutor SendToFrontExecutor { get; private set; }

		internal ICommandExecutor SendToBackExecutor { get; private set; }

		internal bool IsFocused { get { return ListView.ContainsFocus; } }

		/// <summary>
		/// Rebuilds every row from the host's pages in order and restores the selection by row
		/// position, not by page id: if exactly one row was selected and that index still exists,
		/// it is selected again, and otherwise row 0 is. Example: row 3 of 5 selected and a reload
		/// giving 2 pages selects row 0; several selected rows also fall back to row 0, because
		/// SingleSelectedPageIndex is then -1.
		/// </summary>
		internal void Reload()
		{
			int oldSelectedPageIndex = SingleSelectedPageIndex;
			ListView.Items.Clear();
			try
			{
				ListView.BeginUpdate();
				int index = 0;
				foreach (ICFCPage page in Common.GetPages(Host.ImplementationObject))
					InsertItem(index++, page);
			}
			finally
			{
				ListView.EndUpdate();
			}
			if (ListView.Items.Count > 0)
			{
				if (oldSelectedPageIndex >= 0 && oldSelectedPageIndex < ListView.Items.Count)
				{
					ListView.Items[oldSelectedPageIndex].Selected = true;
					ListView.Items[oldSelectedPageIndex].Focused = true;
				}
				else
				{
					ListView.Items[0].Selected = true;
					ListView.Items[0].Focused = true;
				}
			}
		}

		/// <summary>
		/// Sends at most one line scroll per call, in the direction OnDragOver recorded, then
		/// clears it. Scrolling therefore continues only while DragOver keeps renewing the
		/// direction between calls.
		/// </summary>
		internal void HandleTimer()
		{
			if ( _scrollDirection != -1 )
			{
				SendMessage(ListView.Handle, WM_VSCROLL, (IntPtr)_scrollDirection, IntPtr.Zero);
				_scrollDirection = -1;
			}
		}

		#region private drag/drop methods
		/// <summary>
		/// Accepts two payloads. A toolbox page item is always a copy. Page content in
		/// CLIPBOARD_FORMAT is a move, or a copy when bit 8 of the key state is set. Anything else
		/// gets no effect and hides the insertion mark.
		/// </summary>
		private void OnDragOver(object sender, DragEventArgs e)
		{
			ItemType itemType = Host.ToolBoxItemFromDataObject(e.Data);
			ICFCItem[] items = Host.ExtractFromDataObject(e.Data, CLIPBOARD_FORMAT);
			if (itemType != ItemType.CFC_PAGE && (items == null || items.Length == 0))
			{
				e.Effect = DragDropEffects.None;
				ListViewInsertionMark.Index = -1;
				return;
			}
			else if (itemType == ItemType.CFC_PAGE)
				e.Effect = DragDropEffects.Copy;
			else if ((e.KeyState & 8) != 0)
				e.Effect = DragDropEffects.Copy;
			else
				e.Effect = DragDropEffects.Move;

			// Event coordinates are screen-based and must be converted to list coordinates before
			// looking for the nearest row.
			Point localPoint = ListView.PointToClient(new Point(e.X, e.Y));
			int index = ListViewInsertionMark.NearestIndex(localPoint);
			if (index >= 0)
			{
				Rectangle rectangle = ListView.GetItemRect(index);
				// The mark goes after a row when the pointer is in its lower half; for a row with
				// Top 40 and Height 20, Y 51 puts it after and Y 50 before.
				if (localPoint.Y > rectangle.Top + rectangle.Height / 2)
					ListViewInsertionMark.AppearsAfterItem = true;
				else
					ListViewInsertionMark.AppearsAfterItem = false;
			}
			ListViewInsertionMark.Index = index;

			// Within one font height of the top or bottom edge, a line scroll is queued for
			// HandleTimer; with a 13-pixel font and a 200-pixel client height, Y up to 13 scrolls
			// up and Y from 187 scrolls down.
			if (localPoint.Y <= ListView.Font.Height)
				_scrollDirection = SB_LINEUP;
			else if (localPoint.Y >= (ListView.ClientSize.Height - ListView.Font.Height))
				_scrollDirection = SB_LINEDOWN;
			else
				_scrollDirection = -1;
		}

		/// <summary>
		/// Leaving the list hides the mark and cancels any queued scroll.
		/// </summary>
		private void OnDragLeave(object sender, EventArgs e)
		{
			ListViewInsertionMark.Index = -1;
			_scrollDirection = -1;
		}

		/// <summary>
		/// A drag starts only if AttemptToModify succeeds. The selected ids are taken before
		/// DoDragDrop because a drop on this same list replaces the selection. The drag runs inside
		/// one compound action, so a drop here and the removal of the originals after a move fall
		/// into the same action.
		/// </summary>
		private void OnItemDrag(object sender, ItemDragEventArgs e)
		{
			if (!Host.AttemptToModify())
				return;

			long[] ids = this.SelectedPageIds;

			PagesClipboardContentCollector pagesClipboardContentCollector = new PagesClipboardContentCollector(this);
			Host.ImplementationObject.Accept(pagesClipboardContentCollector);
			IDataObject dataObject = Host.CreateDataObject(pagesClipboardContentCollector.ItemsToCopy, CLIPBOARD_FORMAT);

			try
			{
				Host.BeginCompoundAction();
				ListView.Cursor = Cursors.WaitCursor;
				DragDropEffects effects = ListView.DoDragDrop(dataObject, DragDropEffects.Copy | DragDropEffects.Move);
				if (effects == DragDropEffects.Move)
				{
					Host.PerformAction(new RemoveAction(Host, ids, true, Host.RoutingImplementationObject != null ? Host.RoutingImplementationObject.RoutingPaths : null), true, false);
				}
			}
			finally
			{
				// The finally block restores the cursor and closes the compound action even if the
				// drop or the removal throws.
				ListView.Cursor = Cursors.Default;
				Host.EndCompoundAction();
			}
		}

		/// <summary>
		/// Turns the insertion mark into a target row. A hidden mark on a non-empty list rejects
		/// the drop. When the mark is after its row, or the list is empty, the row moves one down.
		/// Examples: mark at row 2, after the row, gives 3; an empty list with mark -1 gives 0.
		/// </summary>
		private void OnDragDrop(object sender, DragEventArgs e)
		{
			ItemType itemType = Host.ToolBoxItemFromDataObject(e.Data);
			ICFCItem[] items = Host.ExtractFromDataObject(e.Data, CLIPBOARD_FORMAT);

			int index = ListViewInsertionMark.Index;
			if (index < 0 && ListView.Items.Count > 0)
			{
				e.Effect = DragDropEffects.None;
				return;
			}
			if (ListViewInsertionMark.AppearsAfterItem || (ListView.Items.Count == 0))
				index++;

			if (itemType == ItemType.CFC_PAGE && Host.AttemptToModify())
			{
				// inserting new page
				ICFCPage insertedPage = InsertPage(index);
				Select(new long[] {insertedPage.Id}, true);
			}
			else if (items != null && Host.AttemptToModify())
			{
				// inserting copied items
				LQueue<ICFCItem> itemQueue = new LQueue<ICFCItem>();
				// Connections are held back until all pages and elements exist, because their pins
				// are looked up by ids that may change when elements are added.
				LList<ICFCConnection> connectionList = new LList<ICFCConnection>();
				foreach (ICFCItem item in items)
				{
					if (item is ICFCConnection)
						connectionList.Add((ICFCConnection)item);
					else
						itemQueue.Enqueue(item);
				}

				// The position in the host's item list defaults to the end; when the target row
				// exists, it becomes the index of the item whose id is that row's Tag, so the
				// dropped pages land before it.
				int itemIndex = Host.ImplementationObject.Items.Count;
				if (index < ListView.Items.Count)
				{
					ListViewItem lvi = ListView.Items[index];
					int idxItem = Host.ImplementationObject.Items.IndexOf((long)lvi.Tag);
					if (idxItem >= 0)
						itemIndex = idxItem;
				}

				// Maps a pin id from the packed data to the id the pin has after its element is
				// added; only pins whose id changed are entered.
				LDictionary<long, long> changedPins = new LDictionary<long, long>();
				LList<long> selection = new LList<long>();
				// The queue is read as a page followed by its elements: the inner loop takes
				// elements until the next non-element, and a dequeued item that is not a page is
				// not added.
				while (itemQueue.Count > 0)
				{
					ICFCPage page = itemQueue.Dequeue() as ICFCPage;
					if (page != null)
					{
						Host.PerformAction(new AddAction(Host, page, itemIndex++, true, false, Host.RoutingImplementationObject != null ? Host.RoutingImplementationObject.RoutingPaths : null), true, false);
						selection.Add(page.Id);

						// The page is looked up again by id after the add, and each following
						// element is assigned to that page's id.
						ICFCPage owningPage = Host.ImplementationObject.Find(page.Id) as ICFCPage;
						Debug.Assert(owningPage != null);

						// add elements of that page
						while (itemQueue.Count > 0)
						{
							if ((itemQueue.Peek() as ICFCElement2) == null)
								break;

							ICFCElement2 element = (ICFCElement2)itemQueue.Dequeue();

							// Input pin ids fill the first slots and output ids follow at offset
							// Inputs.Count; 2 inputs and 1 output use slots 0 and 1 for the inputs
							// and 2 for the output.
							long[] oldPinIds = new long[element.Inputs.Count + element.Outputs.Count];
							for (int i = 0; i < element.Inputs.Count; ++i)
								oldPinIds[i] = element.Inputs[i].Id;
							for (int i = 0; i < element.Outputs.Count; ++i)
								oldPinIds[i + element.Inputs.Count] = element.Outputs[i].Id;

							Host.PerformAction(new AddAction(Host, element, itemIndex++, true, false, Host.RoutingImplementationObject != null ? Host.RoutingImplementationObject.RoutingPaths : null), true, false);

							// After the add, each pin whose id differs from its saved slot is
							// recorded as old id to new id for the connection pass.
							for (int i = 0; i < element.Inputs.Count; ++i)
							{
								if (element.Inputs[i].Id != oldPinIds[i])
									changedPins[oldPinIds[i]] = element.Inputs[i].Id;
							}
							for (int i = 0; i < element.Outputs.Count; ++i)
							{
								if (element.Outputs[i].Id != oldPinIds[i + element.Inputs.Count])
									changedPins[oldPinIds[i + element.Inputs.Count]] = element.Outputs[i].Id;
							}

							Host.PerformAction(new SetOwningPageAction(Host, element.Id, owningPage.Id), true, false);
						}
					}
				}

				// Requires the implementation object to be an ICFCRoutingImplementationObject,
				// because the cast throws otherwise. The connection's routing entry is removed
				// first. Then each end is resolved through changedPins, falling back to the stored
				// id when the pin kept its id.
				foreach (ICFCConnection connection in connectionList)
				{
					((ICFCRoutingImplementationObject)Host.ImplementationObject).RoutingPaths.RemoveConnection(Common.CreateCFCRoutingConnection(connection.Id, Host));

					long oldSourcePinId = connection.SourcePinId;
					long oldDestinationPinId = connection.DestinationPinId;

					long newSourcePinId = changedPins.ContainsKey(oldSourcePinId) ? changedPins[oldSourcePinId] : oldSourcePinId;
					long newDestinationPinId = changedPins.ContainsKey(oldDestinationPinId) ? changedPins[oldDestinationPinId] : oldDestinationPinId;

					ICFCPin sourcePin = Host.ImplementationObject.Find(newSourcePinId) as ICFCPin;
					ICFCPin destinationPin = Host.ImplementationObject.Find(newDestinationPinId) as ICFCPin;

					Debug.Assert(sourcePin != null);
					Debug.Assert(destinationPin != null);

					connection.SourcePin = sourcePin;
					connection.DestinationPin = destinationPin;

					Host.PerformAction(new AddAction(Host, connection, -1, true, false, Host.RoutingImplementationObject != null ? Host.RoutingImplementationObject.RoutingPaths : null), true, false);
				}

				// The selection is replaced with only the pages this drop added.
				DeselectAll();
				Select(selection.ToArray(), true);
			}

			// This clean-up runs for every drop that passed the first check, whether or not either
			// branch added anything.
			ListViewInsertionMark.Index = -1;
			_scrollDirection = -1;
			ListView.Focus();
		}

		/// <summary>
		/// Walks the pages in order, keeping the last size and margin seen, and stops at the page
		/// at the requested row, whose position in its owning list becomes the insertion point. The
		/// new page thus copies the size and margin of the page it will precede, or of the last
		/// page when the row is past the end; option defaults cover an empty project and values of
		/// zero or less. Examples with 3 pages: index 1 takes page 1's size and goes before it;
		/// index 5 takes page 2's size and goes at the end of Items.
		/// </summary>
		private ICFCPage InsertPage(int index)
		{
			int itemIndex = Host.ImplementationObject.Items.Count;
			Size pageSize = Size.Empty;
			int marginWidth = 0;
			foreach (ICFCPage page in Common.GetPages(Host.ImplementationObject))
			{
				Rectangle bounds = page.Bounds;
				pageSize = bounds.Size;
				marginWidth = page.MarginWidth;
				if (index-- == 0)
				{
					itemIndex = page.OwningList.IndexOf(page);
					break;
				}
			}
			if(pageSize.Width <= 0)
				pageSize.Width = OptionsHelper.DefaultPageWidth;
			if(pageSize.Height <= 0)
				pageSize.Height = OptionsHelper.DefaultPageHeight;
			if(marginWidth <= 0)
				marginWidth = OptionsHelper.DefaultMarginWidth;

			ICFCPage insertedPage = (ICFCPage)ComponentManager.Singleton.CreateInstance(Common.GUID_CFCPAGE);
			// The new page starts with an empty name and description, at the origin, with the
			// chosen size.
			insertedPage.Name.Text = String.Empty;
			insertedPage.Description.Text = String.Empty;
			insertedPage.Bounds = new Rectangle(Point.Empty, pageSize);
			insertedPage.MarginWidth = marginWidth;
			Host.PerformAction(new AddAction(Host, insertedPage, itemIndex, true, true, Host.RoutingImplementationObject != null ? Host.RoutingImplementationObject.RoutingPaths : null), true, false);

			return insertedPage;
		}

		#endregion
		#region private page selection list view methods

		/// <summary>
		/// Draws each row in this order: white background, a selection fill (the ColorHelper color
		/// while the list has focus, the control color otherwise), a change-state frame or else a
		/// focus frame, a right-aligned row number in a double-size bold font, the page name, and a
		/// message underline.
		/// </summary>
		private void OnDrawItem(object sender, DrawListViewItemEventArgs e)
		{
			Rectangle itemBounds = ListView.GetItemRect(e.ItemIndex, ItemBoundsPortion.ItemOnly);
			// Shrinking by one pixel keeps the right and bottom edges drawn by DrawRectangle
			// inside the row.
			itemBounds.Width -= 1;
			itemBounds.Height -= 1;

			e.Graphics.FillRectangle(Brushes.White, itemBounds);
			if (e.Item.Selected)
			{
				Color color;
				if (ListView.ContainsFocus)
					color = ColorHelper.GetVSNetSelectionColor();
				else
					color = SystemColors.Control;
				using (Brush brush = new SolidBrush(color))
					e.Graphics.FillRectangle(brush, itemBounds);
			}

			// The Tag id is resolved against the current object; if it does not resolve to a page,
			// the row text is drawn and the frame and message are skipped.
			ICFCPage page = Host.ImplementationObject.Find((long)e.Item.Tag) as ICFCPage;
			if (page != null && page is ICFCModification && ((ICFCModification)page).IsModified)
			{
				Color color = Color.Empty;
				// The first matching state wins, in the order added, changed, deleted, accepted;
				// if none matches, the pen keeps Color.Empty.
				if (((ICFCModification)page).Added)
					color = Color.Green;
				else if (((ICFCModification)page).Changed)
					color = Color.Red;
				else if (((ICFCModification)page).Deleted)
					color = Color.Blue;
				else if (((ICFCModification)page).Accepted)
					color = Color.Gold;

				using (Pen pen = new Pen(color, 2.5f))
					e.Graphics.DrawRectangle(pen, new Rectangle(itemBounds.Location, new Size(itemBounds.Width - 2, itemBounds.Height - 3)));
			}
			else if (e.Item.Focused && ListView.ContainsFocus)
			{
				// overwrites any other adornment!
				e.Graphics.DrawRectangle(SystemPens.Highlight, itemBounds);
			}

			using (Font font = new Font(ListView.Font.FontFamily, 2 * ListView.Font.Size, FontStyle.Bold))
			{
				// The number column is sized for two digits plus 4 pixels, so a wider number falls
				// under the ellipsis trimming set below.
				int width = (int)e.Graphics.MeasureString("99", font).Width + 4;

				Rectangle numberBounds = new Rectangle(itemBounds.X, itemBounds.Y, width, itemBounds.Height);
				StringFormat numberStringFormat = new StringFormat();
				numberStringFormat.LineAlignment = StringAlignment.Center;
				numberStringFormat.Alignment = StringAlignment.Far;
				numberStringFormat.Trimming = StringTrimming.EllipsisCharacter;
				numberStringFormat.FormatFlags = StringFormatFlags.NoWrap;
				// The number shown is the row index plus one, not a property of the page.
				string stNumber = String.Format("{0}", e.ItemIndex + 1);
				e.Graphics.DrawString(stNumber, font, Brushes.DarkGray, numberBounds, numberStringFormat);

				Rectangle textBounds = new Rectangle(itemBounds.X + width + 4, itemBounds.Y, itemBounds.Width - width - 4, itemBounds.Height);
				StringFormat textStringFormat = new StringFormat();
				textStringFormat.LineAlignment = StringAlignment.Center;
				textStringFormat.Alignment = StringAlignment.Near;
				textStringFormat.Trimming = StringTrimming.EllipsisCharacter;
				textStringFormat.FormatFlags = StringFormatFlags.NoWrap;
				string stText = String.Empty;
				// The page's current name takes precedence over the row text, so a rename shows
				// even before HandleItemChanged updates the row.
				if (page != null && page.Name.Text != e.Item.Text)
					stText = page.Name.Text;
				else
					stText = e.Item.Text;
				e.Graphics.DrawString(stText, ListView.Font, Brushes.Black, textBounds, textStringFormat);

				if (Host is CFCEditor && page != null)
				{
					MessageIndication message = ((CFCEditor)Host).MessageIndicationController.GetPageMessage(page);
					if (message != null)
						DrawMessageIndication(e.Graphics, message, textStringFormat, ListView.Font, stText, textBounds);
				}
			}
		}

		/// <summary>
		/// Picks the mark from two traits: precompile messages get a wavy underline and others a
		/// straight one; Error and FatalError are red, Info is blue, and any other severity draws
		/// nothing.
		/// </summary>
		private void DrawMessageIndication(Graphics g, MessageIndication message, StringFormat format, Font font, string stText, Rectangle bounds)
		{
			// The underline spans only the measured text, not the whole text column.
			Rectangle measuredTextBounds = GetMeasuredDisplayStringRect(g, format, font, stText, bounds);

			
			if(message.Precompile)
			{
				if (message.Severity == Core.Messages.Severity.Error || message.Severity == Core.Messages.Severity.FatalError)
				{
					Common.DrawWavyMessageIndication(g, Pens.Red, measuredTextBounds); // precompile error
					return;
				}
			}
			if(!message.Precompile)
			{
				if (message.Severity == Core.Messages.Severity.Error || message.Severity == Core.Messages.Severity.FatalError)
				{
					Common.DrawLineMessageIndication(g, Pens.Red, measuredTextBounds); // compile error
					return;
				}
			}
			if (message.Precompile && message.Severity == Core.Messages.Severity.Info)
			{
				Common.DrawWavyMessageIndication(g, Pens.Blue, measuredTextBounds); // precompile hint
				return;
			}
			if (!message.Precompile && message.Severity == Core.Messages.Severity.Info)
			{
				Common.DrawLineMessageIndication(g, Pens.Blue, measuredTextBounds); // compile hint
			}
		}

		/// <summary>
		/// Splits the string into consecutive pieces of at most maxChunkSize characters; 70
		/// characters with size 32 give pieces of 32, 32 and 6, and an empty string gives none.
		/// </summary>
		private IEnumerable<string> ChunkUpTo(string str, int maxChunkSize)
		{
			for (int i = 0; i < str.Length; i += maxChunkSize)
				yield return str.Substring(i, Math.Min(maxChunkSize, str.Length - i));
		}

		/// <summary>
		/// GDI+ accepts at most 32 measurable ranges per call, so the text is measured in
		/// 32-character chunks, one range per character. The first character's box gives the
		/// position and height, and every later box, in any chunk, adds only its width. With more
		/// than three chunks, three more widths of the last added box are added. An empty string
		/// leaves the result empty, and the whole bounds are returned.
		/// </summary>
		private Rectangle GetMeasuredDisplayStringRect(Graphics g, StringFormat format, Font font, string stText, Rectangle bounds)
		{

			Rectangle measuredRect = Rectangle.Empty;
			// Cloned so that setting character ranges does not alter the caller's format.
			StringFormat sf = (StringFormat)format.Clone();

			// divides the string into chunks
			// measures each chunk and adds the results together in measuredRect
			IEnumerable<string> enu = ChunkUpTo(stText, 32);

			int chunkCount = 0;
			int prevWidth = 0;

			foreach (string chunk in enu)
			{
				List<CharacterRange> crl = new List<CharacterRange>();

				for (int j = 0; j < chunk.Length; j++)
				{
					crl.Add(new CharacterRange(j, 1));
				}
				sf.SetMeasurableCharacterRanges(crl.ToArray());

				foreach (Region region in g.MeasureCharacterRanges(chunk, font, bounds, sf))
				{
					Rectangle regionBounds = Rectangle.Round(region.GetBounds(g));

					if (measuredRect.IsEmpty)
						measuredRect = regionBounds;

					else
					{
						measuredRect.Width += regionBounds.Width;
						prevWidth = regionBounds.Width;
					}
				}
				chunkCount++;
			}
			if (chunkCount > 3)
				measuredRect.Width += 3 * prevWidth;
			if (measuredRect.IsEmpty)
				return bounds;

			measuredRect.Height += 2; // add a literal buffer to the bottom
			
			return measuredRect;
		}

		/// <summary>
		/// The page id stored in Tag is what every other method uses to map a row back to its page.
		/// </summary>
		private ListViewItem InsertItem(int index, ICFCPage page)
		{
			ListViewItem lvi = new ListViewItem(page.Name.Text, 0);
			lvi.ToolTipText = GetToolTipText(page);
			lvi.Tag = page.Id;
			ListView.Items.Insert(index, lvi);
			return lvi;
		}

		/// <summary>
		/// Updates the row in place, keeping its selection and position, and refreshes the column
		/// width through OnSizeChanged.
		/// </summary>
		private ListViewItem ChangeItem(int index, ICFCPage page)
		{
			ListViewItem lvi = ListView.Items[index];
			lvi.Text = page.Name.Text;
			lvi.ToolTipText = GetToolTipText(page);
			lvi.Tag = page.Id;

			OnSizeChanged(this, EventArgs.Empty); // so that a possibly added/removed vertical scroll bar is considered
			return lvi;
		}

		/// <summary>
		/// Gives two lines, name then description, each replaced by a resource string when null or
		/// empty; a null page gives an empty tip.
		/// </summary>
		private static string GetToolTipText(ICFCPage page)
		{
			if (page == null)
				return String.Empty;

			string stName;
			if (!String.IsNullOrEmpty(page.Name.Text))
				stName = page.Name.Text;
			else
				stName = PELTELOR.ElreVia.CFCEditor.Strings.NoPageName;
			string stDescription;
			if (!String.IsNullOrEmpty(page.Description.Text))
				stDescription = page.Description.Text;
			else
				stDescription = PELTELOR.ElreVia.CFCEditor.Strings.NoPageDescription;
			return String.Format("{0}\r\n{1}", stName, stDescription);
		}

		private void RemoveItem(int index)
		{
			ListView.Items.RemoveAt(index);
		}

		/// <summary>
		/// Searches the host's current page order first, then the list rows by Tag; the second pass
		/// finds a page that is still a row but no longer among the host's pages. Returns -1 when
		/// neither has it.
		/// </summary>
		private int GetPageIndex(ICFCPage page)
		{
			int index = 0;
			foreach (ICFCPage listViewPage in Common.GetPages(Host.ImplementationObject))
			{
				if (page.Id == listViewPage.Id)
					return index;
				++index;
			}

			index = 0;
			foreach (ListViewItem listViewItem in ListView.Items)
			{
				if (page.Id == (long)listViewItem.Tag)
					return index;
				++index;
			}
		
			// not found
			return -1;
		}

		#endregion
		#region internal IViewAdapter methods

		/// <summary>
		/// Only pages add rows; the row goes at the page's position among the host's pages, so the
		/// rows before it are expected to match that order already.
		/// </summary>
		internal void HandleItemAdded(CFCItemEventArgs e)
		{
			ICFCPage page = e.Item as ICFCPage;
			if (page != null)
			{
				int index = GetPageIndex(page);
				if (index >= 0)
					InsertItem(index, page);
			}
		}

		/// <summary>
		/// Climbs from the changed item through its owning lists' owners to the nearest page and
		/// refreshes that row, so a change inside a page also updates that page's name and tooltip.
		/// Stops without effect when an owner is not an item.
		/// </summary>
		internal void HandleItemChanged(CFCItemChangedEventArgs e)
		{
			ICFCItem item = e.Item;
			while (item != null)
			{
				if (item is ICFCPage)
				{
					int pageIndex = GetPageIndex((ICFCPage)item);
					if (pageIndex >= 0)
						ChangeItem(pageIndex, (ICFCPage)item);
					return;
				}
				else if (item.OwningList != null && item.OwningList.Owner is ICFCItem)
					item = (ICFCItem)item.OwningList.Owner;
				else
					break;
			}
		}

		internal void HandleItemRemoved(CFCItemEventArgs e)
		{
			ICFCPage page = e.Item as ICFCPage;
			if (page != null)
			{
				int index = GetPageIndex(page);
				if (index >= 0)
					RemoveItem(index);
			}
		}

		/// <summary>
		/// The statement position is used as an item id, and the row of the page containing it is
		/// selected and scrolled into view.
		/// </summary>
		internal void HandleCurrentStatementChanged(long currentPositionId)
		{
			Select(currentPositionId, 0);
		}

		/// <summary>
		/// Reports only the first selected row, as its page id combined with offset 0, and length
		/// 0; with nothing selected, position stays -1.
		/// </summary>
		internal void GetSelection(out long position, out int length)
		{
			position = -1;
			length = 0;
			foreach (ListViewItem lvi in ListView.SelectedItems)
			{
				long positionId = (long)lvi.Tag;
				position = PositionHelper.CombinePosition(positionId, 0);
				return;
			}
		}

		/// <summary>
		/// The length is ignored; the position is treated as a single item id.
		/// </summary>
		internal void Select(long position, int length)
		{
			Select(new long[] {position}, true);
		}

		internal IEnumerable<SourceRange> GetSelection()
		{
			foreach (ListViewItem lvi in ListView.SelectedItems)
			{
				long positionId = (long)lvi.Tag;
				yield return new SourceRange(positionId, 0);
			}
		}

		/// <summary>
		/// Enumerates the selection twice, once to size the array and once to fill it, so the
		/// sequence must yield the same items both times. A null selection is passed on as a null
		/// id array.
		/// </summary>
		internal void Select(IEnumerable<SourceRange> selection)
		{
			if (selection == null)
			{
				Select((long[])null, true);
				return;
			}

			int count = 0;
			foreach (SourceRange sr in selection)
				++count;

			long[] itemIds = new long[count];
			count = 0;
			foreach (SourceRange sr in selection)
				itemIds[count++] = sr.Position;

			Select(itemIds, true);
		}

		/// <summary>
		/// Maps each id to a page: the page itself, or the owning page of an element, of a text's
		/// owner, of a connection's source-pin element, or of a pin's element; other items,
		/// unresolved ids and pages without a row are skipped. Rows change only if at least one
		/// page matched, so an empty or unmatched set keeps the current selection. The lowest
		/// matched row gets focus and, with ensureVisible, is scrolled into view.
		/// </summary>
		internal void Select(long[] itemIds, bool ensureVisible)
		{
			bool listViewModified = false;
			try
			{
				// Int32.MaxValue stands for "no match" and fails the focus range check below.
				int index = Int32.MaxValue;

				bool[] selected = new bool[ListView.Items.Count];
				if (itemIds != null)
				{
					foreach (long itemId in itemIds)
					{
						ICFCPage page;
						ICFCItem item = Host.ImplementationObject.Find(itemId);
						if (item is ICFCPage)
							page = (ICFCPage)item;
						else if (item is ICFCElement2)
							page = ((ICFCElement2)item).OwningPage;
						else if (item is ICFCText && item.OwningList != null)
						{
							if (item.OwningList.Owner is ICFCPage)
								page = (ICFCPage)item.OwningList.Owner;
							else if (item.OwningList.Owner is ICFCElement2)
								page = ((ICFCElement2)item.OwningList.Owner).OwningPage;
							else
								page = null;
						}
						else if (item is ICFCConnection && ((ICFCConnection)item).SourcePin != null && ((ICFCConnection)item).SourcePin.OwningList != null && ((ICFCConnection)item).SourcePin.OwningList.Owner is ICFCElement2)
							page = ((ICFCElement2)((ICFCConnection)item).SourcePin.OwningList.Owner).OwningPage;
						else if (item is ICFCPin && item.OwningList != null && item.OwningList.Owner != null && item.OwningList.Owner is ICFCElement2)
						{
							ICFCElement2 executionElement = ((ICFCElement2)item.OwningList.Owner);
							page = executionElement.OwningPage;
						}
						else
							page = null;

						int i = page != null ? GetPageIndex(page) : -1;
						if (i >= 0 && i < selected.Length)
						{
							selected[i] = true;
							index = Math.Min(index, i);
						}
					}
				}

				bool anySelectTrue = false;
				for (int i = 0; i < selected.Length; ++i)
					if (selected[i])
					{
						anySelectTrue = true;
						break;
					}
	
				if (anySelectTrue)
				{
					for (int i = 0; i < ListView.Items.Count; ++i)
					{
						if (ListView.Items[i].Selected != selected[i])
						{
							// BeginUpdate is opened on the first real change only, and the finally
							// block closes it only in that case.
							if (!listViewModified)
							{
								ListView.BeginUpdate();
								listViewModified = true;
							}
							ListView.Items[i].Selected = selected[i];
						}
					}
				}
				if (index >= 0 && index < ListView.Items.Count)
				{
					if (!ListView.Items[index].Focused)
						ListView.Items[index].Focused = true;
					if (ensureVisible)
						ListView.Items[index].EnsureVisible();
				}
			}
			finally
			{
				if (listViewModified)
					ListView.EndUpdate();
			}
		}

		/// <summary>
		/// Passes straight to the list; each call must be paired with EndUpdate.
		/// </summary>
		internal void BeginUpdate()
		{
			ListView.BeginUpdate();
		}

		internal void EndUpdate()
		{
			ListView.EndUpdate();
		}

		/// <summary>
		/// The page list offers no input assistant: there are no categories, and it is reported as
		/// disabled.
		/// </summary>
		internal IInputAssistantCategory[] GetInputAssistantCategories()
		{
			return null;
		}

		public bool IsInputAssistantEnabled
		{
			get
			{
				return false;
			}
		}

		internal void InputAssistantCompleted(string text)
		{
			// nothing to do here...
		}

		internal void SetVisible(bool visible)
		{
			// nothing to do here...
		}

		internal void EnableVisibilityChangedNotification()
		{
		}

		internal void Dispose()
		{
		}

		internal void Save(bool commit)
		{
		}

		internal void HandleCurrentImplementationObjectReplaced(ICFCImplementationObject implObj, bool changed)
		{
		}

		/// <summary>
		/// Selects every page by id without scrolling; because this goes through Select, focus
		/// moves to the first row.
		/// </summary>
		internal void SelectAll()
		{
			LList<long> selection = new LList<long>();
			foreach (ICFCPage page in Common.GetPages(Host.ImplementationObject))
				selection.Add(page.Id);
			Select(selection.ToArray(), false);
		}

		/// <summary>
		/// Clears the list's selection directly, without the item lookup that Select performs.
		/// </summary>
		internal void DeselectAll()
		{
			ListView.SelectedItems.Clear();
		}

		internal void AdaptGlobalDisplayMode()
		{
			// nothing to do here...
		}

		internal void AdaptOnlineMode()
		{
		}

		#endregion
		#region private properties

		/// <summary>
		/// Rebuilt from the selected rows' Tags only when the cache is null. The setter does
		/// nothing while OnItemSelectionChanged runs, so a write during that handler cannot call
		/// Select again.
		/// </summary>
		internal long[] SelectedPageIds
		{
			get
			{
				if (_cachedSelection == null)
				{
					LList<long> pageIdList = new LList<long>();
					foreach (ListViewItem lvi in ListView.SelectedItems)
						pageIdList.Add((long) lvi.Tag);
					
					_cachedSelection = pageIdList.ToArray();
				}
				return _cachedSelection;
			}
			set
			{
				if (!_inSelectionChanged)
					Select(value, true);
			}
		}

		/// <summary>
		/// Returns the selected row indices in the list's selected-index order.
		/// </summary>
		internal int[] SelectedPageIndices
		{
			get
			{
				LList<int> indexList = new LList<int>(); 
					foreach (int index in ListView.SelectedIndices)
					indexList.Add(index);
				return indexList.ToArray();
			}
			set
			{
				SelectPages(value);
			}
		}

		/// <summary>
		/// Clears the selection and then selects each row whose index is in indices. Rows before
		/// the first listed index each clear the selection and drop the cache. The first listed row
		/// opens BeginUpdate and clears once more. The finally block closes that update, or
		/// refreshes the list if no listed row was found. Contains is a linear search of the array
		/// for each row.
		/// </summary>
		private void SelectPages(int[] indices)
		{
			bool listviewModified = false;
			try
			{
				for (int i = 0; i < ListView.Items.Count; ++i)
				{
					if (!listviewModified && ((IList<int>)indices).Contains(i))
					{
						listviewModified = true;
						ListView.BeginUpdate();
						ListView.SelectedIndices.Clear();
					}
					else if (!listviewModified)
					{
						_cachedSelection = null;
						ListView.SelectedIndices.Clear();
					}
					if (((IList<int>)indices).Contains(i))
						ListView.Items[i].Selected = true;
				}
			}
			finally
			{
				if (listviewModified)
					ListView.EndUpdate();
				else
					ListView.Refresh();
			}
		}

		#endregion
		#region private event handlers

		/// <summary>
		/// Runs once per row whose selection changed; each time, the cache is dropped and the whole
		/// current selection is sent to the host. The flag is reset in finally, so an exception
		/// from the host still leaves the setter working.
		/// </summary>
		private void OnItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
		{
			try
			{
				_inSelectionChanged = true;
				_cachedSelection = null;
				Host.SelectedPageIds = this.SelectedPageIds;
			}
			finally
			{
				_inSelectionChanged = false;
			}
		}

		/// <summary>
		/// A right click opens the frame's context menu at the click point, in list coordinates.
		/// </summary>
		private void OnMouseUp(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Right)
				SystemInstances.Engine.Frame.DisplayContextMenu(Guid.Empty, null, null, ListView, new Point(e.X, e.Y));
		}

		/// <summary>
		/// Keeps the single column as wide as the list minus a scroll bar width, both borders and 3
		/// pixels, whether or not a scroll bar is shown; a 200-pixel list with a 17-pixel bar and
		/// 1-pixel borders gives 200 - 17 - 2 - 3 = 178.
		/// </summary>
		private void OnSizeChanged(object sender, EventArgs e)
		{
			ListView.Columns[0].Width = ListView.Width - SystemInformation.VerticalScrollBarWidth - 2 * SystemInformation.BorderSize.Width - 3;
		}

		/// <summary>
		/// -1 unless exactly one row is selected; the move and send executors use this to act on a
		/// single page.
		/// </summary>
		private int SingleSelectedPageIndex
		{
			get
			{
				if (ListView.SelectedIndices != null && ListView.SelectedIndices.Count == 1)
					return ListView.SelectedIndices[0];
				return -1;
			}
		}

		/// <summary>
		/// Counts list rows, not host pages.
		/// </summary>
		private int PageCount
		{
			get
			{
				return ListView.Items.Count;
			}
		}

		#endregion
		#region command executors

		/// <summary>
		/// Cut is copy followed by delete through the same action callback; it is enabled only when
		/// both are, and counts as offline-only if either one is.
		/// </summary>
		private class CutExecutorImpl : ICommandExecutor
		{
			private PageSelectionAdapter _adapter;

			internal CutExecutorImpl(PageSelectionAdapter adapter)
			{
				if (adapter == null) throw new ArgumentNullException("adapter");
				_adapter = adapter;
			}

			public bool Can()
			{
				return _adapter.CopyExecutor.Can() && _adapter.DeleteExecutor.Can();
			}

			public bool Is()
			{
				return false;
			}

			public bool OfflineOnly
			{
				get { return _adapter.CopyExecutor.OfflineOnly || _adapter.DeleteExecutor.OfflineOnly; }
			}

			public void Do(Action<IUndoableAction> action)
			{
				_adapter.CopyExecutor.Do(action);
				_adapter.DeleteExecutor.Do(action);
			}
		}

		/// <summary>
		/// Enabled while any row is selected. Do gathers content with
		/// PagesClipboardContentCollector, which is given this adapter, and places it on the
		/// clipboard under CLIPBOARD_FORMAT; it hands no undoable action to the callback.
		/// </summary>
		private class CopyExecutorImpl : ICommandExecutor
		{
			private PageSelectionAdapter _adapter;

			internal CopyExecutorImpl(PageSelectionAdapter adapter)
			{
				if (adapter == null) throw new ArgumentNullException("adapter");
				_adapter = adapter;
			}

			public bool Can()
			{
				return (_adapter.SelectedPageIds.Length > 0);
			}

			public bool Is()
			{
				return false;
			}

			public bool OfflineOnly
			{
				get { return false; }
			}

			public void Do(Action<IUndoableAction> action)
			{
				PagesClipboardContentCollector pagesClipboardContentCollector = new PagesClipboardContentCollector(_adapter);
				_adapter.Host.ImplementationObject.Accept(pagesClipboardContentCollector);

				IDataObject dataObject = _adapter.Host.CreateDataObject(pagesClipboardContentCollector.ItemsToCopy, CLIPBOARD_FORMAT);
				// The second argument keeps the data on the clipboard after the application exits.
				Clipboard.SetDataObject(dataObject, true);
			}
		}

		/// <summary>
		/// Replays pages, then the elements following each page, then connections, as OnDragDrop
		/// does, but each add goes through the supplied action callback instead of
		/// Host.PerformAction. Elements are attached by setting OwningPage on the element found
		/// after the add. Unlike a drop, it removes no routing entries and leaves the list
		/// selection alone.
		/// </summary>
		private class PasteExecutorImpl : ICommandExecutor
		{
			private PageSelectionAdapter _adapter;

			internal PasteExecutorImpl(PageSelectionAdapter adapter)
			{
				if (adapter == null) throw new ArgumentNullException("adapter");
				_adapter = adapter;
			}

			public bool Can()
			{
				// Enabled whenever the clipboard holds data in this format, whatever the
				// selection.
				return Clipboard.ContainsData(CLIPBOARD_FORMAT);
			}

			public bool Is()
			{
				return false;
			}

			public bool OfflineOnly
			{
				get { return true; }
			}

			public void Do(Action<IUndoableAction> action)
			{
				IDataObject dataObject = Clipboard.GetDataObject();

				ICFCItem[] items = _adapter.Host.ExtractFromDataObject(dataObject, CLIPBOARD_FORMAT);
				if (items == null)
					return;

				LQueue<ICFCItem> itemQueue = new LQueue<ICFCItem>();
				LList<ICFCConnection> connectionList = new LList<ICFCConnection>();
				foreach (ICFCItem item in items)
				{
					if (item is ICFCConnection)
						connectionList.Add((ICFCConnection)item);
					else
						itemQueue.Enqueue(item);
				}

				int itemIndex = _adapter.Host.ImplementationObject.Items.Count;
				// The host's selection is read, not the list's; it must name exactly one page for
				// its position to be used, and otherwise the pages are appended at the end.
				if (_adapter.Host.SelectedPageIds != null && _adapter.Host.SelectedPageIds.Length == 1)
				{
					int idxSelectedPage = _adapter.Host.ImplementationObject.Items.IndexOf(_adapter.Host.SelectedPageIds[0]);
					if (idxSelectedPage >= 0)
						itemIndex = idxSelectedPage;
				}

				LDictionary<long, long> changedPins = new LDictionary<long, long>();
				LList<long> selection = new LList<long>();
				while (itemQueue.Count > 0)
				{
					ICFCPage page = itemQueue.Dequeue() as ICFCPage;
					if (page != null)
					{
						action(new AddAction(_adapter.Host, page, itemIndex++, true, false, _adapter.Host.RoutingImplementationObject != null ? _adapter.Host.RoutingImplementationObject.RoutingPaths : null));
						selection.Add(page.Id);

						ICFCPage owningPage = _adapter.Host.ImplementationObject.Find(page.Id) as ICFCPage;
						Debug.Assert(owningPage != null);

						// add elements of that page
						while (itemQueue.Count > 0)
						{
							if ((itemQueue.Peek() as ICFCElement2) == null)
								break;

							ICFCElement2 element = (ICFCElement2)itemQueue.Dequeue();

							long[] oldPinIds = new long[element.Inputs.Count + element.Outputs.Count];
							for (int i = 0; i < element.Inputs.Count; ++i)
								oldPinIds[i] = element.Inputs[i].Id;
							for (int i = 0; i < element.Outputs.Count; ++i)
								oldPinIds[i + element.Inputs.Count] = element.Outputs[i].Id;

							action(new AddAction(_adapter.Host, element, itemIndex++, true, false, _adapter.Host.RoutingImplementationObject != null ? _adapter.Host.RoutingImplementationObject.RoutingPaths : null));

							for (int i = 0; i < element.Inputs.Count; ++i)
							{
								if (element.Inputs[i].Id != oldPinIds[i])
									changedPins[oldPinIds[i]] = element.Inputs[i].Id;
							}
							for (int i = 0; i < element.Outputs.Count; ++i)
							{
								if (element.Outputs[i].Id != oldPinIds[i + element.Inputs.Count])
									changedPins[oldPinIds[i + element.Inputs.Count]] = element.Outputs[i].Id;
							}

							ICFCElement2 owningElement = _adapter.Host.ImplementationObject.Find(element.Id) as ICFCElement2;
							Debug.Assert(owningElement != null);

							owningElement.OwningPage = owningPage;
						}
					}
				}

				foreach (ICFCConnection connection in connectionList)
				{
					long oldSourcePinId = connection.SourcePinId;
					long oldDestinationPinId = connection.DestinationPinId;

					long newSourcePinId = changedPins.ContainsKey(oldSourcePinId) ? changedPins[oldSourcePinId] : oldSourcePinId;
					long newDestinationPinId = changedPins.ContainsKey(oldDestinationPinId) ? changedPins[oldDestinationPinId] : oldDestinationPinId;

					ICFCPin sourcePin = _adapter.Host.ImplementationObject.Find(newSourcePinId) as ICFCPin;
					ICFCPin destinationPin = _adapter.Host.ImplementationObject.Find(newDestinationPinId) as ICFCPin;

					Debug.Assert(sourcePin != null);
					Debug.Assert(destinationPin != null);

					connection.SourcePin = sourcePin;
					connection.DestinationPin = destinationPin;

					action(new AddAction(_adapter.Host, connection, -1, true, false, _adapter.Host.RoutingImplementationObject != null ? _adapter.Host.RoutingImplementationObject.RoutingPaths : null));
				}
			}
		}

		private class DeleteExecutorImpl : ICommandExecutor
		{
			private PageSelectionAdapter _adapter;

			internal DeleteExecutorImpl(PageSelectionAdapter adapter)
			{
				if (adapter == null) throw new ArgumentNullException("adapter");
				_adapter = adapter;
			}

			public bool Can()
			{
				return (_adapter.SelectedPageIds.Length > 0);
			}

			public bool Is()
			{
				return false;
			}

			public bool OfflineOnly
			{
				get { return true; }
			}

			public void Do(Action<IUndoableAction> action)
			{
				// The focused row's index is saved before the removal; afterwards it is clamped to
				// the list's current last row, and that row is selected, focused and scrolled to.
				// Example: if 5 rows drop to 3 and row 4 had focus, row 2 is selected; if no rows
				// remain, nothing is selected.
				int iFocusedItemIndex = _adapter.ListView.FocusedItem != null ? _adapter.ListView.FocusedItem.Index : -1;

				action(new RemoveAction(_adapter.Host, _adapter.SelectedPageIds, true, _adapter.Host.RoutingImplementationObject != null ? _adapter.Host.RoutingImplementationObject.RoutingPaths : null));

				if (iFocusedItemIndex >= _adapter.ListView.Items.Count)
					iFocusedItemIndex = _adapter.ListView.Items.Count - 1;
				if (iFocusedItemIndex >= 0)
				{
					_adapter.ListView.Items[iFocusedItemIndex].Selected = true;
					_adapter.ListView.Items[iFocusedItemIndex].Focused = true;
					_adapter.ListView.Items[iFocusedItemIndex].EnsureVisible();
				}
			}
		}

		private class MoveUpExecutorImpl : ICommandExecutor
		{
			private PageSelectionAdapter _adapter;

			internal MoveUpExecutorImpl(PageSelectionAdapter adapter)
			{
				if (adapter == null) throw new ArgumentNullException("adapter");
				_adapter = adapter;
			}

			/// <summary>
			/// Enabled only for a single selected row other than the first; Do moves the page with
			/// the first selected id.
			/// </summary>
			public bool Can()
			{
				return (_adapter.SingleSelectedPageIndex >= 1);
			}

			public bool Is()
			{
				return false;
			}

			public bool OfflineOnly
			{
				get { return true; }
			}

			public void Do(Action<IUndoableAction> action)
			{
			  	long id = _adapter.SelectedPageIds[0];
				action(new MovePageUpAction(_adapter.Host, id));
			}
		}

		private class MoveDownExecutorImpl : ICommandExecutor
		{
			private PageSelectionAdapter _adapter;

			internal MoveDownExecutorImpl(PageSelectionAdapter adapter)
			{
				if (adapter == null) throw new ArgumentNullException("adapter");
				_adapter = adapter;
			}

			/// <summary>
			/// Enabled only for a single selected row other than the last; with 5 rows, that is
			/// rows 0 to 3.
			/// </summary>
			public bool Can()
			{
				return (_adapter.SingleSelectedPageIndex >= 0 && _adapter.SingleSelectedPageIndex < _adapter.PageCount-1);
			}

			public bool Is()
			{
				return false;
			}

			public bool OfflineOnly
			{
				get { return true; }
			}

			public void Do(Action<IUndoableAction> action)
			{
				long id = _adapter.SelectedPageIds[0];
				action(new MovePageDownAction(_adapter.Host, id));
			}
		}

		private class SendToFrontExecutorImpl : ICommandExecutor
		{
			private PageSelectionAdapter _adapter;

			internal SendToFrontExecutorImpl(PageSelectionAdapter adapter)
			{
				if (adapter == null) throw new ArgumentNullException("adapter");
				_adapter = adapter;
			}

			/// <summary>
			/// Uses the same condition as moving up: a single selected row other than the first.
			/// </summary>
			public bool Can()
			{
				return (_adapter.SingleSelectedPageIndex >= 1);
			}

			public bool Is()
			{
				return false;
			}

			public bool OfflineOnly
			{
				get { return true; }
			}

			public void Do(Action<IUndoableAction> action)
			{
			  	long id = _adapter.SelectedPageIds[0];
				action(new SendPageToFrontAction(_adapter.Host, id));
			}

		}

		private class SendToBackExecutorImpl : ICommandExecutor
		{
			private PageSelectionAdapter _adapter;

			internal SendToBackExecutorImpl(PageSelectionAdapter adapter)
			{
				if (adapter == null) throw new ArgumentNullException("adapter");
				_adapter = adapter;
			}

			/// <summary>
			/// Uses the same condition as moving down: a single selected row other than the last.
			/// </summary>
			public bool Can()
			{
				return (_adapter.SingleSelectedPageIndex >= 0 && _adapter.SingleSelectedPageIndex < _adapter.PageCount-1);
			}

			public bool Is()
			{
				return false;
			}

			public bool OfflineOnly
			{
				get { return true; }
			}

			public void Do(Action<IUndoableAction> action)
			{
				long id = _adapter.SelectedPageIds[0];
				action(new SendPageToBackAction(_adapter.Host, id));
			}
		}
		#endregion
	}
}
