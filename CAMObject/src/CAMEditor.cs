using System;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.Core.Views;

namespace PELTELOR.ElreVia.CAMObject
{
	/// <summary>
	/// Opens the cam editor on cam objects.
	/// </summary>
	[TypeGuid("{B8E2D4A6-5C17-4F39-9D02-6A1C3E7F8B54}")]
	public class CAMEditorFactory : IEditorViewFactory
	{
		public string Name => "Cam editor";

		public string Description => "Edits the points of a cam; its segments follow.";

		public bool AcceptsObjectType(Type objectType, Type[] embeddedObjectTypes) => objectType != null && typeof(ICAMObject).IsAssignableFrom(objectType);

		public IEditorView Create() => new CAMEditor();
	}

	/// <summary>
	/// The plainest cam editor: a table of the points (X, Y, V, A) and the list of the segments
	/// between them. "Apply" stores the table's points in the cam.
	/// </summary>
	public class CAMEditor : UserControl, IEditorView, IEditor
	{
		readonly DataGridView _grid = new DataGridView { Dock = DockStyle.Fill, AllowUserToAddRows = true };
		readonly ListBox _segments = new ListBox { Dock = DockStyle.Bottom, Height = 100 };
		readonly Button _apply = new Button { Text = "Apply", Dock = DockStyle.Bottom };

		public CAMEditor()
		{
			foreach (string st in new[] { "X", "Y", "V", "A" })
				_grid.Columns.Add(st, st);
			_apply.Click += (s, e) =>
			{
				try
				{
					Save(true);
				}
				catch (ArgumentException ex)
				{
					MessageBox.Show(this, ex.Message, Caption);
				}
			};
			Controls.Add(_grid);
			Controls.Add(_apply);
			Controls.Add(_segments);
		}

		public IEditor Editor => this;

		public Control Control => this;

		public string Caption { get; private set; } = "Cam";

		public int ProjectHandle { get; private set; }

		public Guid ObjectGuid { get; private set; }

		public void SetObject(int nProjectHandle, Guid objectGuid)
		{
			ProjectHandle = nProjectHandle;
			ObjectGuid = objectGuid;
			Reload();
		}

		public void Reload()
		{
			IMetaObject mo = APEnvironment.ObjectMgr.GetObjectToRead(ProjectHandle, ObjectGuid);
			ICAMObject cam = (ICAMObject)mo.Object;
			Caption = mo.Name;
			_grid.Rows.Clear();
			for (int i = 0; i < cam.NumberOfPoints; i++)
			{
				ICAMPoint p = cam.GetPoint(i);
				_grid.Rows.Add(Text(p.X), Text(p.Y), Text(p.V), Text(p.A));
			}
			_segments.Items.Clear();
			for (int i = 0; i < cam.NumberOfSegments; i++)
			{
				ICAMSegment cs = cam.GetSegment(i);
				_segments.Items.Add(cs.SegmentType + "  " + Text(cs.StartPoint.X) + " .. " + Text(cs.EndPoint.X));
			}
		}

		static string Text(double d) => d.ToString("R", CultureInfo.InvariantCulture);

		/// <summary>
		/// Stores the table's points in the cam; a row that is not numbers, or a second point at
		/// one master position, is reported and nothing is changed.
		/// </summary>
		public void Save(bool bCommit)
		{
			double[][] rows = _grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => Enumerable.Range(0, 4).Select(c => Parse(r.Cells[c].Value, r.Index)).ToArray()).ToArray();
			if (rows.Select(r => r[0]).Distinct().Count() != rows.Length)
				throw new ArgumentException("Two points at one master position.");
			IMetaObject mo = APEnvironment.ObjectMgr.GetObjectToModify(ProjectHandle, ObjectGuid);
			ICAMObject cam = (ICAMObject)mo.Object;
			while (cam.NumberOfPoints > 0)
				cam.DeleteObject(cam.GetPoint(0));
			foreach (double[] r in rows)
				cam.InsertPoint(r[0], r[1], r[2], r[3], 0.0);
			APEnvironment.ObjectMgr.SetObject(mo, bCommit, null);
			Reload();
		}

		static double Parse(object value, int nRow)
		{
			double d;
			if (value == null || string.IsNullOrWhiteSpace(value.ToString()))
				return 0.0;
			if (!double.TryParse(value.ToString(), NumberStyles.Float, CultureInfo.InvariantCulture, out d))
				throw new ArgumentException("Row " + (nRow + 1) + ": not a number: " + value);
			return d;
		}

		/// <summary>Sets a cell of the table as the user types it.</summary>
		public void SetCell(int nRow, int nColumn, string stValue)
		{
			while (_grid.Rows.Count - 1 <= nRow)
				_grid.Rows.Add();
			_grid.Rows[nRow].Cells[nColumn].Value = stValue;
		}
	}
}
