/*
 * Builds the editor's graphical cells for a CFC implementation by visiting its items: elements of
 * the known types, pins and texts each get a CFCCell whose bounds are the item's grid bounds
 * converted to pixels by the adapter. An element visit pushes the element's cell on a stack, so
 * pins and texts visited beneath it become its child cells, while cells made with an empty stack
 * go to the control's top level. A mode field, set around child visits and reset in finally
 * blocks, picks both the text cell class created and the shared attribute set (colours and font)
 * applied. Pages get name and description cells, box cells may also get an icon image, and the
 * implementation visit can restrict its direct items to an id filter.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Linq;

using PELTELOR.ElreVia.CFCObject;
using PELTELOR.ElreVia.Controls.Controls;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.Utilities;

namespace PELTELOR.ElreVia.CFCEditor
{
	/// <summary>
	/// Visits the items of the CFC implementation object to paint them on
	/// the graphical editor.
	/// <para>
	/// Creates all <see cref="CFCCell"/>s.
	/// </para>
	/// </summary>
	internal class ElementPaintVisitor : AbstractCFCItemVisitor
	{
		#region private fields

		/// <summary>
		/// Kind of text cell.
		/// </summary>
		private enum KindOfTextCell
		{
			/// <summary>
			/// Standard text cell.
			/// </summary>
			Standard,
			/// <summary>
			/// Cell for the BOX type.
			/// </summary>
			BoxType,
			/// <summary>
			/// Cell for the comment.
			/// </summary>
			Comment,
			/// <summary>
			/// Cell for the PinRef and PinNum of a connection mark.
			/// </summary>
			ConnectionMark,
			/// <summary>
			/// Cell for the page name.
			/// </summary>
			PageName,
			/// <summary>
			/// Cell for the page description.
			/// </summary>
			PageDescription
		}

		/// <summary>
		/// Visible adapter between all cells and one control.
		/// </summary>
		private GfxEdAdapter            _adapter           = null;

		/// <summary>
		/// If not <c>null</c> only objects that are member of this set
		/// are drawn.
		/// </summary>
		private LHashSet<long>          _filter            = null;
        
        /// <summary>
        /// Selects which text cell class AddCellForText creates and which attribute set AddCell
        /// applies; visit methods set it only around a child visit and reset it to Standard in
        /// finally, so an exception does not leave the mode set for later items.
        /// </summary>
        private KindOfTextCell          _currentKindOfTextCell = KindOfTextCell.Standard;

		/// <summary>
		/// The attribute sets are static and shared by every instance; UpdateAttributes replaces
		/// them with new objects, so cells created earlier keep references to the old sets.
		/// </summary>
		private static GfxCellAttributes s_standardAttributes       = null;

		private static GfxCellAttributes s_boxTypeAttributes        = null;

		private static GfxCellAttributes s_commentAttributes        = null;

		private static GfxCellAttributes s_pageNameAttributes       = null;

		private static GfxCellAttributes s_pageDescriptionAttributes= null;

		/// <summary>
		/// The stack used to collect all <see cref="CFCCell"/>s
		/// needed for the element hierarchy as direct or indirect children.
		/// </summary>
		private LStack<GfxCell>         _cellStack         = new LStack<GfxCell>();
		

		#endregion
		
		#region private methods

		/// <summary>
		/// Updates the attribute objects containing all attributes
		/// necessary for the <see cref="CFCCell"/>s.
		/// </summary>
		private static void UpdateAttributes()
		{
			// Standard set: black text on a light blue background with the font from Attrs.Font;
			// the box type, page name and page description sets are copied from it.
			s_standardAttributes = new GfxCellAttributes(GfxCell.DefaultAttributes);
			s_standardAttributes.Define(StandardCellAttributes.FORE_COLOR, Color.Black);
			s_standardAttributes.Define(StandardCellAttributes.BACK_COLOR, Color.FromArgb(226, 234, 247));
			s_standardAttributes.Define(StandardCellAttributes.FONT,       Attrs.Font);

			// The font is read back from the standard set so the bold box type font and the italic
			// comment font derive from the same base font.
			Font standardFont = s_standardAttributes[StandardCellAttributes.FONT] as Font;
			Font boxTypeFont =  new Font(standardFont, FontStyle.Bold);

			s_boxTypeAttributes = new GfxCellAttributes(s_standardAttributes);
			s_boxTypeAttributes.Define(StandardCellAttributes.FONT, boxTypeFont);

			Font commentTextFont = new Font (standardFont, FontStyle.Italic);

			// The comment set starts from the cell defaults rather than the standard set and
			// defines its own teal colour, background and italic font.
			s_commentAttributes = new GfxCellAttributes(GfxCell.DefaultAttributes);
			s_commentAttributes.Define(StandardCellAttributes.FORE_COLOR, Color.Teal);
			s_commentAttributes.Define(StandardCellAttributes.BACK_COLOR, Color.FromArgb(226, 234, 247));
			s_commentAttributes.Define(StandardCellAttributes.FONT,       commentTextFont);

			// Page name and page description share an orange background; the description uses the
			// italic font, the name keeps the standard font.
			s_pageNameAttributes = new GfxCellAttributes(s_standardAttributes);
			s_pageNameAttributes.Define(StandardCellAttributes.FORE_COLOR, Color.Black);
			s_pageNameAttributes.Define(StandardCellAttributes.BACK_COLOR, Color.FromArgb(255, 206, 113));

			s_pageDescriptionAttributes = new GfxCellAttributes(s_standardAttributes);
			s_pageDescriptionAttributes.Define(StandardCellAttributes.FORE_COLOR, Color.Black);
			s_pageDescriptionAttributes.Define(StandardCellAttributes.BACK_COLOR, Color.FromArgb(255, 206, 113));
			s_pageDescriptionAttributes.Define(StandardCellAttributes.FONT,       commentTextFont);
		}

		/// <summary>
		/// A pin always gets a CFCPinCell; its attribute set then follows the current mode inside
		/// AddCell.
		/// </summary>
		private CFCCell AddCellForPin(ICFCPin pin)
		{
			Debug.Assert(pin != null);

			CFCCell cell  = new CFCPinCell(_adapter, pin.Id);
			this.AddCell(cell);

			return cell;
		}

		/// <summary>
		/// Creates the text cell class for the current mode: comment texts and connection marks get
		/// plain cells with different flags and alignment, page texts get plain cells with a prompt
		/// string, standard and box type texts get a CFCSynEdTextCell.
		/// </summary>
		private GfxCell AddCellForText(ICFCText text)
		{
			Debug.Assert(text != null);
			GfxCellAttributes pageAttributes = null;

			CFCCell cell;            
			switch (_currentKindOfTextCell)
			{
                case KindOfTextCell.Comment:
					cell = new CFCPlainTextCell(_adapter, text.Id, true, true, StringAlignment.Near, null);
					break;
				case KindOfTextCell.Standard:
				case KindOfTextCell.BoxType:
                    // Standard and box type texts share this cell class; they differ only in the
                    // attribute set AddCell applies.
                    cell = new CFCSynEdTextCell(_adapter, text.Id);
					break;
                case KindOfTextCell.PageDescription:
					cell = new CFCPlainTextCell(_adapter, text.Id, false, false, StringAlignment.Near, Strings.EnterThePageDescriptionHere);
					// The modification colour goes into a copy of the shared page description
					// set, used by this cell only.
					pageAttributes = new GfxCellAttributes(s_pageDescriptionAttributes);
					SetModificationToAttribute(text, pageAttributes);
					break;
                case KindOfTextCell.PageName:
					cell = new CFCPlainTextCell(_adapter, text.Id, false, false, StringAlignment.Near, Strings.EnterThePageNameHere);
					pageAttributes = new GfxCellAttributes(s_pageNameAttributes);
					SetModificationToAttribute(text, pageAttributes);
					break;
				case KindOfTextCell.ConnectionMark:
					cell = new CFCPlainTextCell(_adapter, text.Id, false, true, StringAlignment.Center, null);
					break;
				default:
					Debug.Fail("Unknown current kind of text cell.");
					cell = new CFCPlainTextCell(_adapter, text.Id, false, true, StringAlignment.Near, null);
					break;
			}

			// AddCell applies the shared set for the mode, so the page text's own copy carrying
			// the modification colour must be assigned afterwards, or it would be overwritten.
			this.AddCell(cell);
			if (pageAttributes != null)
			{
				cell.Attributes = pageAttributes;
			}

			return cell;
		}

		/// <summary>
		/// Maps the element's type GUID to its cell class; an unknown GUID leaves the cell null,
		/// and then no cell is added and no mode is set.
		/// </summary>
		private GfxCell AddCellForElement(ICFCElement element)
		{
			Debug.Assert(element != null);

			Guid g = TypeGuidAttribute.FromObject(element).Guid;
			CFCCell cell = null;

			if (g == Common.GUID_CFCINPUTELEMENT)
			{
				cell = new CFCInputElementCell(_adapter, element.Id);
			}
			else if (g == Common.GUID_CFCOUTPUTELEMENT)
			{
				cell = new CFCOutputElementCell(_adapter, element.Id);
			}
			else if (g == Common.GUID_CFCBOXELEMENT)
			{
				cell = new CFCBoxElementCell(_adapter, element.Id);
			}
			else if (g == Common.GUID_CFCJUMPELEMENT)
			{
				cell = new CFCJumpElementCell(_adapter, element.Id);
			}
			else if (g == Common.GUID_CFCLABELELEMENT)
			{
				cell = new CFCLabelElementCell(_adapter, element.Id);
			}
			else if (g == Common.GUID_CFCRETURNELEMENT)
			{
				cell = new CFCReturnElementCell(_adapter, element.Id);
			}
			else if (g == Common.GUID_CFCCOMPOSERELEMENT)
			{
				cell = new CFCComposerElementCell(_adapter, element.Id);
			}
			else if (g == Common.GUID_CFCSELECTORELEMENT)
			{
				cell = new CFCSelectorElementCell(_adapter, element.Id);
			}
			else if (g == Common.GUID_CFCCOMMENTELEMENT)
			{
				cell = new CFCCommentElementCell(_adapter, element.Id);
			}
			else if (g == Common.GUID_CFCSOURCECONNECTIONMARK)
			{
				cell = new CFCSourceConnectionMarkCell(_adapter, element.Id);
			}
			else if (g == Common.GUID_CFCSINKCONNECTIONMARK)
			{
				cell = new CFCSinkConnectionMarkCell(_adapter, element.Id);
			}

			if (cell != null)
			{
				try
				{
					// The mode is set only while the element's own cell is added, so comment
					// elements get the comment attributes and connection marks the standard ones;
					// finally resets it to Standard.
					if (g == Common.GUID_CFCCOMMENTELEMENT)
					{
						_currentKindOfTextCell = KindOfTextCell.Comment;
					}
					else if (g == Common.GUID_CFCSINKCONNECTIONMARK)
					{
						_currentKindOfTextCell = KindOfTextCell.ConnectionMark;
					}
					else if (g == Common.GUID_CFCSOURCECONNECTIONMARK)
					{
						_currentKindOfTextCell = KindOfTextCell.ConnectionMark;
					}

					// forward attributes to cell
					ICFCModification mod = element as ICFCModification;
					// Only one modification flag is forwarded, checked in the order Accepted,
					// Added, Changed, Deleted; for example an element that is both Added and
					// Changed is shown as Added only.
					if (mod != null && cell is CFCBasicElementCell)
					{
						if (mod.Accepted)
						{
							((CFCBasicElementCell)cell).Accepted = true;
							
						}
						else if (mod.Added)
						{
							((CFCBasicElementCell)cell).Added = true;
							
						}
						else if (mod.Changed)
						{
							((CFCBasicElementCell)cell).Changed = true;
							
						}
						else if (mod.Deleted)
						{
							((CFCBasicElementCell)cell).Deleted = true;
						}						
					}

					this.AddCell(cell);
				}
				finally
				{
					_currentKindOfTextCell = KindOfTextCell.Standard;
				}
			}

			return cell;
		}

		/// <summary>
		/// Sets the color of a modification, which affects the layout
		/// of a page text.
		/// </summary>
		/// <param name="text">The text with the modification info.</param>
		/// <param name="attrs">Atributes to be altered.</param>
		private static void SetModificationToAttribute(ICFCText text, GfxCellAttributes attrs)
		{
			// Only an ICFCModification with IsModified set changes the colour; the first of Added,
			// Changed, Deleted, Accepted that holds picks green, red, blue or gold, whereas
			// AddCellForElement checks Accepted first.
			if (text is ICFCModification && 
				((ICFCModification)text).IsModified)
			{
				if (((ICFCModification)text).Added)
				{
					attrs.Define(StandardCellAttributes.BACK_COLOR, Color.Green);
				}
				else if (((ICFCModification)text).Changed)
				{
					attrs.Define(StandardCellAttributes.BACK_COLOR, Color.Red);
				}
				else if (((ICFCModification)text).Deleted)
				{
					attrs.Define(StandardCellAttributes.BACK_COLOR, Color.Blue);
				}
				else if (((ICFCModification)text).Accepted)
				{
					attrs.Define(StandardCellAttributes.BACK_COLOR, Color.Gold);
				}
			}
		}

		/// <summary>
		/// Adds the given cell <c>cell</c> to the control's top-level cells or,
		/// if a parent cell is currently on the stack, to the child cells of that parent.
		/// </summary>
		/// <param name="cell">Cell, which has to be added to top or child-level.</param>
		private void AddCell(CFCCell cell)
		{
			Debug.Assert(cell != null);

			// The item is looked up by the cell's id in the host's implementation object to get
			// its grid bounds, so it must already be part of that implementation.
			ICFCItem item = _adapter.Host.ImplementationObject.Find(cell.ItemId);
			Debug.Assert(item != null);

			// The attribute set follows the current mode; page text cells have theirs replaced
			// afterwards in AddCellForText.
			switch (_currentKindOfTextCell)
			{
				case KindOfTextCell.BoxType:
					cell.Attributes = s_boxTypeAttributes;
					break;
				case KindOfTextCell.Comment:
					cell.Attributes = s_commentAttributes;
					break;
				case KindOfTextCell.PageDescription:
					cell.Attributes = s_pageDescriptionAttributes;
					break;
				case KindOfTextCell.PageName:
					cell.Attributes = s_pageNameAttributes;
					break;
				case KindOfTextCell.Standard:
				case KindOfTextCell.ConnectionMark:
					cell.Attributes = s_standardAttributes;
					break;
				default:
					Debug.Fail("Unknown current kind of text cell.");
					cell.Attributes = s_standardAttributes;
					break;
			}

			cell.Bounds = _adapter.GridToPixel(item.Bounds);
			cell.LocalEnabled = false;
			// Every cell is registered with the adapter and is also attached either under the cell
			// on top of the stack or to the control's top-level cells.
			_adapter.AddCell(cell);

			if (_cellStack.Count > 0)
			{
				GfxCell parentCell = _cellStack.Peek();
				Debug.Assert(parentCell != null);
				parentCell.Cells.Add(cell);
			}
			else
			{
				_adapter.Control.Cells.Add(cell);
			}
		}
		#endregion

		#region constructors

		/// <summary>
		/// Initializes the shared cell attributes.
		/// </summary>
		static ElementPaintVisitor ()
		{
			UpdateAttributes ();
		}

		/// <summary>
		/// Initializes all <see cref="CFCCell"/>s with the specified control
		/// and adapter.
		/// </summary>
		/// <param name="adapter">The graphical editor adapter.</param>
		/// <exception cref="ArgumentNullException"><c>adapter</c> equals <c>null</c>.</exception>
		public ElementPaintVisitor(GfxEdAdapter adapter)
		{
			// Each new instance rebuilds the static attribute sets, so its cells use Attrs.Font as
			// it is at construction; this runs even when the adapter check then throws.
			UpdateAttributes();
			if (adapter == null)
			{
				throw new ArgumentNullException("adapter");
			}
			_adapter = adapter;
		}

		/// <summary>
		/// Initializes all <see cref="CFCCell"/>s with the specified control
		/// and adapter. Only items contained in <c>filter</c>
		/// are shown when the top-level <see cref="ICFCImplementationObject"/> is visited.
		/// </summary>
		/// <param name="adapter">The graphical editor adapter.</param>
		/// <param name="filter">An item filter.</param>
		/// <exception cref="ArgumentNullException"><c>adapter</c> equals <c>null</c>.</exception>
		public ElementPaintVisitor(GfxEdAdapter adapter, LHashSet<long> filter)
			: this(adapter)
		{
			// A null filter means no filtering; the filter is checked only for the implementation
			// object's direct items, not for pins and texts reached from an element.
			_filter = filter;
		}
		#endregion

		#region AbstractCFCItemVisitor

		/// <summary>
		/// See base class description.
		/// </summary>
		protected override void DoAction(ICFCPin item)
		{
			AddCellForPin(item);
		}

		/// <summary>
		/// See base class description.
		/// </summary>
		protected override void DoAction(ICFCText item)
		{
			AddCellForText(item);
		}

		/// <summary>
		/// See base class description.
		/// </summary>
		protected override bool DoAction(ICFCElement item)
		{
			if (item == null)
			{
				throw new ArgumentNullException("item");
			}
			// The element's cell is pushed so every pin and text visited below becomes its child;
			// the finally pops it even if a child visit throws.
			GfxCell parentCell = AddCellForElement(item);
			try
			{
				_cellStack.Push(parentCell);

				// Input and output pins are visited first, so their cells are added as children
				// before any text cells.
				if (item.Inputs != null)
				{
					foreach (ICFCItem i in item.Inputs)
					{
						i.Accept(this);
					}
				}
				if (item.Outputs != null)
				{
					foreach (ICFCItem o in item.Outputs)
					{
						o.Accept(this);
					}
				}
				Guid g = TypeGuidAttribute.FromObject(item).Guid;

				// Box texts: the first Inputs.Count + Outputs.Count texts use standard attributes,
				// the next one is the box type text shown with the bold set, and any further texts
				// are standard again. For example with 2 inputs and 1 output, texts 0 to 2 are
				// standard and text 3 is the type.
				if (g == Common.GUID_CFCBOXELEMENT)
				{
					if (item.Texts != null)
					{
						for(int i = 0; i < (item.Inputs.Count + item.Outputs.Count); i++)
                        {
                            item.Texts[i].Accept(this);
                        }
						try
						{
							_currentKindOfTextCell = KindOfTextCell.BoxType;
							item.Texts[item.Inputs.Count + item.Outputs.Count].Accept(this);
						}
						finally
						{
							_currentKindOfTextCell = KindOfTextCell.Standard;
						}

						for (int i = item.Inputs.Count + item.Outputs.Count + 1; i < item.Texts.Count; i++)
						{
							item.Texts[i].Accept(this);
						}
					}
				}
				else if (g == Common.GUID_CFCCOMPOSERELEMENT)
				{
					// Composer texts: the first Inputs.Count texts are standard and the text right
					// after them is the type text; with 3 inputs, text 3 is the type and texts
					// after it are not visited.
					if (item.Texts != null)
					{
						for (int i = 0; i < item.Inputs.Count; i++)
						{
							item.Texts[i].Accept(this);
						}
						try
						{
							_currentKindOfTextCell = KindOfTextCell.BoxType;
							item.Texts[item.Inputs.Count].Accept(this);
						}
						finally
						{
							_currentKindOfTextCell = KindOfTextCell.Standard;
						}
					}
				}
				else if (g == Common.GUID_CFCSELECTORELEMENT)
				{
					// Selector texts: text 0 is the type text, then indices 1 to Outputs.Count are
					// visited as standard texts; with 2 outputs, texts 1 and 2 follow the type.
					if (item.Texts != null)
					{
						try
						{
							_currentKindOfTextCell = KindOfTextCell.BoxType;
							item.Texts[0].Accept(this);
						}
						finally
						{
							_currentKindOfTextCell = KindOfTextCell.Standard;
						}

						for (int i = 1; i < item.Outputs.Count + 1; i++)
						{
							item.Texts[i].Accept(this);
						}
					}
				}
				else
				{
					// Other elements visit all their texts in the mode matching the element:
					// comment, connection mark or standard.
					try
					{
						if (g == Common.GUID_CFCCOMMENTELEMENT)
						{
							_currentKindOfTextCell = KindOfTextCell.Comment;
						}
						else if (g == Common.GUID_CFCSINKCONNECTIONMARK)
						{
							_currentKindOfTextCell = KindOfTextCell.ConnectionMark;
						}
						else if (g == Common.GUID_CFCSOURCECONNECTIONMARK)
						{
							_currentKindOfTextCell = KindOfTextCell.ConnectionMark;
						}
						if (item.Texts != null)
						{
							foreach (ICFCItem t in item.Texts)
							{
								t.Accept(this);
							}
						}
					}
					finally
					{
						_currentKindOfTextCell = KindOfTextCell.Standard;
					}
				}
							// For a box cell with icons switched on, the type text at index
							// Inputs.Count + Outputs.Count names the signature to look up; the
							// image is set only when the lookup returns an array, from its first
							// signature or, for an empty array, from the operator-name fallback.
							if(parentCell is CFCBoxElementCell && _adapter.ShowBoxIcon)
							{
								string boxname = ((ICFCText)item.Texts[item.Inputs.Count + item.Outputs.Count]).Text;
								ISignature[]sigs = Common.FindSignaturesByName(_adapter.Host.ProjectHandle, _adapter.Host.ObjectGuid, boxname, true);
								if(sigs != null)
								{
                                    Image image = null;
									int count =  sigs.Count();
									if(count == 0)
									{
										image = GetBoxImage(null, boxname);
									}
									else
									{
										image = GetBoxImage(sigs.First(), boxname);
									}
									((CFCBoxElementCell) parentCell).Image = image;
								}
							}
			}
			finally
			{
				_cellStack.Pop();
			}
			// Children were visited explicitly above; false is returned on every path that does
			// not throw.
			return false;
		}

        /// <summary>
        /// Finds the project holding the signature's object: an empty LibraryPath matches the
        /// primary project, otherwise the project whose Id equals the path ignoring case; the first
        /// match in the project list wins.
        /// </summary>
        private Image GetBoxImage(ISignature signature, string stBoxType)
        {
            int handle = -1;
            Guid id = Guid.Empty;
            if (signature != null)
            {
                foreach (IProject project in SystemInstances.Engine.Projects.Projects)
                {
                    //this is the primary project, because signature has no library path
                    if (string.IsNullOrEmpty(signature.LibraryPath) && project.Primary)
                    {
                        handle = project.Handle;
                        break;
                    }
                    if (String.Equals(project.Id, signature.LibraryPath, StringComparison.OrdinalIgnoreCase))
                    {
                        handle = project.Handle;
                        break;
                    }
                }
                id = signature.ObjectGuid;
            }

            //valid guid and project found
            if ((handle >= 0) && (id != Guid.Empty) && SystemInstances.ObjectMgr.ExistsObject(handle, id))
            {
                // When the object exists, its rendered POU image is returned, or null if it has
                // none; the operator icons below are then not tried.
                IMetaObject mo = SystemInstances.ObjectMgr.GetObjectToRead(handle, id);
                Debug.Assert(mo != null);
                IPOUImageProperty2 imageProp = mo.GetProperty(Common.GUID_POUIMAGEPROPERTY) as IPOUImageProperty2;
                if ((imageProp != null))
                {
                    if (imageProp.RenderedImage != null)
                        return imageProp.RenderedImage;
                }
                return null;
            }

            //try to get among standard functions
            Icon icon = null;
            // Without a signature or an existing object, the trimmed box name is matched
            // case-sensitively against a fixed set of operator names whose icons are embedded
            // resources; any other name yields null.
            switch (stBoxType.Trim())
            {
                case "EQ":
                    icon = SystemInstances.Engine.ResourceManager.GetIcon(GetType(), "PELTELOR.ElreVia.CFCEditor.Resources.OperatorEqBig.ico");
                    break;
                case "NE":
                    icon = SystemInstances.Engine.ResourceManager.GetIcon(GetType(), "PELTELOR.ElreVia.CFCEditor.Resources.OperatorNeBig.ico");
                    break;
                case "LT":
                    icon = SystemInstances.Engine.ResourceManager.GetIcon(GetType(), "PELTELOR.ElreVia.CFCEditor.Resources.OperatorLtBig.ico");
                    break;
                case "GT":
                    icon = SystemInstances.Engine.ResourceManager.GetIcon(GetType(), "PELTELOR.ElreVia.CFCEditor.Resources.OperatorGtBig.ico");
                    break;
                case "LE":
                    icon = SystemInstances.Engine.ResourceManager.GetIcon(GetType(), "PELTELOR.ElreVia.CFCEditor.Resources.OperatorLeBig.ico");
                    break;
                case "GE":
                    icon = SystemInstances.Engine.ResourceManager.GetIcon(GetType(), "PELTELOR.ElreVia.CFCEditor.Resources.OperatorGeBig.ico");
                    break;
                case "AND":
                    icon = SystemInstances.Engine.ResourceManager.GetIcon(GetType(), "PELTELOR.ElreVia.CFCEditor.Resources.OperatorAndBig.ico");
                    break;
                case "OR":
                    icon = SystemInstances.Engine.ResourceManager.GetIcon(GetType(), "PELTELOR.ElreVia.CFCEditor.Resources.OperatorOrBig.ico");
                    break;
                case "XOR":
                    icon = SystemInstances.Engine.ResourceManager.GetIcon(GetType(), "PELTELOR.ElreVia.CFCEditor.Resources.OperatorXorBig.ico");
                    break;
                case "ADD":
                    icon = SystemInstances.Engine.ResourceManager.GetIcon(GetType(), "PELTELOR.ElreVia.CFCEditor.Resources.OperatorAddBig.ico");
                    break;
                case "SUB":
                    icon = SystemInstances.Engine.ResourceManager.GetIcon(GetType(), "PELTELOR.ElreVia.CFCEditor.Resources.OperatorSubBig.ico");
                    break;
                case "MUL":
                    icon = SystemInstances.Engine.ResourceManager.GetIcon(GetType(), "PELTELOR.ElreVia.CFCEditor.Resources.OperatorMulBig.ico");
                    break;
                case "DIV":
                    icon = SystemInstances.Engine.ResourceManager.GetIcon(GetType(), "PELTELOR.ElreVia.CFCEditor.Resources.OperatorDivBig.ico");
                    break;
            }
            if (icon != null)
            {
                // The icon is converted to a bitmap with white made transparent, then copied into
                // a new Bitmap that is returned.
                Bitmap bmp = icon.ToBitmap();
                //Set transparent colour
                bmp.MakeTransparent(Color.White);
                Image image = new Bitmap(bmp);
                return image;
            }

            return null;
        }

		/// <summary>
		/// See base class description.
		/// </summary>
		protected override bool DoAction(ICFCImplementationObject impl)
		{
			if (impl == null)
			{
				throw new ArgumentNullException("impl");
			}

			// Only the direct items are filtered by id and visited here; the method then returns
			// false.
			if (impl.Items != null)
			{
				foreach(ICFCItem i in impl.Items)
				{
					if (_filter == null || _filter.Contains(i.Id))
					{
						i.Accept(this);
					}
				}
			}

			return false;
		}

		/// <summary>
		/// See base class description.
		/// </summary>
		protected override bool DoAction(ICFCPage item)
		{
			try
			{
				// Name and description are each visited with their own mode, reset to Standard in
				// finally, so they get the page cell classes and a per-cell attribute copy with
				// the modification colour.
				_currentKindOfTextCell = KindOfTextCell.PageName;
				item.Name.Accept(this);
			}
			finally
			{
				_currentKindOfTextCell = KindOfTextCell.Standard;
			}

			try
			{
				_currentKindOfTextCell = KindOfTextCell.PageDescription;
				item.Description.Accept(this);
			}
			finally
			{
				_currentKindOfTextCell = KindOfTextCell.Standard;
			}
			
			return false;
		}
		#endregion
	}
}
