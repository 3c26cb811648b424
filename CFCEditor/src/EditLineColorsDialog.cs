/*
 * Lets the user map TypeClass values to line colors in a two-column tree table. Initialize loads a
 * dictionary into LineColorModel, which keeps one flat LineColorTreeTableNode per type. The add
 * button shows a context menu of common types plus a "More" submenu that is filled when first
 * opened. Picking an entry adds a row, or reselects the existing one, and opens its color cell for
 * editing. The remove button deletes the selected rows. GetDefinedColors reads the rows back into
 * a new dictionary, so callers call Initialize before showing the dialog and GetDefinedColors
 * after it closes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using PELTELOR.ElreVia.Controls.Controls;
using PELTELOR.ElreVia.Core.LanguageModel;
using System.Drawing;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Utilities;

namespace PELTELOR.ElreVia.CFCEditor
{
	public partial class EditLineColorsDialog : Form
	{
		private LineColorModel _model = new LineColorModel();

		/// <summary>
		/// Types that are never offered in the "More" submenu.
		/// </summary>
		private LList<TypeClass> _exceptedTypes = new LList<TypeClass>();
		/// <summary>
		/// Types shown on the first menu level. The "More" submenu skips them, so each type appears
		/// on only one level.
		/// </summary>
		private LHashSet<TypeClass> _firstLevelTypes = new LHashSet<TypeClass>();

		public EditLineColorsDialog()
		{
			InitializeComponent();
			_listView.Model = _model;
			_listView.DistributeColumnWidths(new int[] { 30, 70 });
			_listView.FitToControl(true, true);

			_exceptedTypes.Add(TypeClass.None);
			_exceptedTypes.Add(TypeClass.Any);
		}

		private void OnAddColorClick(object sender, EventArgs e)
		{
			// Refilled on every click, which is harmless because the set ignores repeats. It must
			// be filled before "More" is opened, since that filter reads it.
			_firstLevelTypes.Add(TypeClass.Bool);
			_firstLevelTypes.Add(TypeClass.Int);
			_firstLevelTypes.Add(TypeClass.Bit);
			_firstLevelTypes.Add(TypeClass.Byte);
			_firstLevelTypes.Add(TypeClass.Word);
			_firstLevelTypes.Add(TypeClass.Real);

			// The menu is built once, and later clicks reuse the same items.
			if (_contextMenuStrip.Items.Count == 0)
			{
				try
				{
					this.Cursor = Cursors.WaitCursor;

					foreach (TypeClass tc in _firstLevelTypes)
					{
						ToolStripMenuItem newItem = new ToolStripMenuItem(tc.ToString());
						newItem.Tag = tc;
						newItem.Click += OnAddType;
						_contextMenuStrip.Items.Add(newItem);
					}

					ToolStripMenuItem moreItem = new ToolStripMenuItem(Strings.More);
					moreItem.DropDownOpening += OnSecondLevelDropDownOpening;
					_contextMenuStrip.Items.Add(new ToolStripSeparator());
					_contextMenuStrip.Items.Add(moreItem);
				}
				finally
				{
					this.Cursor = Cursors.Default;
				}
			}

			// Opens the menu beside the button's right edge, level with its top.
			_contextMenuStrip.Show(_btnAddColor, new Point(_btnAddColor.Width + 1, 0));
		}

		private void OnSecondLevelDropDownOpening(object sender, EventArgs e)
		{
			ToolStripMenuItem menu = sender as ToolStripMenuItem;
			// Checking HasDropDownItems means the submenu is filled only on its first opening.
			if(menu != null && !menu.HasDropDownItems)
			{
				// Adds every remaining enum value, sorted by its name text rather than its numeric
				// value.
				foreach (TypeClass tc in
						from TypeClass p in Enum.GetValues(typeof(TypeClass))
						orderby p.ToString()
						select p)
				{
					if (!_exceptedTypes.Contains(tc) && !_firstLevelTypes.Contains(tc))
					{
						ToolStripMenuItem newItem = new ToolStripMenuItem(tc.ToString());
						newItem.Tag = tc;
						newItem.Click += OnAddType;
						menu.DropDownItems.Add(newItem);
					}
				}
			}
		}

		private void OnAddType(object sender, EventArgs e)
		{
			ToolStripMenuItem menuItem = sender as ToolStripMenuItem;
			// Tag holds the TypeClass stored when the item was created. stc stays null when the
			// sender is not a menu item.
			TypeClass? stc = menuItem == null ? null : new TypeClass?((TypeClass)menuItem.Tag);

			if (stc.HasValue)
			{
				// For a type already listed, AddType returns the existing node, so picking it
				// again selects that row instead of adding a second one.
				ITreeTableNode addedNode = _model.AddType(stc.Value);
				TreeTableViewNode viewNode = _listView.GetViewNode(addedNode);
				if (viewNode != null)
				{
					_listView.DeselectAll();
					viewNode.Selected = true;
					// Column 1 is the color column, the only editable one, so focus and editing go
					// straight to the color.
					viewNode.Focus(1);
					viewNode.BeginEdit(1);
				}
			}
		}

		private void OnRemoveColorButtonClick(object sender, EventArgs e)
		{
			LList<LineColorTreeTableNode> selectedNodes = new LList<LineColorTreeTableNode>();
			// Selected rows are collected first and removed afterwards, so the view's selection is
			// not changed while it is being enumerated.
			foreach (TreeTableViewNode viewNode in _listView.SelectedNodes)
			{
				LineColorTreeTableNode lineColorNode = _listView.GetModelNode(viewNode) as LineColorTreeTableNode;
				if (lineColorNode != null)
				{
					selectedNodes.Add(lineColorNode);
				}
			}

			_model.RemoveNodes(selectedNodes);
		}

		public LDictionary<TypeClass, Color> GetDefinedColors()
		{
			LDictionary<TypeClass, Color> definedTypes = new LDictionary<TypeClass, Color>();
			// Reads the root rows in order. Because AddType refuses duplicates, each type gives
			// one entry; a repeated key would keep the last color.
			for (int i = 0; i < _model.Sentinel.ChildCount; ++i )
			{
				LineColorTreeTableNode node = _model.Sentinel.GetChild(i) as LineColorTreeTableNode;
				if (node != null)
				{
					definedTypes[node.Type] = node.Color;
				}
			}
			return definedTypes;
		}

		public void Initialize(LDictionary<TypeClass, Color> definedTypes)
		{
			_model.Initialize(definedTypes);
		}
	}

	/// <summary>
	/// Flat model with one root row per type. Column 0 shows the type name as read-only text, and
	/// column 1 shows the color with a color editor.
	/// </summary>
	internal class LineColorModel : AbstractTreeTableModel
	{
		internal LineColorModel()
			: base()
		{
			UnderlyingModel.AddColumn(Strings.Datatype, HorizontalAlignment.Left, LabelTreeTableViewRenderer.NormalString, TextBoxTreeTableViewEditor.TextBox, false);
			UnderlyingModel.AddColumn(Strings.Color, HorizontalAlignment.Left, ColorLabelTreeTableViewRenderer.ColorLabel, new ColorTreeTableViewEditor(true, false, true), true);
		}

		/// <summary>
		/// Scans all rows linearly, so adding n types costs O(n²) comparisons overall. New rows
		/// start black.
		/// </summary>
		internal ITreeTableNode AddType(TypeClass type)
		{
			//Check to prevent redundant entries
			for (int i = 0; i < UnderlyingModel.Sentinel.ChildCount; ++i)
			{
				LineColorTreeTableNode node = UnderlyingModel.Sentinel.GetChild(i) as LineColorTreeTableNode;
				if (node != null && type.Equals(node.Type))
				{
					//Select existing node
					return node;
				}
			}

			LineColorTreeTableNode newNode = new LineColorTreeTableNode(this, type, Color.Black);
			UnderlyingModel.AddRootNode(newNode);
			return newNode;
		}

		internal void RemoveNodes(IEnumerable<LineColorTreeTableNode> nodes)
		{
			foreach (LineColorTreeTableNode node in nodes)
			{
				UnderlyingModel.RemoveRootNode(node);
			}
		}

		/// <summary>
		/// Clears the existing rows first, so repeated calls replace the table instead of appending
		/// to it. A null dictionary leaves the table empty.
		/// </summary>
		internal void Initialize(System.Collections.Generic.IDictionary<TypeClass, Color> definedTypes)
		{
			UnderlyingModel.ClearRootNodes();

			if (definedTypes != null)
			{
				foreach (KeyValuePair<TypeClass, Color> keyValuePair in definedTypes)
				{
					LineColorTreeTableNode lineColorTreeTableNode = new LineColorTreeTableNode(this, keyValuePair.Key, keyValuePair.Value);
					UnderlyingModel.AddRootNode(lineColorTreeTableNode);
				}
			}
		}
	}

	/// <summary>
	/// Leaf row with no parent and no children, so GetChild and SwapChildren always throw and
	/// GetIndex returns -1.
	/// </summary>
	internal class LineColorTreeTableNode : ITreeTableNode
	{
		private LineColorModel _model;
		private TypeClass _type;
		private Color _color;

		internal LineColorTreeTableNode(LineColorModel model, TypeClass type, Color color)
		{
			if (model == null)
			{
				throw new ArgumentNullException("model");
			}

			_model = model;
			_type = type;
			_color = color;
		}

		internal TypeClass Type { get { return _type; } }
		internal Color Color { get { return _color; } }

		public int ChildCount
		{
			get { return 0; }
		}

		public ITreeTableNode GetChild(int nIndex)
		{
			throw new ArgumentOutOfRangeException("nIndex");
		}

		public int GetIndex(ITreeTableNode node)
		{
			return -1;
		}

		/// <summary>
		/// Column 0 gives the type name as a string, and column 1 gives the Color itself for the
		/// color renderer.
		/// </summary>
		public object GetValue(int nColumnIndex)
		{
			switch (nColumnIndex)
			{
				case 0: return _type.ToString();
				case 1: return _color;
				default: throw new ArgumentOutOfRangeException("nColumnIndex");
			}
		}

		public bool HasChildren
		{
			get { return false; }
		}

		public bool IsEditable(int nColumnIndex)
		{
			return nColumnIndex == 1;
		}

		public ITreeTableNode Parent
		{
			get { return null; }
		}

		/// <summary>
		/// Only the color column is writable, and the value must be a Color or the cast throws.
		/// RaiseChanged tells listeners to redraw this row.
		/// </summary>
		public void SetValue(int nColumnIndex, object value)
		{
			if (nColumnIndex == 1)
			{
				_color = (Color)value;
				_model.RaiseChanged(new TreeTableModelEventArgs(null, -1, this));
			}
			else
			{
				throw new InvalidOperationException("This cell is read-only.");
			}
		}

		public void SwapChildren(int nIndex1, int nIndex2)
		{
			throw new ArgumentOutOfRangeException("nIndex1");
		}
	}
}
