using System;
using System.Windows.Forms;
using System.Drawing;
using System.Collections;

using PELTELOR.ElreVia;
using PELTELOR.ElreVia.Controls;
using PELTELOR.ElreVia.Controls.Controls;


namespace AEConfiguration
{
	/// <summary>
	/// Tree table view editor that offers a choice of languages in a combo box.
	/// </summary>
	public class LanguageChoiceTreeTableViewEditor : PELTELOR.ElreVia.Controls.Controls.ITreeTableViewEditor
	{
		/// <summary>
		/// Every new editor starts with these two entries; RemoveEntries clears them along with any
		/// added items.
		/// </summary>
		private readonly string[] _stStandardLanguages = new string[]{"EN-EN", "DE-DE"};
		private ArrayList _items = new ArrayList();

		public LanguageChoiceTreeTableViewEditor()
		{
			_items.AddRange(_stStandardLanguages);
		}

		public void AddItem(string item)
		{
			_items.Add(item);
		}

		public void AddRange(ICollection items)
		{
			_items.AddRange(items);
		}

		public Control BeginEdit(TreeTableViewNode node, int nColumnIndex, char cImmediate, ref bool bEditComplete)
		{
			if(node == null)
				throw new ArgumentNullException("node");
		
			TreeTableView view = node.View;
			if(view == null)
				throw new ArgumentException("The node is not associated with a view.");
		
			// Read before building the combo box; the entry equal to it is preselected below.
			object value = node.CellValues[nColumnIndex];
			
			// always create a new control
			ComboBox cb = new ComboBox();
			cb.BackColor = view.BackColor;
			cb.Bounds = node.GetBounds(nColumnIndex, CellBoundsPortion.Whole);
			// DropDownList means the text can only be one of the listed items, so AcceptEdit never
			// returns free text.
			cb.DropDownStyle = ComboBoxStyle.DropDownList;
			cb.Font = view.Font;
			cb.ForeColor = view.ForeColor;
			cb.IntegralHeight = true;
			cb.Sorted = false;
			
			// add the language items to the combo box
			foreach(object itemObj in _items)
			{
				// Only string entries reach the list; AddRange or Items can also insert other
				// objects, and those are skipped.
				string itemStr = string.Empty;
				if(itemObj is string)
				{
					itemStr = itemObj.ToString();
					cb.Items.Add(itemStr);
				}
			}
			cb.SelectedItem = value;
			
			return cb;
		}

		public object AcceptEdit(TreeTableViewNode node, Control control)
		{
			ComboBox cb = (ComboBox)control;

			return cb.Text;
		}

		public bool OneClickEdit(TreeTableViewNode node, int nColumnIndex)
		{
			return false;
		}

		internal void Remove(string stName)
		{
			_items.Remove(stName);
		}

		public void RemoveEntries()
		{
			_items.Clear();
		}

		/// <summary>
		/// Returns the live list, so changes made through it show up in the next BeginEdit.
		/// </summary>
		public ArrayList Items
		{
			get
			{
				return _items;
			}
		}
	}
}
