/*
 * Wraps a ListView's insertion mark, mirroring its index and placement into local copies, and
 * finds the item index nearest a point.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace PELTELOR.ElreVia.CFCEditor
{
	internal class ListViewInsertionMark
	{
		internal ListViewInsertionMark(ListView listView)
		{
			if (listView == null)
				throw new ArgumentNullException("listView");

			_listView = listView;
		}

		/// <summary>
		/// Once the list view's own lookup has returned a valid index, a later -1 is passed on.
		/// Before that, the item under the point is used, or the last index when none is there (-1
		/// for an empty list).
		/// </summary>
		internal int NearestIndex(Point pt)
		{
			int nNearestIndex = _listView.InsertionMark.NearestIndex(pt);
			if (nNearestIndex >= 0)
			{
				_nearestIndexWorks = true;
				return nNearestIndex;
			}

			if (_nearestIndexWorks)
				return -1;

			ListViewItem item = _listView.GetItemAt(pt.X, pt.Y);
			if (item != null)
				return item.Index;
			else
				return _listView.Items.Count - 1;
		}

		private ListView _listView = null;
		private bool _appearsAfterItem = false;
		private int _index = 0;
		private bool _nearestIndexWorks = false;

		internal bool AppearsAfterItem
		{
			get { return _appearsAfterItem; }
			set
			{
				_appearsAfterItem = value;
				_listView.InsertionMark.AppearsAfterItem = value;				
			}
		}

		internal int Index
		{
			get { return _index; }
			set
			{
				_index = value;
				_listView.InsertionMark.Index = value;
			}
		}
	}
}
